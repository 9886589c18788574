/*
 * Hosts a tabbed panel: a toolbar of tab captions above a deck workspace that shows one sub-view
 * at a time, plus an arrow button that collapses the panel to the toolbar's height and restores
 * it. Changing the tab asks the controller to enter the matching view type into the workspace, and
 * a tab change while collapsed also expands the panel. A quote request addressed to this view is
 * forwarded to whichever view the workspace currently shows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// L2AdvView 的摘要说明。
	/// </summary>
	public class L2AdvView : System.Windows.Forms.UserControl
	{
        private BRITEZA.XTrend.GDI.JToolbar tbL2Adv;
        private BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace l2AdvWorkspace;
        private int advtabindex=-1;

        private TechAnalysisController techAnalysisController= null;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its Tag holds the expanded height while the panel is collapsed.
        /// </summary>
        private BRITEZA.XTrend.GDI.ArrowButtonView arrowButton;

		public L2AdvView()
		{
			InitializeComponent();

			//注册交易所、证券代码改变事件
			BRITEZA.XTrend.Common.Custom.Data.SecurityChanged +=    
				new EventHandler<JEventArgs<SecurityData>>( 
				delegate( object sender, JEventArgs<SecurityData> e )
				{
					if(!this.Enabled)
						return;
				}
				);
		}

        public int AdvTabIndex
        {
            get
            {
                return advtabindex;
            }
            set
            {
                advtabindex = value;
            }
        }

        public int TbHeight
        {
            get
            {
                return this.tbL2Adv.Height;
            }
        }

		#region Dependencies

		[CreateNew]
        public TechAnalysisController TechAnalysisController
		{
            set
            {
                this.techAnalysisController = value;
            }
		}
        #endregion

        #region Public Method
        public void Init()
        {
            //对于指数读取即时成交榜数据，对于非指数读取委托明细
            if (BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                // Calls the handler directly, then sets Current to the same index, so the
                // workspace view and the highlighted tab agree.
                this.tbL2Adv_ItemChanged(this.tbL2Adv, new ItemEventArgs(1));
                this.tbL2Adv.Current = 1;
            }
            else
            {
                this.tbL2Adv_ItemChanged(this.tbL2Adv, new ItemEventArgs(0));
                this.tbL2Adv.Current = 0;
            }            
        }
        #endregion

        #region Event Subscriptions

		/// <summary>
		/// 处理股票行情请求的事件
		/// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
		{
            if (this.Equals(e.Data))
            {
                // Forwards the request to the view the workspace currently shows, so the active
                // tab's view is the one that fetches data.
                this.techAnalysisController.RequestStockQuoteData(l2AdvWorkspace.ActiveSmartPart);
            }
		}
        #endregion     

        #region Event Handlers
        //tbl2Adv 工具条子标签改变事件
        private void tbL2Adv_ItemChanged(object sender, ItemEventArgs e)
        {
            // Index 0 enters the delegate-detail view, 1 the real-time rank view, and 2 and 3 the
            // bid and sell rank views. Other indices enter nothing but still reach the expand
            // check.
            switch (e.Index)
            {
                case 0:
                   BRITEZA.XTrend.Common.Custom.WriteConsol(ConsoleColor.Red,"23 begin entry");
                    this.techAnalysisController.Entry(typeof(DelegateDetailView), l2AdvWorkspace);
                    BRITEZA.XTrend.Common.Custom.WriteConsol(ConsoleColor.Red,"23 entry over");
                    break;

                case 1:
                    this.techAnalysisController.Entry(typeof(L2RTRankView), l2AdvWorkspace);
                    break;

                case 2:
                    this.techAnalysisController.Entry(typeof(DelegateBidRankView), l2AdvWorkspace);
                    break;

                case 3:
                    this.techAnalysisController.Entry(typeof(DelegateSellRankView), l2AdvWorkspace);
                    break;

                default:
                    break;
            }
            // Also runs the click logic, so picking a tab while collapsed expands the panel.
            tbL2Adv_ItemClick(sender,e);
        }

        private void tbL2Adv_ItemClick(object sender, ItemEventArgs e)
        {
            // Equal heights mean the panel is collapsed down to the toolbar; only then is the
            // arrow toggled.
            if (this.Height.Equals(this.tbL2Adv.Height))
            {
                this.arrowButton.ChangeStatus();
            }
        }

        private void arrowButton_StatusChanged( object sender, EventArgs e )
        {
            if(this.Height.Equals(this.tbL2Adv.Height))
            {
                // Restores the height saved in Tag at the last collapse. The cast needs Tag to
                // hold an int, so the panel must have been collapsed here first.
                this.Height= (int)this.arrowButton.Tag;
            }
            else
            {
                // For example, a 150-high panel with a 16-high toolbar stores 150 in Tag and
                // shrinks to 16; the next toggle sets it back to 150.
                this.arrowButton.Tag= this.Height;
                this.Height= this.tbL2Adv.Height;
            }
        }

        public void ChangeStatus()
        {
            this.arrowButton.ChangeStatus();
        }
        public void ChangeStatusBottom()
        {
            this.arrowButton.ChangeStatusBottom();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// The arrow button is anchored top-right at x 584 on a 600-wide control, so it sits over
		/// the right end of the 16-high toolbar.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AdvView));
            this.tbL2Adv = new BRITEZA.XTrend.GDI.JToolbar();
            this.l2AdvWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.arrowButton = new BRITEZA.XTrend.GDI.ArrowButtonView();
            this.SuspendLayout();
            // 
            // tbL2Adv
            // 
            this.tbL2Adv.Alignment = BRITEZA.XTrend.GDI.Orientation.Top;
            this.tbL2Adv.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.tbL2Adv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbL2Adv.BackgroundImage")));
            this.tbL2Adv.Current = 0;
            this.tbL2Adv.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbL2Adv.Items = new string[] {
                        "委托明细",
                        "即时成交榜",
                        "主力做多力度"};
            this.tbL2Adv.Location = new System.Drawing.Point(0, 0);
            this.tbL2Adv.Name = "tbL2Adv";
            this.tbL2Adv.Size = new System.Drawing.Size(600, 16);
            this.tbL2Adv.TabIndex = 8;
            this.tbL2Adv.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbL2Adv_ItemChanged);
            this.tbL2Adv.ItemClick += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbL2Adv_ItemClick);
            // 
            // l2AdvWorkspace
            // 
            this.l2AdvWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l2AdvWorkspace.Location = new System.Drawing.Point(0, 16);
            this.l2AdvWorkspace.Name = "l2AdvWorkspace";
            this.l2AdvWorkspace.Size = new System.Drawing.Size(600, 134);
            this.l2AdvWorkspace.TabIndex = 9;
            // 
            // arrowButton
            // 
            this.arrowButton.Alignment = BRITEZA.XTrend.GDI.Orientation.Top;
            this.arrowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.arrowButton.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.arrowButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("arrowButton.BackgroundImage")));
            this.arrowButton.Location = new System.Drawing.Point(584, 0);
            this.arrowButton.Name = "arrowButton";
            this.arrowButton.Size = new System.Drawing.Size(16, 16);
            this.arrowButton.TabIndex = 10;
            this.arrowButton.StatusChanged += new System.EventHandler(this.arrowButton_StatusChanged);
            // 
            // L2AdvView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.arrowButton);
            this.Controls.Add(this.l2AdvWorkspace);
            this.Controls.Add(this.tbL2Adv);
            this.Name = "L2AdvView";
            this.Size = new System.Drawing.Size(600, 150);
            this.ResumeLayout(false);
        }
        #endregion
		#endregion
    }
}
