/*
 * Shows a ranked stock list for one quick-win indicator. Showing the window, changing the style,
 * or changing either combo box calls Request, which picks the request by style and day count and
 * records its command number in expected. Every response handler subscribes through the event
 * broker and passes its items to Fill only when Expects confirms that the command and exchange
 * still match the current choice. Fill reduces each response type to the same five values per row
 * and builds a fresh table for the grid. Subclasses choose the style and the history option in
 * their constructors.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 快赢排名窗口：沪市或深市个股按快赢资金指标排名（代码、名称、现价、涨跌幅、指标值，点列头重排）。
    /// 样式（SetStyle）定指标：1 主力资金净流入（50027，历史 50028），2 主力单占比（50031，历史 50032），
    /// 3 总资金（只有历史统计，50036），4 资金监测（50039），5 快赢监测（10001），6 涨停力神（50053），
    /// 7 聚合资金异动（50055），8 股票统计（50047）。
    /// SetIsSelHis(true) 时可选“今日”或近 5、10、20 日的历史统计；false 时只看今日（总资金看最近一日）。
    /// </summary>
    [SmartPart]
    public class QWSortView : FrmDialog
    {
        /// <summary>
        /// Window titles indexed by style 1 to 8. Index 0 is an empty placeholder, so the style
        /// number can be used as the index without an offset.
        /// </summary>
        private static readonly string[] titles = { "", "快赢排序", "主力单排序", "总资金排序", "监测排序", "快赢监测", "涨停力神", "聚合资金异动", "审盘分析" };
        /// <summary>
        /// Header text for the indicator column, indexed the same way as titles. Styles 1 and 5 to
        /// 8 all show 主力净流入.
        /// </summary>
        private static readonly string[] valueNames = { "", "主力净流入", "主力单占比", "总资金", "资金监测", "主力净流入", "主力净流入", "主力净流入", "主力净流入" };
        /// <summary>
        /// Maps the cbDays index to a day count: 今日 is 1, then 5, 10 and 20.
        /// </summary>
        private static readonly int[] dayCounts = { 1, 5, 10, 20 };

        private ComboBox cbMarket;
        private ComboBox cbDays;
        private DataGridView dgvSort;

        private IQuickWin quickWin = null;
        /// <summary>
        /// Starts as 1 from this constructor. A subclass constructor, which runs after it, may then
        /// overwrite it through SetStyle.
        /// </summary>
        private int style = 1;
        /// <summary>
        /// 最近一次请求的命令号，只收它的应答
        /// </summary>
        private int expected = 0;

        public QWSortView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because SetStyle sets the title. No request is sent
            // here, since the handle does not exist yet.
            SetStyle(1);
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        /// <summary>
        /// 所看的指标（见类的说明）；窗口标题随之而变
        /// </summary>
        public void SetStyle(int style)
        {
            this.style = style;
            this.Text = titles[style];
            // Before the window is shown, nothing is requested here; OnVisibleChanged will request
            // with the new style anyway.
            if (IsHandleCreated && Visible) Request();
        }

        /// <summary>
        /// 是否可选历史统计（近 5、10、20 日）
        /// </summary>
        public void SetIsSelHis(bool value)
        {
            cbDays.Enabled = value;
            // Resetting to 今日 raises SelectedIndexChanged, which sends another request only if the
            // window is visible.
            if (!value) cbDays.SelectedIndex = 0;
        }

        private byte Exchange
        {
            // cbMarket index 0 (上海) maps to exchange 1, and index 1 (深圳) maps to exchange 2.
            get { return (byte)(cbMarket.SelectedIndex + 1); }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Request();
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            // A hidden window sends no request; the next show sends one with the current choices.
            if (Visible) Request();
        }

        /// <summary>
        /// 按样式、市场与统计天数请求排名（按指标值从大到小，全部个股）
        /// </summary>
        private void Request()
        {
            if (quickWin == null) return;
            // For style 3 with 今日 selected, days is 1, so the total-fund history is requested for
            // the latest day only.
            int days = dayCounts[cbDays.SelectedIndex];
            switch (style)
            {
                case 1:
                    // Example: style 1 with 10日 sends Request50028(Exchange, 10, 1, -1) and sets
                    // expected to 28, so a late reply for command 27 from an earlier 今日 choice is
                    // dropped by Expects.
                    if (days == 1) { expected = 27; quickWin.Request50027(Exchange, 0, 0, 1, -1); }
                    else { expected = 28; quickWin.Request50028(Exchange, days, 1, -1); }
                    break;
                case 2:
                    if (days == 1) { expected = 31; quickWin.Request50031(Exchange, 0, 0, 1, -1); }
                    else { expected = 32; quickWin.Request50032(Exchange, days, 1, -1); }
                    break;
                case 3:
                    // Style 3 has no today-only request; it always asks for history with the
                    // chosen day count.
                    expected = 36;
                    quickWin.Request50036(Exchange, days, 1, -1);
                    break;
                case 4:
                    // Styles 4 to 8 ignore the day count and always ask for the current data.
                    expected = 39;
                    quickWin.Request50039(Exchange, 0, 0, 1, -1);
                    break;
                case 5:
                    expected = 10001;
                    quickWin.RequestQWJC(Exchange, 0, 0);
                    break;
                case 6:
                    expected = 53;
                    quickWin.Request50053(Exchange, 0);
                    break;
                case 7:
                    expected = 55;
                    quickWin.Request50055(Exchange, 0);
                    break;
                case 8:
                    expected = 47;
                    // Unlike the other requests, this one takes the exchange as its last argument.
                    quickWin.Request50047(1, -1, 0, 0, Exchange);
                    break;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_27_RESPONSE")]
        public void OnMarketSort(object sender, ResponseEventArgs<MarketSort> e)
        {
            // Each handler checks both the command number and the exchange, so a reply left over
            // from another style or market is ignored.
            if (Expects(27, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_28_RESPONSE")]
        public void OnMarketHistorySort(object sender, ResponseEventArgs<MarketHistorySort> e)
        {
            if (Expects(28, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_31_RESPONSE")]
        public void OnZLDMarketSort(object sender, ResponseEventArgs<ZLDMarketSort> e)
        {
            if (Expects(31, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_32_RESPONSE")]
        public void OnZLDMarketHistorySort(object sender, ResponseEventArgs<ZLDMarketHistorySort> e)
        {
            if (Expects(32, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_36_RESPONSE")]
        public void OnZZJMarketHistorySort(object sender, ResponseEventArgs<ZZJMarketHistorySort> e)
        {
            if (Expects(36, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_39_RESPONSE")]
        public void OnZZJJCSort(object sender, ResponseEventArgs<ZZJJCSort> e)
        {
            if (Expects(39, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QWJC_RESPONSE")]
        public void OnQWJC(object sender, ResponseEventArgs<QWJCData> e)
        {
            if (Expects(10001, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.Value }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_53_RESPONSE")]
        public void OnZTLS(object sender, ResponseEventArgs<ZTLSFundData> e)
        {
            // This reply carries no price, so null is passed and Fill derives the price from the
            // previous close.
            if (Expects(53, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, null, i.ZDF, i.NetAmount }));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_55_RESPONSE")]
        public void OnJHJJYD(object sender, ResponseEventArgs<JHJJYDData> e)
        {
            if (Expects(55, e.Data.SecurityExchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, null, i.ZDF, i.NetAmount }));
        }

        /// <summary>
        /// 股票统计的应答不带交易所，各行自带
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_47_RESPONSE")]
        public void OnZLSD(object sender, ResponseEventArgs<ZLSD> e)
        {
            // The reply carries no exchange, so the current Exchange is passed in. The exchange
            // check therefore always passes, and only the command number filters the reply.
            if (Expects(47, Exchange))
                Fill(Array.ConvertAll(e.Data.Items, i => new object[] { i.SecurityExchange, i.SecurityID, i.NewPrice, i.ZDF, i.NetAmount }));
        }

        private bool Expects(int command, byte exchange)
        {
            // IsDisposed rejects replies that arrive after the window has been closed.
            return !IsDisposed && command == expected && exchange == Exchange;
        }

        /// <summary>
        /// 每行：交易所、代码、现价（没有时为 null，由昨收与涨跌幅得出）、涨跌幅、指标值；名称与昨收取自静态信息
        /// </summary>
        private void Fill(object[][] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("代码");
            table.Columns.Add("名称");
            table.Columns.Add("现价", typeof(float));
            table.Columns.Add("涨跌幅(%)", typeof(float));
            // Example: style 1 with 5日 gives the header 主力净流入(5日); with 今日 it is just 主力净流入.
            table.Columns.Add(valueNames[style] + (cbDays.SelectedIndex > 0 ? "(" + dayCounts[cbDays.SelectedIndex] + "日)" : ""), typeof(float));
            foreach (object[] row in rows)
            {
                string id = (string)row[1];
                // Static info supplies the name and the previous close. row[0] must hold a boxed
                // byte, because the cast unboxes it.
                SecurityStaticInfo info = Custom.Data[(byte)row[0]].StaticInfoList[id];
                // A missing price is the previous close times (1 + change/100), rounded to 2
                // places; for example, a close of 10.00 with a 5% change gives 10.50.
                table.Rows.Add(id, info.Symbol, row[2] ?? (float)Math.Round(info.PrevClosePx * (1 + (float)row[3] / 100), 2), row[3], row[4]);
            }
            // A new table is built on every reply and replaces the grid's previous rows.
            dgvSort.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.cbMarket = new ComboBox();
            this.cbDays = new ComboBox();
            this.dgvSort = new DataGridView();
            Panel pnlTop = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSort)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 30;
            this.cbMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMarket.Items.AddRange(new object[] { "上海", "深圳" });
            this.cbMarket.Name = "cbMarket";
            this.cbMarket.SelectedIndex = 0;
            this.cbMarket.SetBounds(6, 5, 80, 20);
            this.cbMarket.SelectedIndexChanged += new EventHandler(this.Option_Changed);
            this.cbDays.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDays.Items.AddRange(new object[] { "今日", "5日", "10日", "20日" });
            this.cbDays.Name = "cbDays";
            this.cbDays.SelectedIndex = 0;
            this.cbDays.SetBounds(92, 5, 80, 20);
            this.cbDays.SelectedIndexChanged += new EventHandler(this.Option_Changed);
            pnlTop.Controls.Add(this.cbMarket);
            pnlTop.Controls.Add(this.cbDays);
            // 
            // dgvSort
            // 
            this.dgvSort.AllowUserToAddRows = false;
            this.dgvSort.AllowUserToDeleteRows = false;
            this.dgvSort.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSort.Dock = DockStyle.Fill;
            this.dgvSort.Name = "dgvSort";
            this.dgvSort.ReadOnly = true;
            this.dgvSort.RowHeadersVisible = false;
            this.dgvSort.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // QWSortView
            // 
            this.ClientSize = new Size(520, 460);
            this.Controls.Add(this.dgvSort);
            this.Controls.Add(pnlTop);
            this.Name = "QWSortView";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgvSort)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
