/*
 * Shows three special rank lists side by side and keeps them filled from the stock quote service.
 * Entering the view redraws each list and requests the ONLY_BI_VOLUME, ONLY_BI_VALUE and
 * ONLY_TICK_COUNT ranks for the current exchange. Each matching response goes into the shared
 * Custom.Data rank cache, and only the list for that rank type is redrawn. Double-clicking an item
 * in any list makes that security current in Custom.Data.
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
    public class L2RTRankView : UserControl
    {
        private SingleBiVolumeRankView singleBiVolumeRankView;
        private SingleBiValueRankView singleBiValueRankView;
        private TradeNumRankView tradeNumRankView;
        private IStockQuote stockQuote = null;
        private TechAnalysisController techAnalysisController = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public L2RTRankView()
        {
            InitializeComponent();

            // These hookups need the child fields that InitializeComponent has just created; all
            // three lists route to the same handler.
            this.singleBiVolumeRankView.ItemDoubleClick += this.OnSecurityChanged;
            this.singleBiValueRankView.ItemDoubleClick += this.OnSecurityChanged;
            this.tradeNumRankView.ItemDoubleClick += this.OnSecurityChanged;
        }

        #region 属性

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            // Filled by the container; OnRequest calls through this field, so it has to be set
            // before any request arrives.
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
            // Applies the width split once at load, since no resize event may follow if the
            // control already has its final size.
            this.OnSizeChanged(e);
        }

        /// <summary>
        /// 当大小变化时候被触发。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Integer division gives each view a third, e.g. 200 at width 601; tradeNumRankView
            // docks Fill, so layout gives it the remaining 201.
            this.singleBiVolumeRankView.Width = this.Width / 3;
            this.singleBiValueRankView.Width = this.Width / 3;
            this.tradeNumRankView.Width = this.Width / 3;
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
                // Passing this view as the data satisfies the equality check in OnRequest, so
                // entering the view redraws and re-requests.
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }

        /// <summary>
        /// 请求数据。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Every subscriber receives this topic; only the view named in the event data
            // responds.
            if (this.Equals(e.Data))
            {
                // Draws the cached ranks first; the fresh replies arrive asynchronously through
                // OnSpecialRankResponse.
                this.singleBiVolumeRankView.Draw();
                this.singleBiValueRankView.Draw();
                this.tradeNumRankView.Draw();
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.ONLY_BI_VOLUME);
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.ONLY_BI_VALUE);
                this.stockQuote.RequestSpecialRank(Custom.Data.SecurityExchange, SpecialRankType.ONLY_TICK_COUNT);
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
                // A response whose exchange differs from the current one is neither cached nor
                // drawn.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange)
                {
                    Custom.Data[e.Data.SecurityExchange].SpecialRank.AddSingleSpecialRank(e.Data);
                    // Rank types not shown here, which also arrive on this shared topic, are
                    // cached above with no redraw.
                    switch (e.Data.RankingType)
                    {
                        case SpecialRankType.ONLY_BI_VOLUME:
                            this.singleBiVolumeRankView.Draw();
                            break;
                        case SpecialRankType.ONLY_BI_VALUE:
                            this.singleBiValueRankView.Draw();
                            break;
                        case SpecialRankType.ONLY_TICK_COUNT:
                            this.tradeNumRankView.Draw();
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
        /// Controls are added in reverse because WinForms docks the last-added one first:
        /// singleBiVolumeRankView sits far left, singleBiValueRankView next, and the Fill view
        /// takes the rest. Changing this order reorders the columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2RTRankView));
            this.singleBiVolumeRankView = new SingleBiVolumeRankView();
            this.singleBiValueRankView = new SingleBiValueRankView();
            this.tradeNumRankView = new TradeNumRankView();
            this.SuspendLayout();
            // 
            // singleBiVolumeRankView
            // 
            this.singleBiVolumeRankView.BackgroundImage = ((Image)(resources.GetObject("singleBiVolumeRankView.BackgroundImage")));
            this.singleBiVolumeRankView.Dock = DockStyle.Left;
            this.singleBiVolumeRankView.Location = new Point(0, 0);
            this.singleBiVolumeRankView.Name = "singleBiVolumeRankView";
            this.singleBiVolumeRankView.Size = new Size(200, 150);
            this.singleBiVolumeRankView.TabIndex = 0;
            // 
            // singleBiValueRankView
            // 
            this.singleBiValueRankView.BackgroundImage = ((Image)(resources.GetObject("singleBiValueRankView.BackgroundImage")));
            this.singleBiValueRankView.Dock = DockStyle.Left;
            this.singleBiValueRankView.Location = new Point(200, 0);
            this.singleBiValueRankView.Name = "singleBiValueRankView";
            this.singleBiValueRankView.Size = new Size(200, 150);
            this.singleBiValueRankView.TabIndex = 1;
            // 
            // tradeNumRankView
            // 
            this.tradeNumRankView.BackgroundImage = ((Image)(resources.GetObject("tradeNumRankView.BackgroundImage")));
            this.tradeNumRankView.Dock = DockStyle.Fill;
            this.tradeNumRankView.Location = new Point(400, 0);
            this.tradeNumRankView.Name = "tradeNumRankView";
            this.tradeNumRankView.Size = new Size(200, 150);
            this.tradeNumRankView.TabIndex = 2;
            // 
            // L2RTRankView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tradeNumRankView);
            this.Controls.Add(this.singleBiValueRankView);
            this.Controls.Add(this.singleBiVolumeRankView);
            this.Name = "L2RTRankView";
            this.Size = new Size(600, 150);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
