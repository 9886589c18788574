/*
 * Hosts four level-2 statistics views in one dialog and keeps the shown view, the requested view
 * and the market in step. Once the InitView event targets this dialog, the views join the
 * controller's work item and the current tab is requested. A tab change raises the matching view
 * and requests again, while a market click sets MarketID on every view before requesting. All
 * three paths end in OnRequest, which maps tbL2Total.Current to the one view whose data is
 * fetched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Dialog hosting four level-2 statistics views stacked in one area. The toolbar tab picks
    /// which view is shown and requested, and the radio buttons set the market for all four.
    /// </summary>
    public class L2TotalView : FrmDialog
    {
        private JToolbar tbL2Total;
        private HighRatePromptView highRatePromptView;
        private LargeOrderView largeOrderView;
        private MarketActiveShareView marketActiveShareView;
        private IndustryRankView industryRankView;
        private RadioButton rbtSH;
        private RadioButton rbtSZ;

        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            // techAnalysisController stays null until this setter runs, and OnInitView and
            // OnRequest dereference it, so the setter must run before either handler.
            set { this.techAnalysisController = value; }
        }

        private TechAnalysisController techAnalysisController = null;

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }

        private IStockQuote stockQuote = null;

        public L2TotalView()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces the icon assigned there.
            this.Icon = Custom.GetFormIcon();
            rbtSH.Visible = true;
            rbtSZ.Visible = true;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // The four views are added to the controller's work item before the first request
                // below is sent for the current tab.
                this.techAnalysisController.WorkItem.Items.Add(this.industryRankView);
                this.techAnalysisController.WorkItem.Items.Add(this.marketActiveShareView);
                this.techAnalysisController.WorkItem.Items.Add(this.largeOrderView);
                this.techAnalysisController.WorkItem.Items.Add(this.highRatePromptView);

                // A direct call, so only this dialog's handler runs, and passing the dialog as the
                // data satisfies its own check.
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<Object> e)
        {
            // The request topic is shared with the child views, which each filter on their own
            // instance. This handler acts only when the dialog itself is the event data.
            if (this.Equals(e.Data))
            {
                // Indexes follow the order of tbL2Total.Items and must match the switch in
                // tbL2Total_ItemChanged.
                switch (tbL2Total.Current)
                {
                    // Current starts at 0, so the first request from OnInitView is for
                    // industryRankView; an index outside 0 to 3 matches no case and sends nothing.
                    case 0:
                        this.techAnalysisController.RequestStockQuoteData(industryRankView);
                        break;
                    case 1:
                        this.techAnalysisController.RequestStockQuoteData(marketActiveShareView);
                        break;
                    case 2:
                        this.techAnalysisController.RequestStockQuoteData(largeOrderView);
                        break;
                    case 3:
                        this.techAnalysisController.RequestStockQuoteData(highRatePromptView);
                        break;
                }
            }
        }

        private void tbL2Total_ItemChanged(object sender, ItemEventArgs e)
        {
            // All four views are docked Fill over the same area, so z-order alone decides which
            // one is visible.
            switch (e.Index)
            {
                case 0:
                    this.industryRankView.BringToFront();
                    break;
                case 1:
                    this.marketActiveShareView.BringToFront();
                    break;
                case 2:
                    this.largeOrderView.BringToFront();
                    break;
                case 3:
                    this.highRatePromptView.BringToFront();
                    break;
                // An unknown index leaves the z-order unchanged, and the request below then
                // matches no case either.
                default:
                    break;
            }
            // Requests again so the view just raised gets data; picking index 2, for example,
            // raises largeOrderView and requests it.
            this.OnRequest(null, new JEventArgs<Object>(this));
        }

        private void rbtSH_CheckedChanged(object sender, EventArgs e)
        { }

        private void rbtSZ_CheckedChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Handled on Click rather than CheckedChanged, so clicking the already checked button
        /// still sends a fresh request. Market 1 is also the default in the views, matching rbtSH
        /// starting checked.
        /// </summary>
        private void rbtSH_Click(object sender, EventArgs e)
        {
            // Every view gets the new market before the request, so the request for the current
            // tab uses it, and views not shown already hold it when their tab is chosen.
            this.industryRankView.MarketID = Const.ExchangeOfSHA;
            this.marketActiveShareView.MarketID = Const.ExchangeOfSHA;
            this.largeOrderView.MarketID = Const.ExchangeOfSHA;
            this.highRatePromptView.MarketID = Const.ExchangeOfSHA;
            this.industryRankView.CurrentIndustryCode = string.Empty;
            this.OnRequest(null, new JEventArgs<Object>(this));
        }

        private void rbtSZ_Click(object sender, EventArgs e)
        {
            // Same order as rbtSH_Click: markets first, request last.
            this.industryRankView.MarketID = Const.ExchangeOfSZA;
            this.marketActiveShareView.MarketID = Const.ExchangeOfSZA;
            this.largeOrderView.MarketID = Const.ExchangeOfSZA;
            this.highRatePromptView.MarketID = Const.ExchangeOfSZA;
            this.OnRequest(null, new JEventArgs<Object>(this));
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not on the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Controls.Add sets the z-order. The first-added control is frontmost, and
        /// docking is laid out from the last-added control. So tbL2Total docks Top before the Fill
        /// views take the remaining area. industryRankView, the first view added, shows above the
        /// others, which matches Current = 0. The radio buttons, added first, sit above the toolbar
        /// strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2TotalView));
            this.tbL2Total = new BRITEZA.XTrend.GDI.JToolbar();
            this.highRatePromptView = new HighRatePromptView();
            this.largeOrderView = new LargeOrderView();
            this.marketActiveShareView = new MarketActiveShareView();
            this.industryRankView = new IndustryRankView();
            this.rbtSH = new System.Windows.Forms.RadioButton();
            this.rbtSZ = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // tbL2Total
            // 
            this.tbL2Total.Alignment = BRITEZA.XTrend.GDI.Orientation.Horizontal;
            this.tbL2Total.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.tbL2Total.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbL2Total.BackgroundImage")));
            this.tbL2Total.ButtonFont = null;
            this.tbL2Total.Current = 0;
            this.tbL2Total.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbL2Total.IsDefalutFont = true;
            this.tbL2Total.Items = new string[] {
        "活跃行业",
        "活跃个股",
        "大单提示",
        "换手率提示"};
            this.tbL2Total.Location = new System.Drawing.Point(0, 0);
            this.tbL2Total.Name = "tbL2Total";
            this.tbL2Total.Size = new System.Drawing.Size(594, 16);
            this.tbL2Total.TabIndex = 9;
            this.tbL2Total.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbL2Total_ItemChanged);
            // 
            // highRatePromptView
            // 
            this.highRatePromptView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.highRatePromptView.Location = new System.Drawing.Point(0, 16);
            this.highRatePromptView.Name = "highRatePromptView";
            this.highRatePromptView.Size = new System.Drawing.Size(594, 200);
            this.highRatePromptView.TabIndex = 10;
            // 
            // largeOrderView
            // 
            this.largeOrderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.largeOrderView.Location = new System.Drawing.Point(0, 16);
            this.largeOrderView.Name = "largeOrderView";
            this.largeOrderView.Size = new System.Drawing.Size(594, 200);
            this.largeOrderView.TabIndex = 11;
            // 
            // marketActiveShareView
            // 
            this.marketActiveShareView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketActiveShareView.Location = new System.Drawing.Point(0, 16);
            this.marketActiveShareView.Name = "marketActiveShareView";
            this.marketActiveShareView.Size = new System.Drawing.Size(594, 200);
            this.marketActiveShareView.TabIndex = 12;
            // 
            // industryRankView
            // 
            this.industryRankView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.industryRankView.Location = new System.Drawing.Point(0, 16);
            this.industryRankView.Name = "industryRankView";
            this.industryRankView.Size = new System.Drawing.Size(594, 200);
            this.industryRankView.TabIndex = 13;
            // 
            // rbtSH
            // 
            this.rbtSH.AutoSize = true;
            this.rbtSH.BackColor = System.Drawing.SystemColors.ControlText;
            this.rbtSH.Checked = true;
            this.rbtSH.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rbtSH.Location = new System.Drawing.Point(452, -2);
            this.rbtSH.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbtSH.Name = "rbtSH";
            this.rbtSH.Size = new System.Drawing.Size(47, 16);
            this.rbtSH.TabIndex = 14;
            this.rbtSH.TabStop = true;
            this.rbtSH.Text = "上海";
            this.rbtSH.UseVisualStyleBackColor = false;
            this.rbtSH.Click += new System.EventHandler(this.rbtSH_Click);
            // 
            // rbtSZ
            // 
            this.rbtSZ.AutoSize = true;
            this.rbtSZ.BackColor = System.Drawing.SystemColors.ControlText;
            this.rbtSZ.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rbtSZ.Location = new System.Drawing.Point(505, -2);
            this.rbtSZ.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.rbtSZ.Name = "rbtSZ";
            this.rbtSZ.Size = new System.Drawing.Size(47, 16);
            this.rbtSZ.TabIndex = 15;
            this.rbtSZ.TabStop = true;
            this.rbtSZ.Text = "深圳";
            this.rbtSZ.UseVisualStyleBackColor = false;
            this.rbtSZ.Click += new System.EventHandler(this.rbtSZ_Click);
            // 
            // L2TotalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 216);
            this.Controls.Add(this.rbtSZ);
            this.Controls.Add(this.rbtSH);
            this.Controls.Add(this.industryRankView);
            this.Controls.Add(this.marketActiveShareView);
            this.Controls.Add(this.largeOrderView);
            this.Controls.Add(this.highRatePromptView);
            this.Controls.Add(this.tbL2Total);
            this.Icon = BRITEZA.XTrend.Modules.Properties.Resources.SHico;
            this.Name = "L2TotalView";
            this.Text = "Level-2数据统计";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
