/*
 * Hosts the detail panel for one security: a banner chart, a main toolbar that picks trade or
 * entrust details, an entrust sub-toolbar, and child views stacked in one fill area. Security
 * changes, the EntryView event and toolbar clicks all lead to tbDetail_ItemChanged. It disables
 * every view, then enables and brings to front only those of the chosen tab. ChangeTopTabView
 * decides whether the entrust tab exists for the current security. The injected controller must be
 * set before InitView adds the child views to its work item and before quote requests are served.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.Collections;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("明细")]
    public class DetailCombine : UserControl
    {
        /// <summary>
        /// Last chosen entrust sub-tab, kept so returning to 委托明细 reopens it; starts at 0.
        /// </summary>
        int CurTbEntrustIndex = 0;
        /// <summary>
        /// Stays null until the property below is set; OnInitView and OnRequest use it without a
        /// null check.
        /// </summary>
        TechAnalysisController techAnalysisController = null;
        /// <summary>
        /// Write-only, so this setter is the only way the controller field gets filled.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }
        public DetailCombine()
        {
            InitializeComponent();
            tbEnstrust.Visible = false;
            // Enabled starts true, so this change raises tbEnstrust_EnabledChanged, which disables
            // both entrust views before anything is shown.
            tbEnstrust.Enabled = false;
            tbDetail.Items = new string[] { "成交明细", "委托明细" };
            tbEnstrust.Items = new string[] { "价格明细", "时间明细" };

            Custom.Data.SecurityChanged += (sender, e) =>
               {
                   // A disabled panel ignores security changes; OnEntryView brings it up to date
                   // when it is shown.
                   if (!Enabled)
                       return;
                   // Redraws the banner before the tab list is rebuilt, so the header matches the
                   // new security even if the views are reset.
                   securityBannerChart.Draw();
                   // Index securities have no price detail, so the right pane is hidden.
                   splitContainer.Panel2Collapsed = Custom.Data.SED.CurrentStaticInfo.IsIndex;
                   // This can rebuild the tab list and, for other securities, switch the views
                   // back to trade details.
                   ChangeTopTabView();
               };
            securityBannerChart.KeyDown += (sender, e) =>{
                switch (e.KeyCode)
                {
                    // Page Up and Page Down step to the previous or next security.
                    case Keys.Prior: Custom.Data.Next(-1); break;
                    // Other keys are ignored.
                    case Keys.Next: Custom.Data.Next(1); break;
                    default: break;
                }
            };
        }

        /// <summary>
        /// 切换上方选项卡样式  成交明细 委托明细
        /// </summary>
        private void ChangeTopTabView()
        {
            // The second tab exists only when SecurityExchange is 2 and the security is not an
            // index; any other security forces the panel back to trade details.
            if (Custom.Data.SecurityExchange != Const.ExchangeOfSZA || Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                // Views are switched to trade details before the second tab is removed, so no
                // entrust view stays enabled or on top.
                tbDetail.Current = 0; // 默认选择为成交明细
                // Called directly rather than relying on the Current setter, so the views switch
                // whether or not the toolbar raises ItemChanged for it.
                tbDetail_ItemChanged(null, new ItemEventArgs(0));

                // The list is replaced only when it still has two entries, so paging through many
                // such securities does not refresh the toolbar each time.
                if (tbDetail.Items.Length >= 2)
                {
                    tbDetail.Items = new string[] { "成交明细" }; // 更改显示
                    // Refresh repaints the toolbar with the shortened list.
                    tbDetail.Refresh();
                }
            }
            else
            {
                // Restores the second tab only if it had been removed earlier.
                if (tbDetail.Items.Length == 1)
                {
                    tbDetail.Items = new string[] { "成交明细", "委托明细" }; // 更改显示
                    tbDetail.Refresh();
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // EntryView and InitView are broadcast, so the target check stops other panels' events
            // from resetting this one.
            if (!e.Data.Affect(this))
                return;
            BackColor = Custom.Style.BackColor;
            // 其他初始化也放这个函数里面
            techAnalysisController.WorkItem.Items.Add(transactionCombine);   //成交明细表
            techAnalysisController.WorkItem.Items.Add(priceDetailCombine);   // 价格明细表

            techAnalysisController.WorkItem.Items.Add(marketCancelDetailView);   // 市价撤单明细

        }
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (!e.Data.Affect(this))
                return;
            // Runs before the tab is re-applied; if the entrust tab is removed, Current is already
            // reset to 0.
            ChangeTopTabView();
            securityBannerChart.Draw();
            // Re-applies the current tab so its views load data for the current security.
            tbDetail_ItemChanged(tbDetail, new ItemEventArgs(tbDetail.Current));
            
        }


        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Only requests aimed at this panel instance are served, and only for the views of the
            // current tab.
            if (e.Data != null && this.Equals(e.Data))
            {
                // Any other Current value, such as the designer's initial -1, requests nothing.
                switch (tbDetail.Current)
                {
                    case (int)EnumTbDetail.成交明细:
                        // Both trade views are requested because both are visible side by side
                        // under this tab.
                        techAnalysisController.RequestStockQuoteData(transactionCombine);
                        techAnalysisController.RequestStockQuoteData(priceDetailCombine);
                        break;
                    case (int)EnumTbDetail.委托明细:
                        techAnalysisController.RequestStockQuoteData(marketEntrustDetailView);
                        techAnalysisController.RequestStockQuoteData(marketPriceEntrustDetailView);
                        break;
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            // A disabled panel leaves e.Data as it is, so a hidden panel never blocks real-time
            // drawing.
            if (Enabled)
            {
                // Only ever sets false while this panel is enabled, so a refusal from another
                // subscriber is never overwritten.
                e.Data = false;
            }
        }

        private void tbDetail_ItemChanged(object sender, ItemEventArgs e)
        {
            // Everything is disabled first so that only the selected tab's views end up enabled;
            // disabling tbEnstrust also disables both entrust views.
            tbEnstrust.Visible = false;//隐藏委托明细
            tbEnstrust.Enabled = false;
            transactionCombine.Enabled = false;
            priceDetailCombine.Enabled = false;
            marketCancelDetailView.Enabled = false;//市价撤单
            switch (e.Index)
            {
                case (int)EnumTbDetail.成交明细:
                    // Recomputed here as well as on security change, because switching back from
                    // another tab must restore the pane state.
                    splitContainer.Panel2Collapsed = Custom.Data.SED.CurrentStaticInfo.IsIndex; // 成交明细  显示两个页面
                    // The split container and the entrust views all fill the same area, so the one
                    // brought to front is the one seen.
                    splitContainer.BringToFront();
                    transactionCombine.Enabled = true;
                    priceDetailCombine.Enabled = true;
                    // Each child's OnEntryView is called directly with a Target built from that
                    // child's type name, so it loads data now instead of waiting for a broadcast.
                    transactionCombine.OnEntryView(null, new JEventArgs<Target>(new Target(typeof(TransactionCombine).FullName)));
                    priceDetailCombine.OnEntryView(null, new JEventArgs<Target>(new Target(typeof(PriceDetailCombine).FullName)));
                    break;
                case (int)EnumTbDetail.委托明细:
                    // Enabling the toolbar also enables both entrust views through
                    // tbEnstrust_EnabledChanged; ShowEntrustView then disables both and enables
                    // just the chosen one.
                    tbEnstrust.Visible = true;
                    tbEnstrust.Enabled = true;
                    // Reopens the sub-tab chosen last time rather than the first one.
                    ShowEntrustView(CurTbEntrustIndex);
                    break;
                case (int)EnumTbDetail.撤单明细:
                    // This view sits in Panel1 with transactionCombine, so bringing it to front
                    // covers the trade table.
                    marketCancelDetailView.BringToFront();
                    marketCancelDetailView.Enabled = true;
                    marketCancelDetailView.OnEntryView(null, new JEventArgs<Target>(new Target(typeof(MarketCancelDetailView).FullName)));
                    break;
                default:
                    break;
            }
        }

        private void tbEnstrust_ItemChanged(object sender, ItemEventArgs e)
        {
            // Stored before showing, so a later return to the entrust tab reopens this view.
            CurTbEntrustIndex = e.Index;
            ShowEntrustView(e.Index);
        }

        /// <summary>
        /// 切换委托明细
        /// </summary>
        /// <param name="tabindex">tabindex=0 市价委托明细,tabindex=1 直接委托明细</param>
        private void ShowEntrustView(int tabindex)
        {
            // Both are cleared first, so exactly one ends up enabled; an unknown index leaves both
            // disabled.
            marketEntrustDetailView.Enabled = false;
            marketPriceEntrustDetailView.Enabled = false;
            switch (tabindex)
            {
                case (int)EnumTbEntrust.市价委托明细: //市价委托明细
                    // Both entrust views and the split container fill the same area, so the view
                    // brought to front hides the others.
                    marketPriceEntrustDetailView.BringToFront();
                    marketPriceEntrustDetailView.Enabled = true;
                    marketPriceEntrustDetailView.OnEntryView(null, new JEventArgs<Target>(new Target(typeof(MaketPriceEntrustDetailView).FullName)));
                    break;
                case (int)EnumTbEntrust.直接委托明细: //直接委托明细
                    marketEntrustDetailView.BringToFront();
                    marketEntrustDetailView.Enabled = true;
                    marketEntrustDetailView.OnEntryView(null, new JEventArgs<Target>(new Target(typeof(MaketEntrustDetailView).FullName)));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps both entrust views' Enabled in step with the toolbar.
        /// </summary>
        private void tbEnstrust_EnabledChanged(object sender, EventArgs e)
        {
            // Mirrors the toolbar's state onto both views, so disabling the toolbar always shuts
            // both views down together.
            marketPriceEntrustDetailView.Enabled = tbEnstrust.Enabled;
            marketEntrustDetailView.Enabled = tbEnstrust.Enabled;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Top-docked controls are added last, so they dock first from the
        /// top: banner 28 px at y 0, tbDetail 16 px at 28, panel1 4 px at 44, tbEnstrust 19 px at
        /// 48. The Fill views therefore start at 67 and get 640 - 67 = 573 px of height.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DetailCombine));
            this.splitContainer = new SplitContainer();
            this.transactionCombine = new TransactionCombine();
            this.marketCancelDetailView = new MarketCancelDetailView();
            this.priceDetailCombine = new PriceDetailCombine();
            this.panel1 = new Panel();
            this.marketEntrustDetailView = new MaketEntrustDetailView();
            this.marketPriceEntrustDetailView = new MaketPriceEntrustDetailView();
            this.tbEnstrust = new JToolbar();
            this.tbDetail = new JToolbar();
            this.securityBannerChart = new SecurityBannerChart();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 67);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.transactionCombine);
            this.splitContainer.Panel1.Controls.Add(this.marketCancelDetailView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.priceDetailCombine);
            this.splitContainer.Size = new Size(800, 573);
            this.splitContainer.SplitterDistance = 398;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 9;
            // 
            // transactionCombine
            // 
            this.transactionCombine.BackColor = Color.FromArgb(236, 233, 216);
            this.transactionCombine.Dock = DockStyle.Fill;
            this.transactionCombine.Location = new Point(0, 0);
            this.transactionCombine.Name = "transactionCombine";
            this.transactionCombine.Size = new Size(398, 573);
            this.transactionCombine.TabIndex = 0;
            // 
            // marketCancelDetailView
            // 
            this.marketCancelDetailView.Dock = DockStyle.Fill;
            this.marketCancelDetailView.Location = new Point(0, 0);
            this.marketCancelDetailView.Name = "marketCancelDetailView";
            this.marketCancelDetailView.Size = new Size(398, 573);
            this.marketCancelDetailView.TabIndex = 11;
            // 
            // priceDetailCombine
            // 
            this.priceDetailCombine.BackColor = Color.FromArgb(236, 233, 216);
            this.priceDetailCombine.Dock = DockStyle.Fill;
            this.priceDetailCombine.Location = new Point(0, 0);
            this.priceDetailCombine.Name = "priceDetailCombine";
            this.priceDetailCombine.Size = new Size(401, 573);
            this.priceDetailCombine.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 4);
            this.panel1.TabIndex = 13;
            // 
            // marketEntrustDetailView
            // 
            this.marketEntrustDetailView.Dock = DockStyle.Fill;
            this.marketEntrustDetailView.Location = new Point(0, 67);
            this.marketEntrustDetailView.Name = "marketEntrustDetailView";
            this.marketEntrustDetailView.Size = new Size(800, 573);
            this.marketEntrustDetailView.TabIndex = 11;
            // 
            // marketPriceEntrustDetailView
            // 
            this.marketPriceEntrustDetailView.Dock = DockStyle.Fill;
            this.marketPriceEntrustDetailView.Location = new Point(0, 67);
            this.marketPriceEntrustDetailView.Name = "marketPriceEntrustDetailView";
            this.marketPriceEntrustDetailView.Size = new Size(800, 573);
            this.marketPriceEntrustDetailView.TabIndex = 11;
            // 
            // tbEnstrust
            // 
            this.tbEnstrust.Alignment = default(BRITEZA.XTrend.GDI.Orientation);
            this.tbEnstrust.BackColor = Color.FromArgb(236, 233, 216);
            this.tbEnstrust.BackgroundImage = ((Image)(resources.GetObject("tbEnstrust.BackgroundImage")));
            this.tbEnstrust.ButtonFont = new Font("黑体", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbEnstrust.Current = -1;
            this.tbEnstrust.Dock = DockStyle.Top;
            this.tbEnstrust.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.tbEnstrust.IsDefalutFont = false;
            this.tbEnstrust.Items = new string[0];
            this.tbEnstrust.Location = new Point(0, 48);
            this.tbEnstrust.Name = "tbEnstrust";
            this.tbEnstrust.Size = new Size(800, 19);
            this.tbEnstrust.TabIndex = 0;
            this.tbEnstrust.Visible = false;
            this.tbEnstrust.ItemChanged += new EventHandler<ItemEventArgs>(this.tbEnstrust_ItemChanged);
            this.tbEnstrust.EnabledChanged += new EventHandler(this.tbEnstrust_EnabledChanged);
            // 
            // tbDetail
            // 
            this.tbDetail.Alignment = default(BRITEZA.XTrend.GDI.Orientation);
            this.tbDetail.BackColor = Color.FromArgb(236, 233, 216);
            this.tbDetail.BackgroundImage = ((Image)(resources.GetObject("tbDetail.BackgroundImage")));
            this.tbDetail.ButtonFont = null;
            this.tbDetail.Current = -1;
            this.tbDetail.Dock = DockStyle.Top;
            this.tbDetail.IsDefalutFont = true;
            this.tbDetail.Items = new string[0];
            this.tbDetail.Location = new Point(0, 28);
            this.tbDetail.Name = "tbDetail";
            this.tbDetail.Size = new Size(800, 16);
            this.tbDetail.TabIndex = 10;
            this.tbDetail.ItemChanged += new EventHandler<ItemEventArgs>(this.tbDetail_ItemChanged);
            // 
            // securityBannerChart
            // 
            this.securityBannerChart.BackColor = Color.FromArgb(236, 233, 216);
            this.securityBannerChart.BackgroundImage = ((Image)(resources.GetObject("securityBannerChart.BackgroundImage")));
            this.securityBannerChart.Dock = DockStyle.Top;
            this.securityBannerChart.Location = new Point(0, 0);
            this.securityBannerChart.Name = "securityBannerChart";
            this.securityBannerChart.Size = new Size(800, 28);
            this.securityBannerChart.TabIndex = 8;
            // 
            // DetailCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.marketEntrustDetailView);
            this.Controls.Add(this.marketPriceEntrustDetailView);
            this.Controls.Add(this.tbEnstrust);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbDetail);
            this.Controls.Add(this.securityBannerChart);
            this.Name = "DetailCombine";
            this.Size = new Size(800, 640);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SecurityBannerChart securityBannerChart;
        private SplitContainer splitContainer;
        /// <summary>
        /// Its Current index drives tbDetail_ItemChanged and decides which views OnRequest serves.
        /// </summary>
        private JToolbar tbDetail;
        private MarketCancelDetailView marketCancelDetailView;
        private MaketEntrustDetailView marketEntrustDetailView;
        private MaketPriceEntrustDetailView marketPriceEntrustDetailView;
        private TransactionCombine transactionCombine;
        private PriceDetailCombine priceDetailCombine;
        /// <summary>
        /// Shown and enabled only while the entrust tab is chosen; its Enabled state is copied to
        /// both entrust views.
        /// </summary>
        private JToolbar tbEnstrust;
        /// <summary>
        /// A 4-pixel black strip between the two toolbars.
        /// </summary>
        private Panel panel1;
    }
}
