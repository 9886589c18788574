/*
 * Shows cancelled-order detail for the current security in two MarketCancelView panes that draw
 * from one shared cache, Custom.Data.SED.MarketCancelDetail. Entering the view or changing
 * security clears that cache and asks the stock quote service for items from 1 in pages of 400.
 * Each matching non-empty reply is appended, sorted and drawn, and then the next page is
 * requested. Two fields coordinate this chain: requestPending marks an outstanding request, and
 * staleResponses counts replies to ignore because a newer request superseded them. A disconnect
 * resets both.
 */
using System;
using System.Drawing;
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
    /// 撤买卖明细界面
    /// </summary>
    [SmartPart, CombineInfo("撤买卖明细")]
    public class MarketCancelDetailView : UserControl
    {
        private SplitContainer splitContainer;
        private MarketCancelView marketBidCancelView;
        private MarketCancelView marketSellCancelView;
        /// <summary>
        /// Supplied through StockQuoteService, and every page request in this class goes through
        /// it.
        /// </summary>
        private IStockQuote stockQuote = null;
        /// <summary>
        /// True while a page request is outstanding. OnRequest sends nothing while it is set, so
        /// its path never overlaps the paging chain.
        /// </summary>
        private bool requestPending = false;
        /// <summary>
        /// Counts replies still owed to superseded requests; each one is discarded when it arrives.
        /// </summary>
        private int staleResponses = 0;
        private System.ComponentModel.IContainer components = null;

        public MarketCancelDetailView()
        {
            this.InitializeComponent();

            // On a security change, redraw, drop the cached details and restart paging from item 1
            // in pages of 400.
            Custom.Data.SecurityChanged +=
                (sender, e) =>
                {
                    // A disabled view neither redraws nor refetches, so this handler leaves the
                    // shared cache untouched.
                    if (!this.Enabled) return;

                    this.marketBidCancelView.Draw();
                    this.marketSellCancelView.Draw();
                    // Clearing must come before the request, since later pages start at Count + 1
                    // and stale rows would shift that index.
                    if (this.requestPending) this.staleResponses++;
                    this.requestPending = true;
                    Custom.Data.SED.MarketCancelDetail.Clear();
                    this.stockQuote.RequestMarketCancelDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 400);
                };
        }

        #region 属性

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }
        #endregion

        /// <summary>
        /// 初始化界面。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Applies only when the event's target covers this view.
            if (e.Data.Affect(this))
            {
                this.BackColor = Custom.Style.BackColor;
            }
        }

        /// <summary>
        /// 界面进入。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // Entering the view always restarts from item 1 with an empty cache.
                if (this.requestPending) this.staleResponses++;
                this.requestPending = true;
                Custom.Data.SED.MarketCancelDetail.Clear();
                this.stockQuote.RequestMarketCancelDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 400);
            }
        }

        /// <summary>
        /// 请求数据。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Acts only when the event's data is this very instance and nothing is outstanding.
            if (this.Equals(e.Data) && !this.requestPending)
            {
                this.requestPending = true;
                // Resumes where the cache ends: with 800 rows held it asks for rows from 801, 400
                // at a time.
                this.stockQuote.RequestMarketCancelDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, Custom.Data.SED.MarketCancelDetail.Count + 1, 400);
            }
        }

        /// <summary>
        /// 撤买卖明细。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_CANCEL_DETAIL_RESPONSE")]
        public void OnMarketCancelDetailResponse(object sender, ResponseEventArgs<MarketCancelDetail, int> e)
        {
            // Assumes replies arrive in request order. For example, with one request outstanding,
            // two security changes raise the count to 2, so the first two replies are dropped and
            // the third, for the latest security, is used.
            if (this.staleResponses > 0) { this.staleResponses--; return; }
            // Cleared before the Enabled check so that a disabled view does not stay blocked from
            // OnRequest.
            this.requestPending = false;
            if (!this.Enabled) return;

            // When the reply is unusable, empty or for another security, nothing new is requested,
            // so requestPending stays false and the chain stops.
            if (e.Usable)
            {
                // An empty page ends the paging chain. Pages for another security are dropped so
                // they do not mix into the cache.
                if (e.Data.Count > 0 && Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    //通讯包解析成功

                    MarketCancelDetail items = Custom.Data.SED.MarketCancelDetail;
                    items.AddRange(e.Data.Items);
                    // Pages are appended and then re-sorted, so both views draw from one ordered
                    // list.
                    items.Sort();
                    this.marketBidCancelView.Draw();
                    this.marketSellCancelView.Draw();

                    // Requests the next page at once; the loop runs until the service returns no
                    // items.
                    this.requestPending = true;
                    this.stockQuote.RequestMarketCancelDetail(e.Data.SecurityExchange, e.Data.SecurityID, items.Count + 1, 400);
                }
            }
        }

        /// <summary>
        /// 连接断开之后，未到的应答不再等待。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(object sender, EventArgs e)
        {
            // Replies to requests sent before the disconnect are no longer expected. Without this
            // reset, OnRequest would stay blocked and a later reply could be wrongly dropped as
            // stale.
            this.requestPending = false;
            this.staleResponses = 0;
        }

        /// <summary>
        /// 实时行情允许分时量线包括撤买卖。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            if (this.Enabled)
            {
                // Any enabled instance forces the shared answer to false. A disabled one leaves it
                // as other subscribers set it.
                e.Data = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Panel1 holds the view with SalesFlag true and Panel2 the one with SalesFlag false. With
        /// an 800-wide container, a SplitterDistance of 398 and a 1-pixel splitter, Panel2 gets the
        /// remaining 401.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketCancelDetailView));
            this.splitContainer = new SplitContainer();
            this.marketBidCancelView = new MarketCancelView();
            this.marketSellCancelView = new MarketCancelView();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.marketBidCancelView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.marketSellCancelView);
            this.splitContainer.Size = new Size(800, 640);
            this.splitContainer.SplitterDistance = 398;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 9;
            // 
            // marketBidCancelView
            // 
            this.marketBidCancelView.BackColor = Color.Transparent;
            this.marketBidCancelView.BackgroundImage = ((Image)(resources.GetObject("marketBidCancelView.BackgroundImage")));
            this.marketBidCancelView.Dock = DockStyle.Fill;
            this.marketBidCancelView.Location = new Point(0, 0);
            this.marketBidCancelView.Name = "marketBidCancelView";
            this.marketBidCancelView.SalesFlag = true;
            this.marketBidCancelView.Size = new Size(398, 640);
            this.marketBidCancelView.TabIndex = 0;
            // 
            // marketSellCancelView
            // 
            this.marketSellCancelView.BackColor = Color.FromArgb(236, 233, 216);
            this.marketSellCancelView.BackgroundImage = ((Image)(resources.GetObject("marketSellCancelView.BackgroundImage")));
            this.marketSellCancelView.Dock = DockStyle.Fill;
            this.marketSellCancelView.Location = new Point(0, 0);
            this.marketSellCancelView.Name = "marketSellCancelView";
            this.marketSellCancelView.SalesFlag = false;
            this.marketSellCancelView.Size = new Size(401, 640);
            this.marketSellCancelView.TabIndex = 1;
            // 
            // MarketCancelDetailView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "MarketCancelDetailView";
            this.Size = new Size(800, 640);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
