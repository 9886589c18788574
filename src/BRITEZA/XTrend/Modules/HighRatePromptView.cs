/*
 * Keeps a running list of trades for one market in a WinForms grid. When the shared request event
 * names this view, it asks the quote service for data for MarketID. The response event caches the
 * result in shared data, and BindDataGridView merges only unseen trades into a keyed DataTable.
 * Each new row is filled from the security's static info with a name, an industry and an up/down
 * tag. The grid is bound to that table, and CellFormatting colours price, lots and value by the
 * tag and formats the time and number cells. Changing MarketID empties the table, and
 * double-clicking a row switches to the real-time view and makes that security current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 手笔画面
    /// </summary>
    public class HighRatePromptView : UserControl
    {
        #region 变量区
        /// <summary>
        /// 标记上次查询的市场，用于市场切换时清空，用于排除时间乱序
        /// </summary>
        private byte beforeMarketId = Const.ExchangeOfSHA;
        /// <summary>
        /// 市场ID
        /// </summary>
        private byte securityexchange = Const.ExchangeOfSHA;
        /// <summary>
        /// 时间轴控制器
        /// </summary>
        private TechAnalysisController techAnalysisController = null;
        /// <summary>
        /// 行情服务接口
        /// </summary>
        private IStockQuote stockQuote = null;
        /// <summary>
        /// 联动控制器
        /// </summary>
        private LinkController linkController = null;
        /// <summary>
        /// 大手笔列表
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// 时间列样式
        /// </summary>
        DataGridViewCellStyle timeColumnStyle = new DataGridViewCellStyle();
        /// <summary>
        /// 上涨价格列样式
        /// </summary>
        DataGridViewCellStyle priceUpColumnStyle = new DataGridViewCellStyle();
        /// <summary>
        /// 下跌价格列样式
        /// </summary>
        DataGridViewCellStyle priceDownColumnStyle = new DataGridViewCellStyle();
        /// <summary>
        /// 平价价格列样式
        /// </summary>
        DataGridViewCellStyle priceEqualColumnStyle = new DataGridViewCellStyle();
        /// <summary>
        /// 行业列样式
        /// </summary>
        DataGridViewCellStyle industryColumnStyle = new DataGridViewCellStyle();
        /// <summary>
        /// 名称列样式
        /// </summary>
        DataGridViewCellStyle nameColumnStyle = new DataGridViewCellStyle();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvHighRatePrompt;
        /// <summary>
        /// The grid that shows the trades; it is bound to dt and is the grid all the hard-coded
        /// cell indices refer to.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvHandRate;
        /// <summary>
        /// Visible columns are time, name, turnover, price, lots, value and industry; index,
        /// security ID, exchange and the colour tag are hidden but still read by the key,
        /// navigation and formatting code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TurnOverRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hand;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Industry;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColor;
        #endregion

        #region 属性区
        /// <summary>
        /// 市场ID
        /// </summary>
        public byte MarketID
        {
            // Returns the market the next request will ask for, which is also the market whose
            // static info BindDataGridView searches.
            get { return this.securityexchange; }
            set
            {
                this.securityexchange = value;

                // Only a real market change clears the list. Setting the same ID again keeps the
                // rows. Both fields start at 1, so an initial MarketID of 1 leaves the table as it
                // is.
                if (this.beforeMarketId != this.securityexchange)
                {
                    // Once the table is bound, clearing it empties the grid through data binding.
                    // The next response refills it with that response's trades.
                    this.dt.Rows.Clear();
                    // Recording the new market here means a later set to the same value keeps the
                    // freshly loaded rows.
                    this.beforeMarketId = this.securityexchange;
                }
            }
        }
        #endregion

        #region 构造函数区
        /// <summary>
        /// 高频手笔画面
        /// </summary>
        public HighRatePromptView()
        {
            // Must run first because the loop below reads dgvHandRate.Columns, which exist only
            // after the designer code has added them.
            this.InitializeComponent();

            //名称列样式
            this.nameColumnStyle.ForeColor = Color.Yellow;
            //上涨价格列样式
            this.priceUpColumnStyle.ForeColor = Custom.Style.UpColor;
            this.priceUpColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //下跌价格列样式
            this.priceDownColumnStyle.ForeColor = Custom.Style.DownColor;
            this.priceDownColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //平价价格列样式
            this.priceEqualColumnStyle.ForeColor = Color.White;
            this.priceEqualColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            //行业列样式
            this.industryColumnStyle.ForeColor = Color.Red;

            // Columns added by name alone are typed as string, so every column not retyped below
            // holds text, including index, security ID, exchange, industry and the colour tag. For
            // example, a tag of 1 is stored as "1" and parsed back by Convert.ToInt32 in
            // CellFormatting.
            this.dt = new DataTable();

            //初始化datatable列
            foreach (DataGridViewColumn col in this.dgvHandRate.Columns)
            {
                // Table columns are named after the grid headers, and DataPropertyName binds each
                // grid column to the table column of the same name. Grid and table therefore share
                // indices 0–10, which the hard-coded indices below depend on.
                this.dt.Columns.Add(col.HeaderText);
                // Because of this mapping, the grid's own column objects display the table's data.
                col.DataPropertyName = col.HeaderText;
            }

            // Guards the fixed indices below against a grid with no columns.
            if (this.dt.Columns.Count > 0)
            {
                // Time is stored as an int such as 93005 or 143000, so sorting is numeric (93005
                // before 100000). Columns 5–8 are floats so they sort as numbers rather than text.
                this.dt.Columns[0].DataType = typeof(int);
                this.dt.Columns[5].DataType = typeof(float);
                this.dt.Columns[6].DataType = typeof(float);
                this.dt.Columns[7].DataType = typeof(float);
                this.dt.Columns[8].DataType = typeof(float);
            }
            
            // The key (time, index, security ID) lets BindDataGridView skip trades it already
            // holds. Adding a row with an existing key would throw a ConstraintException, so the
            // Find check before each Add is required.
            this.dt.PrimaryKey=new DataColumn[]{this.dt.Columns[0],this.dt.Columns[1],this.dt.Columns[2]};
            // Name and turnover rate share the yellow style, and industry is red.
            this.dgvHandRate.Columns[4].DefaultCellStyle = nameColumnStyle;
            this.dgvHandRate.Columns[5].DefaultCellStyle = nameColumnStyle;
            this.dgvHandRate.Columns[9].DefaultCellStyle = industryColumnStyle;
        }
        #endregion

        #region 属性区
        /// <summary>
        /// 时间轴控制器
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { this.techAnalysisController = value; }
        }
        /// <summary>
        /// 行情服务请求接口
        /// </summary>
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            // Write-only. stockQuote is used only by OnRequest to send the request.
            set { this.stockQuote = value; }
        }
        /// <summary>
        /// 联动控制器
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            // Write-only. linkController is used only when a row is double-clicked.
            set { this.linkController = value; }
        }
        #endregion

        #region 委托事件处理

        #region 请求高频手笔
        /// <summary>
        /// 请求高频手笔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<Object> e)
        {
            // The request topic is shared, so this view responds only when the event names this
            // instance.
            if (this.Equals(e.Data))
            {
                // MarketID is read at request time, so the request targets whichever market was
                // set last.
                this.stockQuote.RequestHighRatePrompt(this.MarketID,
                                                      0.005f,
                                                      0, -1);
            }
        }
        #endregion

        #region 高频手笔请求响应
        /// <summary>
        /// 高频手笔请求响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/HIGHT_RATE_PROMPT_RESPONSE")]
        public void OnHighRatePromptResponse(object sender, ResponseEventArgs<HighRatePrompt, LargeOrderResponseTag> e)
        {
            // A disabled view drops the response without storing it.
            if (!this.Enabled)
            {
                return;
            }

            // An unusable response changes nothing, and the rows already shown stay.
            if (e.Usable)
            {
                // The response is cached in shared data, and BindDataGridView reads it back from
                // there.
                Custom.Data[Custom.Data.SecurityExchange].HighRatePrompt = e.Data;
                // The cache is written and read under the same Custom.Data.SecurityExchange key,
                // so the bind uses the data just stored.
                this.BindDataGridView();
            }
        }

        /// <summary>
        /// Adds a row for each cached trade the table does not already hold, then rebinds the grid
        /// and reapplies its sort. Trades whose security has no static info in the current market
        /// are skipped. Existing rows are never updated or removed here.
        /// </summary>
        private void BindDataGridView()
        {
            var highHandRate = Custom.Data[Custom.Data.SecurityExchange].HighRatePrompt;
            highHandRate.Sort();

            foreach (var item in highHandRate.Items)
            {
                var rows = this.dt.Rows;

                // Rows accumulate across responses and are cleared only when the market changes.
                if (rows.Find(new object[]{item.Time,item.Index,item.SecurityID})==null)
                {
                    // The static-info items are copied into a new list and searched one by one for
                    // every trade not yet in the table.
                    var list = new List<SecurityStaticInfo>(Custom.Data[this.securityexchange].StaticInfoList.Items);
                        var info = list.Find(r => r.SecurityID == item.SecurityID);
                        // A null SecurityID means no static entry matched this trade. The trade is
                        // skipped, and it is looked up again on the next response because no row
                        // was added.
                        if (info.SecurityID == null)
                        {
                            continue;
                        }
                        // The displayed name comes from static info, not from the trade item.
                        var symbol = info.Symbol;
                        // Trailing NUL padding is removed so the code can match the industry
                        // dictionary keys.
                        var code = info.IndustryCode.TrimEnd(new[] { '\0' });

                        // Tag is 1 above the previous close, -1 below it and 0 when equal. It is
                        // stored in hidden column 10 and read back by CellFormatting to colour
                        // columns 6–8.
                        int tag = 0;
                        // For example, a previous close of 10.00 with a trade at 10.20 gives tag
                        // 1, and a trade at 9.80 gives -1.
                        if (info.PrevClosePx < item.Price)
                        {
                            tag = 1;
                        }
                        else if (info.PrevClosePx > item.Price)
                        {
                            tag = -1;
                        }

                        // The empty-string check keeps blank codes away from the dictionary
                        // lookup, so they fall through to the else branch.
                        if (!string.IsNullOrEmpty(code) && Const.DustryCodeList.ContainsKey(code))
                        {
                            // Turnover rate is scaled by 100 to match the "(%)" header. Value
                            // counts each lot as 100 units: price 10.5 with 20 lots gives 10.5 ×
                            // 20 × 100 = 21000.
                            rows.Add(new object[]{item.Time,item.Index,item.SecurityID,
                                          item.SecurityExchange,symbol,
                                          item.HandRate*100,
                                          item.Price,
                                          item.Volume,
                                          item.Price*item.Volume*100,
                                          Const.DustryCodeList[code],
                                          tag});
                        }
                        else
                        {
                            // Codes missing from the industry list are shown as the raw trimmed
                            // code, which may be empty.
                            rows.Add(new object[]{item.Time,item.Index,item.SecurityID,
                                      item.SecurityExchange,symbol,
                                      item.HandRate*100,
                                      item.Price,
                                      item.Volume,
                                      item.Price*item.Volume*100,
                                      code,tag});
                        }


                }
            }

            // The same table is assigned on every bind. New rows appear through binding, and the
            // designer columns keep their mapping through DataPropertyName.
            this.dgvHandRate.DataSource = this.dt;

            // The sort needs at least column 0 to exist, because the first bind sorts on it.
            if (this.dgvHandRate.Columns.Count > 0)
            {
                // The first bind shows newest first. Later binds reapply the user's column and
                // direction so newly added rows land in order.
                if (this.dgvHandRate.SortedColumn == null)
                    this.dgvHandRate.Sort(this.dgvHandRate.Columns[0], ListSortDirection.Descending);
                else
                {
                    // The grid's current SortOrder is turned back into a ListSortDirection so the
                    // same column is re-sorted in the same direction.
                    if (this.dgvHandRate.SortOrder == SortOrder.Ascending)
                        this.dgvHandRate.Sort(this.dgvHandRate.SortedColumn, ListSortDirection.Ascending);
                    else this.dgvHandRate.Sort(this.dgvHandRate.SortedColumn, ListSortDirection.Descending);
                }
            }
        }

        /// <summary>
        /// Runs for every cell the grid formats. Whatever the column, it reassigns the styles of
        /// cells 6–8 from the row's tag, then rewrites the display value only for the time column
        /// and the numeric columns.
        /// </summary>
        private void dgvHandRate_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //更新涨跌显示
            int tag = Convert.ToInt32(this.dgvHandRate.Rows[e.RowIndex].Cells[10].Value);

            if (tag == 1)
            {
                this.dgvHandRate.Rows[e.RowIndex].Cells[6].Style = this.priceUpColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[7].Style = this.priceUpColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[8].Style = this.priceUpColumnStyle;
            }
            else if (tag == -1)
            {
                this.dgvHandRate.Rows[e.RowIndex].Cells[6].Style = this.priceDownColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[7].Style = this.priceDownColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[8].Style = this.priceDownColumnStyle;
            }
            else
            {
                this.dgvHandRate.Rows[e.RowIndex].Cells[6].Style = this.priceEqualColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[7].Style = this.priceEqualColumnStyle;
                this.dgvHandRate.Rows[e.RowIndex].Cells[8].Style = this.priceEqualColumnStyle;
            }

            //处理时间显示格式
            if (e.ColumnIndex == 0)
            {
                // The cell holds the int time, so its text has no leading zero.
                string time = e.Value.ToString();

                // The int time drops its leading zero before 10:00, giving five or six digits:
                // 143000 becomes "14:30:00" and 93005 becomes "9:30:05".
                if (time.Length == 6)
                {
                    e.Value = string.Format("{0}:{1}:{2}", time.Substring(0, 2),
                        time.Substring(2, 2), time.Substring(4));
                }
                else
                {
                    // Any length other than six takes this branch and reads a single hour digit.
                    e.Value = string.Format("{0}:{1}:{2}", time.Substring(0, 1),
                        time.Substring(1, 2), time.Substring(3));
                }

                // Marks the value as final, so the grid does not apply its own formatting to the
                // replaced string.
                e.FormattingApplied = true;
            }

            // "F" uses the current culture's NumberDecimalDigits. Price (column 6) is not
            // reformatted here.
            if (e.ColumnIndex == 5 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
            {
                // Turnover, lots and value are formatted the same way. For example, a HandRate of
                // 0.0123 is stored as 1.23 and shows as "1.23" when the culture uses two decimal
                // digits.
                NumberFormatInfo numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                float number = Convert.ToSingle(e.Value);
                e.Value = number.ToString("F", numberFormat);
                e.FormattingApplied = true;
            }

        }
       
        /// <summary>
        /// Wired to CellDoubleClick, not CellClick.
        /// </summary>
        private void dgvHandRate_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row index -1.
            if (e.RowIndex < 0) return;

            // The hidden columns 2 and 3 carry the security identity used for navigation.
            string securityID = this.dgvHandRate.Rows[e.RowIndex].Cells[2].Value.ToString();
            // The exchange was stored as text in the table, so it is parsed back to a byte here.
            byte securityExchange = Convert.ToByte(this.dgvHandRate.Rows[e.RowIndex].Cells[3].Value);

            // The view switch comes first, and then the shared current security is set from the
            // clicked row's exchange and ID.
            this.linkController.JumpTo(FN.Real);
            Custom.Data.SetCurrent(securityExchange, securityID);
        }
        #endregion

        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Only the components container is disposed here; the grids are released through
                // base.Dispose as child controls.
                this.components.Dispose();
            }
            // The base class runs last and disposes the child controls it holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates both grids and adds the eleven columns to dgvHandRate in the order that fixes
        /// indices 0–10. dgvHandRate is added to Controls first, so it sits in front of
        /// dgvHighRatePrompt, and both fill the view. Only CellDoubleClick and CellFormatting are
        /// wired; CellFormatting handles the tag colouring and the value formatting.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvHighRatePrompt = new System.Windows.Forms.DataGridView();
            this.dgvHandRate = new System.Windows.Forms.DataGridView();
            this.TradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TurnOverRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHighRatePrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandRate)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHighRatePrompt
            // 
            this.dgvHighRatePrompt.AllowUserToAddRows = false;
            this.dgvHighRatePrompt.AllowUserToDeleteRows = false;
            this.dgvHighRatePrompt.AllowUserToResizeColumns = false;
            this.dgvHighRatePrompt.AllowUserToResizeRows = false;
            this.dgvHighRatePrompt.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvHighRatePrompt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHighRatePrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHighRatePrompt.Location = new System.Drawing.Point(0, 0);
            this.dgvHighRatePrompt.MultiSelect = false;
            this.dgvHighRatePrompt.Name = "dgvHighRatePrompt";
            this.dgvHighRatePrompt.ReadOnly = true;
            this.dgvHighRatePrompt.RowHeadersVisible = false;
            this.dgvHighRatePrompt.RowTemplate.Height = 23;
            this.dgvHighRatePrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvHighRatePrompt.Size = new System.Drawing.Size(630, 150);
            this.dgvHighRatePrompt.TabIndex = 2;
            // 
            // dgvHandRate
            // 
            this.dgvHandRate.AllowUserToAddRows = false;
            this.dgvHandRate.AllowUserToDeleteRows = false;
            this.dgvHandRate.AllowUserToResizeColumns = false;
            this.dgvHandRate.AllowUserToResizeRows = false;
            this.dgvHandRate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHandRate.BackgroundColor = System.Drawing.Color.Black;
            this.dgvHandRate.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvHandRate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(125, 12, 12);
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.Color.White;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(125, 12, 12);
            this.dgvHandRate.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvHandRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHandRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TradeTime,
            this.TimeIndex,
            this.SecurityId,
            this.SecurityExchange,
            this.SecurityName,
            this.TurnOverRate,
            this.Price,
            this.Hand,
            this.TotalValue,
            this.Industry,
            this.PriceColor});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.Black;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(33, 20, 132);
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHandRate.DefaultCellStyle = defaultCellStyle;
            this.dgvHandRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHandRate.EnableHeadersVisualStyles = false;
            this.dgvHandRate.GridColor = System.Drawing.Color.FromArgb(125, 12, 12);
            this.dgvHandRate.Location = new System.Drawing.Point(0, 0);
            this.dgvHandRate.Margin = new System.Windows.Forms.Padding(0);
            this.dgvHandRate.MultiSelect = false;
            this.dgvHandRate.Name = "dgvHandRate";
            this.dgvHandRate.ReadOnly = true;
            this.dgvHandRate.RowHeadersVisible = false;
            this.dgvHandRate.RowTemplate.Height = 23;
            this.dgvHandRate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvHandRate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHandRate.Size = new System.Drawing.Size(630, 150);
            this.dgvHandRate.TabIndex = 3;
            this.dgvHandRate.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHandRate_CellClick);
            this.dgvHandRate.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHandRate_CellFormatting);
            // 
            // TradeTime
            // 
            this.TradeTime.HeaderText = "时间";
            this.TradeTime.Name = "TradeTime";
            this.TradeTime.ReadOnly = true;
            // 
            // TimeIndex
            // 
            this.TimeIndex.HeaderText = "位置";
            this.TimeIndex.Name = "TimeIndex";
            this.TimeIndex.ReadOnly = true;
            this.TimeIndex.Visible = false;
            // 
            // SecurityId
            // 
            this.SecurityId.HeaderText = "股票代码";
            this.SecurityId.Name = "SecurityId";
            this.SecurityId.ReadOnly = true;
            this.SecurityId.Visible = false;
            // 
            // SecurityExchange
            // 
            this.SecurityExchange.HeaderText = "交易所";
            this.SecurityExchange.Name = "SecurityExchange";
            this.SecurityExchange.ReadOnly = true;
            this.SecurityExchange.Visible = false;
            // 
            // SecurityName
            // 
            this.SecurityName.HeaderText = "股票名称";
            this.SecurityName.Name = "SecurityName";
            this.SecurityName.ReadOnly = true;
            // 
            // TurnOverRate
            // 
            this.TurnOverRate.HeaderText = "换手率(%)";
            this.TurnOverRate.Name = "TurnOverRate";
            this.TurnOverRate.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.HeaderText = "成交价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Hand
            // 
            this.Hand.HeaderText = "成交手数";
            this.Hand.Name = "Hand";
            this.Hand.ReadOnly = true;
            // 
            // TotalValue
            // 
            this.TotalValue.HeaderText = "成交金额";
            this.TotalValue.Name = "TotalValue";
            this.TotalValue.ReadOnly = true;
            // 
            // Industry
            // 
            this.Industry.HeaderText = "所属行业";
            this.Industry.Name = "Industry";
            this.Industry.ReadOnly = true;
            // 
            // PriceColor
            // 
            this.PriceColor.HeaderText = "颜色标志";
            this.PriceColor.Name = "PriceColor";
            this.PriceColor.ReadOnly = true;
            this.PriceColor.Visible = false;
            // 
            // HighRatePromptView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvHandRate);
            this.Controls.Add(this.dgvHighRatePrompt);
            this.Name = "HighRatePromptView";
            this.Size = new System.Drawing.Size(630, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHighRatePrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHandRate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
