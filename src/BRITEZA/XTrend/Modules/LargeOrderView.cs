/*
 * Shows a grid of large trades for one market. A request event passes fixed arguments to the quote
 * service. Each usable response is stored in the shared data under its exchange, and
 * BindDataGridView then merges the new items into a local DataTable bound to the grid.
 * CellFormatting colours the price, volume and value cells by a hidden up/down flag and formats
 * times and numbers for display. A double-click on a row opens the real-time view and makes that
 * row's security current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 大成交面板视图
    /// </summary>
    public partial class LargeOrderView : UserControl
    {
        #region 内部数据
        /// <summary>
        /// Accumulates rows across responses; its columns mirror the grid columns by header text,
        /// and (time, index, security id) is the primary key.
        /// </summary>
        private DataTable dt = null;

        /// <summary>
        /// Styles are built once in the constructor and shared by every cell that uses them, so
        /// changing one restyles all of those cells.
        /// </summary>
        private DataGridViewCellStyle timeColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceUpColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceDownColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle priceEqualColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle industryColumnStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle nameColumnStyle = new DataGridViewCellStyle();

        /// <summary>
        /// The last market the rows were loaded for; the MarketID setter compares against it to
        /// decide when to clear.
        /// </summary>
        private byte beforeMarketId = BRITEZA.XTrend.Data.Const.ExchangeOfSHA;
        /// <summary>
        /// 市场ID
        /// </summary>
        public byte MarketID
        {
            get { return securityexchange; }
            set
            {
                securityexchange = value;

                // Changing market drops every accumulated row so orders from the old market are
                // not mixed in. Setting the same value twice keeps them. This needs dt, which the
                // constructor creates.
                if (beforeMarketId != securityexchange)
                {
                    dt.Rows.Clear();
                    beforeMarketId = securityexchange;
                }
            }
        }

        private byte securityexchange = BRITEZA.XTrend.Data.Const.ExchangeOfSHA;

        private TechAnalysisController techAnalysisController = null;
        [CreateNewAttribute]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }
        #endregion

        /// <summary>
        /// Used by OnRequest, so it must be set before a request event for this view arrives.
        /// </summary>
        BRITEZA.XTrend.Services.IStockQuote stockQuote = null;
        [ServiceDependency]
        public BRITEZA.XTrend.Services.IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender,JEventArgs<object> e)
        {
            // The request topic is shared, so only events whose payload is this exact view trigger
            // a query.
            if (this.Equals(e.Data))
            {
                stockQuote.RequestLargeOrder(MarketID, 5000f, 0, -1);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/LARGE_ORDER_RESPONSE")]
        public void OnLargeOrderResponse(object sender, ResponseEventArgs<LargeOrder, LargeOrderResponseTag> e)
        {
            // A disabled view ignores responses and does not even store them.
            if (!this.Enabled)
            {
                return;
            }
            if (e.Usable)
            {
                // The response replaces the stored LargeOrder for the current exchange, and
                // BindDataGridView reads it back from there.
                BRITEZA.XTrend.Common.Custom.Data[BRITEZA.XTrend.Common.Custom.Data.SecurityExchange].LargeOrder = e.Data;
                BindDataGridView();
            }
        }

        #region 初始化
        public LargeOrderView()
        {
            InitializeComponent();
            nameColumnStyle.ForeColor = Color.Yellow;
            priceUpColumnStyle.ForeColor = BRITEZA.XTrend.Common.Custom.Style.UpColor;
            priceUpColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            priceDownColumnStyle.ForeColor = BRITEZA.XTrend.Common.Custom.Style.DownColor;
            priceDownColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            priceEqualColumnStyle.ForeColor = Color.White;
            priceEqualColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            industryColumnStyle.ForeColor = Color.Red;

            // Each DataTable column takes its grid column's header text, and DataPropertyName is
            // set to match, which is how binding pairs them. Index 0 is time, 5 to 7 are price,
            // volume and value, 8 is industry and 9 is the colour flag.
            dt = new DataTable();
            foreach (DataGridViewColumn col in dgvLargeOrder.Columns)
            {
                dt.Columns.Add(col.HeaderText);
                col.DataPropertyName = col.HeaderText;
            }
            if (dt.Columns.Count > 0)
            {
                // Typed columns make sorting numeric rather than textual, and make the time an
                // integer, so a leading zero is lost (for example, 093015 becomes 93015).
                dt.Columns[0].DataType = typeof(int);
                dt.Columns[5].DataType = typeof(float);
                dt.Columns[6].DataType = typeof(float);
                dt.Columns[7].DataType = typeof(float);
            }
            dt.PrimaryKey = new DataColumn[] { 
                dt.Columns[0],
                dt.Columns[1],
                dt.Columns[2]
            };// 设置主键

            // Column 4 shows the name and column 8 the industry. Both take fixed colours, unlike
            // the flag-dependent price columns.
            dgvLargeOrder.Columns[4].DefaultCellStyle = nameColumnStyle;
            dgvLargeOrder.Columns[8].DefaultCellStyle = industryColumnStyle;
        }

        #endregion

        #region 绑定LargeOrder到DataGridView

        private void BindDataGridView()
        {
            LargeOrder largeOrder = BRITEZA.XTrend.Common.Custom.Data[BRITEZA.XTrend.Common.Custom.Data.SecurityExchange].LargeOrder;

            List<SecurityStaticInfo> siList;
            SecurityStaticInfo si;
            string symbol;
            string dustryCode;
            int flag;
            foreach (LargeOrderItem item in largeOrder.Items)
            {
                // Items already present by key are skipped, so repeated responses add only new
                // trades.
                if (dt.Rows.Find(new object[] { item.Time, item.Index, item.SecurityID }) == null)
                {
                    // Looks up static info in the list for the securityexchange field, not the
                    // exchange the response was stored under.
                    siList = new List<SecurityStaticInfo>(BRITEZA.XTrend.Common.Custom.Data[securityexchange].StaticInfoList.Items);
                    si = siList.Find(delegate(SecurityStaticInfo info) { return info.SecurityID == item.SecurityID; });
                    // When no static info matches, the lookup yields a record with a null
                    // SecurityID. No row is added, so the item is tried again on the next
                    // response.
                    if (si.SecurityID == null)
                    {
                        continue;
                    }
                    symbol = si.Symbol;
                    // Trailing NUL characters are trimmed from the fixed-width code before it is
                    // looked up.
                    dustryCode = si.IndustryCode.TrimEnd(new char[] { '\0' });
                    flag = 0;
                    // 与昨收盘价比较
                    if (si.PrevClosePx < item.Price)
                    {
                        flag = 1;
                    }
                    else if (si.PrevClosePx > item.Price)
                    {
                        flag = -1;
                    }
                    if (symbol == "")
                    {
                        continue;
                    }
                    // A known industry code is shown by its mapped name, and an unknown one by the
                    // raw code.
                    if (!string.IsNullOrEmpty(dustryCode) && BRITEZA.XTrend.Data.Const.DustryCodeList.ContainsKey(dustryCode))
                    {
                        // Value is price times volume divided by 100; for example, 10.5 × 2000 /
                        // 100 = 210.
                        dt.Rows.Add( item.Time,
                                item.Index,
                                item.SecurityID,
                                item.SecurityExchange,
                                symbol,
                                item.Price,
                                item.Volume,
                                item.Price * item.Volume / 100f,
                                BRITEZA.XTrend.Data.Const.DustryCodeList[dustryCode],
                                flag);
                    }
                    else
                    {
                        dt.Rows.Add(item.Time,
                                item.Index,
                                item.SecurityID,
                                item.SecurityExchange,
                                symbol,
                                item.Price,
                                item.Volume,
                                item.Price * item.Volume / 100f,
                                dustryCode,
                                flag);
                    }
                }
            }

            // After rebinding, the current sort is applied again in its own direction. With no
            // sort yet, the default is newest time first.
            dgvLargeOrder.DataSource = dt;

            if (this.dgvLargeOrder.Columns.Count == 0)
                return;
            if (dgvLargeOrder.SortedColumn == null)
            {
                dgvLargeOrder.Sort(dgvLargeOrder.Columns[0], ListSortDirection.Descending);
            }
            else
            {
                if (dgvLargeOrder.SortOrder == SortOrder.Ascending)
                    dgvLargeOrder.Sort(dgvLargeOrder.SortedColumn, ListSortDirection.Ascending);
                else
                    dgvLargeOrder.Sort(dgvLargeOrder.SortedColumn, ListSortDirection.Descending);
            }
            if (dgvLargeOrder.ColumnCount > 0 && dgvLargeOrder.SelectedColumns == null)
                dgvLargeOrder.Columns[0].Selected = true;
        }

        #endregion

        #region 格式处理
        /// <summary>
        /// Runs for each painted cell. It first restyles columns 5 to 7 of the row from the hidden
        /// PriceColor flag: 1 means above the previous close, -1 below, anything else equal.
        /// </summary>
        private void dgvLargeOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int PriceFlag = Convert.ToInt32(dgvLargeOrder.Rows[e.RowIndex].Cells["PriceColor"].Value);
            if (PriceFlag == 1)
            {
                dgvLargeOrder.Rows[e.RowIndex].Cells[5].Style = priceUpColumnStyle;

                dgvLargeOrder.Rows[e.RowIndex].Cells[6].Style = priceUpColumnStyle;
                dgvLargeOrder.Rows[e.RowIndex].Cells[7].Style = priceUpColumnStyle;
            }
            else if (PriceFlag == -1)
            {
                dgvLargeOrder.Rows[e.RowIndex].Cells[5].Style = priceDownColumnStyle;

                dgvLargeOrder.Rows[e.RowIndex].Cells[6].Style = priceDownColumnStyle;
                dgvLargeOrder.Rows[e.RowIndex].Cells[7].Style = priceDownColumnStyle;
            }
            else
            {
                dgvLargeOrder.Rows[e.RowIndex].Cells[5].Style = priceEqualColumnStyle;

                dgvLargeOrder.Rows[e.RowIndex].Cells[6].Style = priceEqualColumnStyle;
                dgvLargeOrder.Rows[e.RowIndex].Cells[7].Style = priceEqualColumnStyle;
            }

            if (e.ColumnIndex == 0)
            {
                string time = e.Value.ToString();
                // Six digits become, for example, 093015 → 09:30:15. Any other length treats the
                // first character as the hour, as in 93015 → 9:30:15.
                if (time.Length == 6)
                {
                    e.Value = string.Format("{0}:{1}:{2}", time.Substring(0, 2), time.Substring(2, 2), time.Substring(4));
                }
                else
                {
                    e.Value = string.Format("{0}:{1}:{2}", time.Substring(0, 1), time.Substring(1, 2), time.Substring(3));
                }
                e.FormattingApplied = true;
            }

            if (e.ColumnIndex >= 5 && e.ColumnIndex <= 7)
            {
                System.Globalization.NumberFormatInfo f = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

                // Price, volume and value use the culture's fixed-point format, which gives, for
                // example, 12.5 → "12.50" when the culture uses two decimals.
                float value = Convert.ToSingle(e.Value);

                e.Value = value.ToString("F", f);

                e.FormattingApplied = true;
            }
        }
        #endregion

        #region Link功能
        /// <summary>
        /// Must be set before any double-click, since the handler calls it without a check.
        /// </summary>
        private BRITEZA.XTrend.Modules.LinkController linkController = null;
        [CreateNewAttribute]
        public BRITEZA.XTrend.Modules.LinkController LinkController
        {
            set { linkController = value; }
        }
        /// <summary>
        /// Wired to CellDoubleClick. A RowIndex below 0 is the header row. The code and exchange
        /// come from the hidden columns, and the jump to the real-time view happens before the
        /// security is made current.
        /// </summary>
        private void dgvLargeOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string symbol = dgvLargeOrder.Rows[e.RowIndex].Cells["SecurityId"].Value.ToString();
            byte SecurityExchange = Convert.ToByte(dgvLargeOrder.Rows[e.RowIndex].Cells["SecurityExchange"].Value);
            linkController.JumpTo(FN.Real);
            BRITEZA.XTrend.Common.Custom.Data.SetCurrent(SecurityExchange, symbol);
        }
        #endregion 
    }
}
