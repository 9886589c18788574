/*
 * Keeps two MarketPriceEntrustView panes filled with per-price order data for the current
 * security. RequestData sends one request per side through the injected IQuickWin service. The
 * response topic routes each answer to the bid or sell pane by its Flag, after checking that it
 * matches this view's offset and the security now shown. Requests are triggered by a security
 * change (when enabled), by entering the view, and by the shared refresh topic (when visible and
 * enabled).
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 市价委托明细：当前证券买卖两边挂单按价位汇总（价位、笔数、委托量），左边买盘、右边卖盘。
    /// 证券改变、进入视图或收到刷新请求时重新请求两边的价位。
    /// </summary>
    [SmartPart]
    [CombineInfo("市价委托明细")]
    public class MaketPriceEntrustDetailView : UserControl
    {
        /// <summary>
        /// 请求的起始序号，应答原样带回，用来与其他界面的价位请求区分
        /// </summary>
        private const int REQUEST_OFFSET = 1;
        /// <summary>
        /// The count passed with each request; both sides use the same value.
        /// </summary>
        private const int REQUEST_COUNT = 500;

        private SplitContainer splitContainer;
        private MarketPriceEntrustView marketBidPriceView;
        private MarketPriceEntrustView marketSellPriceView;
        private IQuickWin stockQuote = null;

        public MaketPriceEntrustDetailView()
        {
            InitializeComponent();
            // This handler is attached to the shared data object and runs on every security
            // change. Both panes are cleared and redrawn at once, before any reply arrives.
            Custom.Data.SecurityChanged += (sender, e) =>
            {
                this.marketBidPriceView.ClearData();
                this.marketSellPriceView.ClearData();
                this.marketBidPriceView.Draw();
                this.marketSellPriceView.Draw();
                if (this.Enabled)
                {
                    this.RequestData();
                }
            };
        }

        [ServiceDependency]
        public IQuickWin StockQuoteService
        {
            // Set by service injection; until it is set, RequestData does nothing.
            set { this.stockQuote = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.marketBidPriceView.Draw();
                this.marketSellPriceView.Draw();
                this.RequestData();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            if (this.Visible && this.Enabled)
            {
                this.RequestData();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INPRICE_RESPONSE")]
        public void OnPriceDetailResponse(object sender, ResponseEventArgs<DeleDetailInPrice> e)
        {
            // Replies for another offset, or for a security that is no longer current, are
            // dropped. This also discards late answers to requests made before a security change.
            if (!e.Usable || e.Data.Offset != REQUEST_OFFSET
                || e.Data.SecurityExchange != Custom.Data.SecurityExchange || e.Data.SecurityID != Custom.Data.SecurityID)
            {
                return;
            }
            // Flag 0 is the side requested with 0 in RequestData and goes to the left pane; any
            // other flag goes to the right pane.
            MarketPriceEntrustView view = e.Data.Flag == 0 ? this.marketBidPriceView : this.marketSellPriceView;
            // Each reply replaces the pane's contents instead of adding to them.
            view.ClearData();
            view.SecurityExchange = e.Data.SecurityExchange;
            view.SecurityID = e.Data.SecurityID;
            view.AddData(e.Data);
        }

        private void RequestData()
        {
            if (this.stockQuote == null) return;
            // Flags 0 and 1 use the same offset and count; each reply is routed by its own Flag,
            // so the order of the two replies does not matter.
            this.stockQuote.RequestDeleDetailInPrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0, REQUEST_OFFSET, REQUEST_COUNT);
            this.stockQuote.RequestDeleDetailInPrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, REQUEST_OFFSET, REQUEST_COUNT);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.marketBidPriceView = new BRITEZA.XTrend.GDI.MarketPriceEntrustView();
            this.marketSellPriceView = new BRITEZA.XTrend.GDI.MarketPriceEntrustView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.marketBidPriceView);
            this.splitContainer.Panel2.Controls.Add(this.marketSellPriceView);
            this.splitContainer.Size = new System.Drawing.Size(800, 640);
            this.splitContainer.SplitterDistance = 398;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            this.marketBidPriceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketBidPriceView.Name = "marketBidPriceView";
            this.marketBidPriceView.SalesFlag = true;
            this.marketBidPriceView.TabIndex = 0;
            this.marketSellPriceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketSellPriceView.Name = "marketSellPriceView";
            this.marketSellPriceView.SalesFlag = false;
            this.marketSellPriceView.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "MaketPriceEntrustDetailView";
            this.Size = new System.Drawing.Size(800, 640);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
