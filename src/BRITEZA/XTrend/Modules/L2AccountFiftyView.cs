/*
 * A two-grid order-book panel that shows depth levels 11 to 50. Sell levels go in the upper grid
 * jView, filled from the bottom row up, and buy levels go in the lower grid jDataGridView1.
 * GetData sends two requests to the injected IQuickWin service. Both answers arrive through
 * OnPriceDetailResponse, which stores the payload in priceItems and sends it to FillBuyData or
 * FillSaleData by its Flag and Offset. Each fill method drops prices that are already covered by
 * the shallower book in Custom.Data.SED.CurrentMarketData, then writes at most 40 rows. OnLoad
 * must run first, because every fill and reset indexes rows 0 to 39, which only exist after OnLoad
 * adds them.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.GDI.Stock;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;
#endregion
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI.Stock;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using System.ComponentModel;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;
using System.Threading;
using System;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public class L2AccountFiftyView : UserControl
    {
        #region 声明变量

        /// <summary>
        /// Border pen for OnPaint; the constructor narrows it to width 1.
        /// </summary>
        Pen pen = new Pen(Custom.Style.ForeColor);
        /// <summary>
        /// Holds the latest response payload. The fill methods change it in place, by zeroing Count
        /// or removing items, so each response is used once and then overwritten by the next.
        /// </summary>
        private DeleDetailInPrice priceItems;
        /// <summary>
        /// Limits the market-closed re-request in FillBuyData to one per security. It is set just
        /// before that retry and cleared again when the security changes.
        /// </summary>
        private bool closedRetried = false;
        /// <summary>
        /// Filled through the injected TechAnalysisController setter and only read by the two
        /// double-click handlers. It stays null until injection happens.
        /// </summary>
        TechAnalysisController techAnalysisController = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor only sets up styling and subscribes to security changes. The grids get
        /// their rows and labels later, in OnLoad.
        /// </summary>
        public L2AccountFiftyView()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            pen.Width = 1;
            jView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // These selection modes override the designer's FullRowSelect. ColumnHeaderSelect
            // depends on every column's SortMode not being Automatic, which the designer sets to
            // NotSortable.
            jDataGridView1.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
            // OnLoad adds the 40 rows to each grid. If a security change arrives before that,
            // only the rows that already exist are blanked.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
                                        {
                                            for (int i = 0; i < 40 && i < jView.Rows.Count && i < jDataGridView1.Rows.Count; i++)
                                            {
                                                jView.Rows[i].Cells[1].Value = "--";
                                                jView.Rows[i].Cells[2].Value = "--";
                                                jDataGridView1.Rows[i].Cells[1].Value = "--";
                                                jDataGridView1.Rows[i].Cells[2].Value = "--";
                                            }
                                            // Clearing the flag before GetData gives the new
                                            // security its own single retry if its buy book
                                            // arrives incomplete while the market is closed.
                                            closedRetried = false;
                                            GetData();
                                        };
        }

        #endregion

        #region 初始化数据


        /// <summary>
        /// A write-only injection point. Nothing in this class reads the property back; the
        /// handlers use the field directly.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }

        }

        /// <summary>
        /// Row creation has to happen here, before any response or disconnect handler runs, because
        /// those handlers index rows 0 to 39 directly.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            jView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Each grid gets exactly 40 rows. AllowUserToAddRows is false, so no extra new-row
            // line appears and indices 0 to 39 map one-to-one onto levels.
            jView.Rows.Add(40);
            jDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            jDataGridView1.Rows.Add(40);
            FillGrid();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The height is reduced by one so the bottom edge of the rectangle falls inside the
            // control.
            e.Graphics.DrawRectangle(pen, 0, 0, this.Width, this.Height - 1);
        }

        #endregion

        #region 显示买卖十一至五十档方法

        /// <summary>
        /// 显示买十一至五十档方法
        /// </summary>
        private void FillBuyData()
        {
            // Ends as the zero-based index of the deepest bid with a positive price. For example,
            // if all 10 bids are priced, it becomes 9.
            int fillCounts = 0;
            int i = 0;
            int j = Custom.Data.SED.CurrentMarketData.Bids.Length;
            //获取最大的价格索引
            for (; j > 0; j--)
            {
                // Find the deepest bid level with a positive price. If none has one, fillCounts
                // stays 0 and the check below treats the book as incomplete.
                if (Custom.Data.SED.CurrentMarketData.Bids[j - 1].Price > 0)
                {
                    // With a 10-level book whose last priced bid is Bids[7], fillCounts becomes 7.
                    // That is below Length - 1 = 9, so the book counts as incomplete.
                    fillCounts = j - 1;
                    break;
                }
            }
            //价格还没有填全
            if (fillCounts < Custom.Data.SED.CurrentMarketData.Bids.Length - 1)
            {
                //如果已经休市
                if (Custom.Data[Const.ExchangeOfSHA].MarketOverview.Closed && !closedRetried)
                {
                    // The flag is set before the request goes out. If the next buy response is
                    // still incomplete, it skips this branch and the list is cleared instead.
                    closedRetried = true;
                    // GetData only sends requests. The refreshed data comes back later through
                    // OnPriceDetailResponse, which calls this method again.
                    GetData();
                    // Returning here leaves the buy grid showing whatever it held before this
                    // response.
                    return;
                }
                else
                {
                    // Clears the list so the pruning and display loops below draw nothing.
                    priceItems.Count = 0;
                }
            }
            //获取当前价格
            float currentPrice = Custom.Data.SED.CurrentMarketData.Bids[fillCounts].Price;
            //根据列表中价格去除已经发生的数据
            j = priceItems.Count;
            for (; j > 0; j--)
            {
                // Walk from the end so that removing an item never shifts one that has not been
                // checked yet. Prices at or above the deepest shown bid are dropped, with 0.0001
                // as the float tolerance for "equal", because levels 1 to 10 already show them.
                if ((priceItems[j - 1].DPrice - currentPrice) >= 0 || Math.Abs(priceItems[j - 1].DPrice - currentPrice) < 0.0001)
                    priceItems.Items.Remove(priceItems[j - 1]);
            }
            //根据设置容纳显示的数量
            if (priceItems.Count > 40) i = 40;
            else i = priceItems.Count;
            //显示列表中的这些数据
            j = 0;
            // Items go out in list order, so priceItems[0] lands on row 0 (买11) and priceItems[39]
            // on row 39 (买50).
            while (j < i)
            {
                try
                {
                    // Prices are written with two decimals as text. The CellFormatting handler
                    // later parses this text back to a float to choose a colour.
                    jDataGridView1.Rows[j].Cells[1].Value = priceItems[j].DPrice.ToString("0.00");
                    // Volume is shown in lots of 100, matching the "委托量(手)" header. For example,
                    // 12345 becomes 123.45 and prints as "123".
                    double volume = priceItems[j].DVolume / 100f;
                    jDataGridView1.Rows[j].Cells[2].Value = volume.ToString("0");
                }
                catch
                {
                    // A failure on one item blanks only that row, and the loop goes on to the next
                    // item.
                    jDataGridView1.Rows[j].Cells[1].Value = "--";
                    jDataGridView1.Rows[j].Cells[2].Value = "--";
                }
                j++;
            }
            //控制显示的行数
            j = i;
            // Rows past the filled count are reset to "--" so that values from an earlier, longer
            // response do not linger. With i = 25, rows 25 to 39 are cleared.
            for (; j < 40; j++)
            {
                fillCounts++;
                jDataGridView1.Rows[j].Cells[1].Value = "--";
                jDataGridView1.Rows[j].Cells[2].Value = "--";
            }
        }

        /// <summary>
        /// 显示卖十一至五十档方法
        /// </summary>
        private void FillSaleData()
        {
            int fillCounts = 0;
            int i = 0;
            double volume;
            // The same search as the buy side, run over Offers, looking for the deepest ask with a
            // positive price.
            int j = Custom.Data.SED.CurrentMarketData.Offers.Length;
            for (; j > 0; j--)
            {
                if (Custom.Data.SED.CurrentMarketData.Offers[j - 1].Price > 0)
                {
                    fillCounts = j - 1;
                    break;
                }
            }
            // An incomplete ask book empties the list. Every row from 0 to 39 then falls through
            // to the "--" loop.
            if (fillCounts < Custom.Data.SED.CurrentMarketData.Offers.Length - 1) priceItems.Count = 0;
            // If the deepest priced ask is Offers[9], currentPrice is the tenth ask. Only asks
            // strictly above it survive the pruning that follows.
            float currentPrice = Custom.Data.SED.CurrentMarketData.Offers[fillCounts].Price;
            j = priceItems.Count;
            for (; j > 0; j--)
            {
                // Same pruning as the buy side, but reversed: an ask at or below the deepest shown
                // offer is already on screen. There is no market-closed retry on this side.
                if (priceItems[j - 1].DPrice <= currentPrice || Math.Abs(priceItems[j - 1].DPrice - currentPrice) < 0.0001)
                    priceItems.Items.Remove(priceItems[j - 1]);
            }
            // At most 40 items are shown; any further items in the response are ignored.
            if (priceItems.Count > 40) i = 40;
            else i = priceItems.Count;
            j = 0;
            // The row index is mirrored, so item j goes to row 39 - j. For example, j = 0 goes to
            // row 39 (卖11) and j = 39 goes to row 0 (卖50).
            while (j < i)
            {
                try
                {
                    // Sell levels fill from the bottom row upward, so 卖11 sits at row 39 right
                    // above the buy grid and 卖50 at row 0.
                    jView.Rows[39 - j].Cells[1].Value = priceItems[j].DPrice.ToString("0.00");
                    volume = priceItems[j].DVolume / 100f;
                    jView.Rows[39 - j].Cells[2].Value = volume.ToString("0");
                }
                catch
                {
                    jView.Rows[39 - j].Cells[1].Value = "--";
                    jView.Rows[39 - j].Cells[2].Value = "--";
                }
                j++;
            }
            // The mirrored clearing covers rows 39 - i down to 0. With i = 5, rows 34 to 0 become
            // "--".
            j = i;
            for (; j < 40; j++)
            {
                fillCounts++;
                jView.Rows[39 - j].Cells[1].Value = "--";
                jView.Rows[39 - j].Cells[2].Value = "--";
            }
            jView.ClearSelection();
            // Moving the current cell to row 39 keeps the 卖11 row in view after each refill.
            jView.CurrentCell = jView.Rows[39].Cells[0];
        }

        /// <summary>
        /// 初始化显示界面
        /// </summary>
        private void FillGrid()
        {
            // Writes only the level labels in column 0. Prices and volumes are left to the
            // null-value style and the fill methods.
            int fillCounts = 0;
            int j = 0;
            for (; j < 40; j++)
            {
                // Labels start at 11 because this panel only shows levels 11 to 50.
                fillCounts = j + 11;
                // Row 0 is labelled 买11 and row 39 买50, so buy levels deepen downward.
                jDataGridView1.Rows[j].Cells[0].Value = "买" + fillCounts.ToString();
            }
            j = 0;
            for (; j < 40; j++)
            {
                fillCounts = j + 11;
                // The order is reversed: row 39 is 卖11 and row 0 卖50, so the two grids meet at
                // level 11.
                jView.Rows[39 - j].Cells[0].Value = "卖" + fillCounts.ToString();
            }
            jView.ClearSelection();
            jView.CurrentCell = jView.Rows[39].Cells[0];
        }

        #endregion

        #region 服务与事件
        /// <summary>
        /// Set only by the ServiceDependency setter. GetData calls it without a null check, so
        /// injection must happen before the first request.
        /// </summary>
        private IQuickWin stockQuote = null;

        
        [ServiceDependency]
        public IQuickWin StockQuoteService
        {
            set { stockQuote = value; }
        }


        /// <summary>
        /// 浏览时发起获取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, XTrend.Data.JEventArgs<Target> e)
        {
            // The request is forwarded only when Affect returns true for this view.
            if (e.Data.Affect(this))
            {
                // Passing this as the data makes the Equals check in OnRequest match this
                // instance. The sender is null.
                OnRequest(null, new XTrend.Data.JEventArgs<object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, XTrend.Data.JEventArgs<object> e)
        {
            // Only requests addressed to this instance are handled. OnEntryView passes the view
            // itself as the data.
            if (!Custom.Data.SED.MarketOverview.Closed && Visible && Equals(e.Data))
            {
                GetData();
            }
        }


        /// <summary>
        /// Also called from the security-change handler and from the closed-market retry, not only
        /// from OnRequest.
        /// </summary>
        public void GetData()
        {
            // Nothing is requested while the panel is hidden or disabled, so the grids keep stale
            // values until the next request.
            if (Enabled && Visible)
            {
                // The numeric arguments here must stay consistent with OnPriceDetailResponse,
                // which accepts only Flag 0 with Offset -2 and Flag 1 with Offset 2. Changing one
                // side without the other makes responses get dropped.
                stockQuote.RequestDeleDetailInPrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0, -2, 70);
                stockQuote.RequestDeleDetailInPrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 2, 70);
            }
        }

        /// <summary>
        /// 响应委托明细的返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INPRICE_RESPONSE")]
        public void OnPriceDetailResponse(object sender, ResponseEventArgs<DeleDetailInPrice> e)
        {
            // Any exception while filling, such as an empty Bids or Offers array, is swallowed
            // here and the grids keep their previous values.
            try
            {
                // The buy and sell responses share this one field, so each response replaces the
                // items left over from the other side.
                priceItems = e.Data;
                if (priceItems.Flag == 0)
                {
                    // Both GetData requests answer on this one topic. Only flag 0 with offset -2
                    // is the buy side and flag 1 with offset 2 the sell side. Responses sent with
                    // any other offset are ignored.
                    if (priceItems.Offset != -2) return;
                    FillBuyData();
                }
                else
                {
                    if (priceItems.Offset != 2) return;
                    FillSaleData();
                }
            }
            catch
            {

            }
        }

        private void jView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void jView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the column-header row of this grid, which is visible here.
            if (e.RowIndex < 0) return;
            // Column 0 always holds a label after FillGrid, so in practice the price cell decides
            // whether the click goes on.
            if (jView.Rows[e.RowIndex].Cells[1].Value == null || jView.Rows[e.RowIndex].Cells[1].Value.ToString() == "--"
                    || jView.Rows[e.RowIndex].Cells[0].Value.ToString() == "--") return;
            // Side 1 is the sell side, matching the response flag. Placeholder rows ("--") and
            // header clicks (row -1) are skipped before parsing the price.
            DetailPriceToTime up= techAnalysisController.ShowPriceToTimeDlg(1, Convert.ToSingle(jView.Rows[e.RowIndex].Cells[1].Value.ToString()), null);
           
       
        }
        private void jDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (jDataGridView1.Rows[e.RowIndex].Cells[1].Value == null || jDataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == "--"
                    || jDataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString() == "--") return;
            // Side 0 is the buy side. This grid hides its column headers, so there is no row -1
            // check here.
            DetailPriceToTime up = techAnalysisController.ShowPriceToTimeDlg(0, Convert.ToSingle(jDataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString()), null);

        }
        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Both grids share this handler. Column 0 is the level label, 1 the price coloured against
        /// the previous close, and 2 the volume.
        /// </summary>
        private void jView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Volume cells are always yellow and right-aligned, whatever their value.
            if (e.ColumnIndex == 2)
            {
                e.CellStyle.ForeColor = Color.Yellow;
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                if (e.ColumnIndex == 1)
                {
                    // The price text is parsed on every format pass. For example, with a previous
                    // close of 10.00, "10.05" takes UpColor, "10.00" takes EqualColor and "9.98"
                    // takes DownColor. The equality test is an exact float comparison.
                    try
                    {
                        // A "--" cell makes Convert.ToSingle throw. The catch leaves such cells in
                        // the column's default colour.
                        if (Convert.ToSingle(e.Value) > Custom.Data.SED.CurrentStaticInfo.PrevClosePx) e.CellStyle.ForeColor = Custom.Style.UpColor;
                        else
                            if (Convert.ToSingle(e.Value) == Custom.Data.SED.CurrentStaticInfo.PrevClosePx) e.CellStyle.ForeColor = Custom.Style.EqualColor;
                            else e.CellStyle.ForeColor = Custom.Style.DownColor;
                    }
                    catch
                    {
                    }

                }
                else e.CellStyle.ForeColor = Custom.Style.EqualColor;
            }
        }

        private void jView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Attached to timer1 in InitializeComponent; the body does nothing on a tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        #region 公共方法

        /// <summary>
        /// 连接断开之后重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(object sender, EventArgs e)
        {
            // This only blanks prices and volumes; the level labels stay. No new request is made
            // here.
            for (int i = 0; i < 40; i++)
            {
                // Indexes rows 0 to 39 of both grids directly, so this relies on OnLoad having
                // created them.
                jView.Rows[i].Cells[1].Value = "--";
                jView.Rows[i].Cells[2].Value = "--";
                jDataGridView1.Rows[i].Cells[1].Value = "--";
                jDataGridView1.Rows[i].Cells[2].Value = "--";
            }
        }

        #endregion

        #endregion

        #region 组件设计器生成的代码

        private TableLayoutPanel tableLayoutPanel1;
        private JDataGridView jDataGridView1;
        private JDataGridView jView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Owns timer1, which is created with this container, so Dispose releases the timer through
        /// it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Releases the designer container before the base class disposes the grids and the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column, two-row table with 50% per row: jView (sells, with visible
        /// headers) on top and jDataGridView1 (buys, with headers hidden) below. Both grids use
        /// "--" as the row NullValue, so rows that have never been filled show "--". The fixed
        /// column widths set here are superseded by the Fill auto-size mode applied in OnLoad. Both
        /// grids share one CellFormatting handler, and each has its own double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            jDataGridView1 = new JDataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            jView = new JDataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            timer1 = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)jDataGridView1).BeginInit();
            ((ISupportInitialize)jView).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(jDataGridView1, 0, 1);
            tableLayoutPanel1.Controls.Add(jView, 0, 0);
            tableLayoutPanel1.Location = new Point(5, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(214, 497);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.Paint += new PaintEventHandler(tableLayoutPanel1_Paint);
            // 
            // jDataGridView1
            // 
            jDataGridView1.AllowUserToAddRows = false;
            jDataGridView1.AllowUserToDeleteRows = false;
            jDataGridView1.AllowUserToResizeColumns = false;
            jDataGridView1.AllowUserToResizeRows = false;
            jDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            jDataGridView1.BackgroundColor = Color.Black;
            jDataGridView1.BorderStyle = BorderStyle.None;
            jDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            jDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.Silver;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            jDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            jDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            jDataGridView1.ColumnHeadersVisible = false;
            jDataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewTextBoxColumn1,
            dataGridViewTextBoxColumn2,
            dataGridViewTextBoxColumn3});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            jDataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            jDataGridView1.EnableHeadersVisualStyles = false;
            jDataGridView1.GridColor = Color.FromArgb(201, 201, 201);
            jDataGridView1.Location = new Point(2, 250);
            jDataGridView1.Margin = new Padding(2);
            jDataGridView1.MultiSelect = false;
            jDataGridView1.Name = "jDataGridView1";
            jDataGridView1.ReadOnly = true;
            jDataGridView1.RowHeadersVisible = false;
            jDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle3.BackColor = Color.Black;
            dataGridViewCellStyle3.ForeColor = Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            jDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            jDataGridView1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            jDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            jDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            jDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            jDataGridView1.RowTemplate.Height = 23;
            jDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            jDataGridView1.Size = new Size(210, 245);
            jDataGridView1.StandardTab = true;
            jDataGridView1.TabIndex = 3;
            jDataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(jDataGridView1_CellDoubleClick);
            jDataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(jView_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.ForeColor = Color.Red;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn1.HeaderText = "档位";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.ForeColor = Color.Red;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewTextBoxColumn2.HeaderText = "价格";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.ForeColor = Color.Red;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewTextBoxColumn3.HeaderText = "委托量";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn3.Width = 70;
            // 
            // jView
            // 
            jView.AllowUserToAddRows = false;
            jView.AllowUserToDeleteRows = false;
            jView.AllowUserToResizeColumns = false;
            jView.AllowUserToResizeRows = false;
            jView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            jView.BackgroundColor = Color.Black;
            jView.BorderStyle = BorderStyle.None;
            jView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            jView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.Silver;
            dataGridViewCellStyle7.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            jView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            jView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            jView.Columns.AddRange(new DataGridViewColumn[] {
            Column1,
            Column2,
            Column3});
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle8.ForeColor = Color.Red;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            jView.DefaultCellStyle = dataGridViewCellStyle8;
            jView.EnableHeadersVisualStyles = false;
            jView.GridColor = Color.FromArgb(201, 201, 201);
            jView.Location = new Point(2, 2);
            jView.Margin = new Padding(2);
            jView.MultiSelect = false;
            jView.Name = "jView";
            jView.ReadOnly = true;
            jView.RowHeadersVisible = false;
            jView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle9.BackColor = Color.Black;
            dataGridViewCellStyle9.ForeColor = Color.Red;
            dataGridViewCellStyle9.SelectionBackColor = Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            jView.RowsDefaultCellStyle = dataGridViewCellStyle9;
            jView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            jView.RowTemplate.DefaultCellStyle.NullValue = "--";
            jView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            jView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            jView.RowTemplate.Height = 23;
            jView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            jView.Size = new Size(210, 244);
            jView.StandardTab = true;
            jView.TabIndex = 2;
            jView.CellDoubleClick += new DataGridViewCellEventHandler(jView_CellDoubleClick);
            jView.CellFormatting += new DataGridViewCellFormattingEventHandler(jView_CellFormatting);
            jView.CellEnter += new DataGridViewCellEventHandler(jView_CellEnter);
            // 
            // Column1
            // 
            dataGridViewCellStyle10.ForeColor = Color.Red;
            dataGridViewCellStyle10.SelectionBackColor = Color.Black;
            Column1.DefaultCellStyle = dataGridViewCellStyle10;
            Column1.HeaderText = "档位";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column1.Width = 60;
            // 
            // Column2
            // 
            dataGridViewCellStyle11.ForeColor = Color.Red;
            Column2.DefaultCellStyle = dataGridViewCellStyle11;
            Column2.HeaderText = "价格";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column2.Width = 60;
            // 
            // Column3
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.ForeColor = Color.Yellow;
            Column3.DefaultCellStyle = dataGridViewCellStyle12;
            Column3.HeaderText = "委托量(手)";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Resizable = DataGridViewTriState.True;
            Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column3.Width = 70;
            // 
            // timer1
            // 
            timer1.Interval = 3000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // L2AccountFiftyView
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Name = "L2AccountFiftyView";
            Size = new Size(224, 506);
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)jDataGridView1).EndInit();
            ((ISupportInitialize)jView).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
