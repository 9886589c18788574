/*
 * Shows three sell-side special rank lists side by side and keeps them filled from the stock quote
 * service. Entering the view redraws each list and requests the three rank types for the current
 * exchange. Each response is stored in the shared Custom.Data rank cache, and only the list for
 * its rank type is redrawn. Double-clicking an item in any list makes that security current in
 * Custom.Data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public class DelegateSellRankView : UserControl
    {
        private DSellRankView dSellRankView;
        private DCancelSellRankView dCancelSellRankView;
        private SingleCancelSellRankView singleCancelSellRankView;
        private IStockQuote stockQuote = null;
        private TechAnalysisController techAnalysisController = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public DelegateSellRankView()
        {
            InitializeComponent();

            // Subscribing must come after InitializeComponent, because the child fields are null
            // until it creates them; all three lists share one handler.
            this.dSellRankView.ItemDoubleClick += this.OnSecurityChanged;
            this.dCancelSellRankView.ItemDoubleClick += this.OnSecurityChanged;
            this.singleCancelSellRankView.ItemDoubleClick += this.OnSecurityChanged;
        }

        #region 属性

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            // Set-only and filled by the container; OnRequest calls through this field, so it must
            // be set before the first request arrives.
            set { this.stockQuote = value; }
        }

        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { this.techAnalysisController = value; }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs the width split once at load, because the control may already have its final
            // size and then no resize event would follow.
            this.OnSizeChanged(e);
        }

        /// <summary>
        /// 当大小变化时候被触发。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Integer division: at width 601 each view is given 200, but the last view docks Fill,
            // so layout stretches it over the remaining 201.
            this.dSellRankView.Width = this.Width / 3;
            this.dCancelSellRankView.Width = this.Width / 3;
            this.singleCancelSellRankView.Width = this.Width / 3;
        }

        /// <summary>
        /// 证券改变。
        /// </summary>
        private void OnSecurityChanged(object sender, SecurityIDEventArgs e)
        {
            Custom.Data.SetCurrent(e.SecurityExchange, e.SecurityID);
        }

        /// <summary>
        /// 初始化界面。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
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
                // Passing this view as the event data makes the equality check in OnRequest pass,
                // so entering the view redraws and re-requests.
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }

        /// <summary>
        /// 请求数据。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // The request topic reaches every subscribed view; only the view named in the event
            // data acts on it.
            if (this.Equals(e.Data))
            {
                // Redraws from whatever is already cached before asking for fresh data; the
                // replies come back later through OnSpecialRankResponse.
                this.dSellRankView.Draw();
                this.dCancelSellRankView.Draw();
                this.singleCancelSellRankView.Draw();
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.MACRO_DELEGATE_SELL);
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.MACRO_CANCEL_DELEGATE_SELL);
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.ONLY_CANCEL_DELEGATE_SELL);
            }
        }

        /// <summary>
        /// 特殊排名数据返回。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/SPECIAL_RANK_RESPONSE")]
        public void OnSpecialRankResponse(object sender, ResponseEventArgs<SingleSpecialRank> e)
        {
            if (!this.Enabled) return;

            if (e.Usable)
            {
                // Responses for an exchange that is no longer current are neither stored nor
                // drawn.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange)
                {
                    Custom.Data[e.Data.SecurityExchange].SpecialRank.AddSingleSpecialRank(e.Data);
                    // The response topic is shared, so rank types this view does not show are
                    // still stored above but trigger no redraw here.
                    switch (e.Data.RankingType)
                    {
                        case SpecialRankType.MACRO_DELEGATE_SELL:
                            this.dSellRankView.Draw();
                            break;
                        case SpecialRankType.MACRO_CANCEL_DELEGATE_SELL:
                            this.dCancelSellRankView.Draw();
                            break;
                        case SpecialRankType.ONLY_CANCEL_DELEGATE_SELL:
                            this.singleCancelSellRankView.Draw();
                            break;
                    }
                }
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
        /// The views are added in reverse order because WinForms docks the last-added control
        /// first: dSellRankView ends up far left, dCancelSellRankView next to it, and the Fill view
        /// takes the rest. Changing this order reorders the columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelegateSellRankView));
            this.dSellRankView = new DSellRankView();
            this.dCancelSellRankView = new DCancelSellRankView();
            this.singleCancelSellRankView = new SingleCancelSellRankView();
            this.SuspendLayout();
            // 
            // dSellRankView
            // 
            this.dSellRankView.BackgroundImage = ((Image)(resources.GetObject("dSellRankView.BackgroundImage")));
            this.dSellRankView.Dock = DockStyle.Left;
            this.dSellRankView.Location = new Point(0, 0);
            this.dSellRankView.Name = "dSellRankView";
            this.dSellRankView.Size = new Size(200, 150);
            this.dSellRankView.TabIndex = 0;
            // 
            // dCancelSellRankView
            // 
            this.dCancelSellRankView.BackgroundImage = ((Image)(resources.GetObject("dCancelSellRankView.BackgroundImage")));
            this.dCancelSellRankView.Dock = DockStyle.Left;
            this.dCancelSellRankView.Location = new Point(200, 0);
            this.dCancelSellRankView.Name = "dCancelSellRankView";
            this.dCancelSellRankView.Size = new Size(200, 150);
            this.dCancelSellRankView.TabIndex = 1;
            // 
            // singleCancelSellRankView
            // 
            this.singleCancelSellRankView.BackgroundImage = ((Image)(resources.GetObject("singleCancelSellRankView.BackgroundImage")));
            this.singleCancelSellRankView.Dock = DockStyle.Fill;
            this.singleCancelSellRankView.Location = new Point(400, 0);
            this.singleCancelSellRankView.Name = "singleCancelSellRankView";
            this.singleCancelSellRankView.Size = new Size(200, 150);
            this.singleCancelSellRankView.TabIndex = 2;
            // 
            // DelegateSellRankView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.singleCancelSellRankView);
            this.Controls.Add(this.dCancelSellRankView);
            this.Controls.Add(this.dSellRankView);
            this.Name = "DelegateSellRankView";
            this.Size = new Size(600, 150);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
