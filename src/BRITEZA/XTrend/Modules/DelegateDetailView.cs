/*
 * Shows a security's buy-side and sale-side detail panes side by side and keeps them filled from
 * the quote service. An entry event routes into OnRequest, which redraws both panes and asks the
 * service for the current security's detail. The reply arrives on OnDelegateDetailResponse, which
 * stores it in the shared Custom.Data list and redraws again. The quote service and controller
 * arrive through setter injection, so OnRequest depends on StockQuoteService having been set
 * before it runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
	[SmartPart]
    public class DelegateDetailView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Buy pane, docked Fill, so it takes whatever width the sale pane leaves.
        /// </summary>
        private DBuyDetailView dBuyDetailView;
        private DSaleDetailView dSaleDetailView;

		/// <summary>
		/// Set only through StockQuoteService and used by OnRequest to ask for detail.
		/// </summary>
		private IStockQuote stockQuote= null;
        private TechAnalysisController techAnalysisController= null;

		private System.ComponentModel.IContainer components = null;

		public DelegateDetailView()
		{
			InitializeComponent();
		}

        #region Dependencies
        /// <summary>
		/// 证券行情接口
		/// </summary>
		[ServiceDependency]
		public IStockQuote StockQuoteService
		{
			set
			{
				this.stockQuote = value;
			}
		}

		/// <summary>
		/// 技术分析控制器
		/// </summary>
		[CreateNew]
        public TechAnalysisController TechAnalysisController
		{
            set
            {
                this.techAnalysisController = value;
            }
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			//触发该事件，是为了在视图载入时，调整其中子控件的大小和相对位置
			OnSizeChanged(e);
		}
        
		//视图重绘大小时，调整不同控件的大小
		protected override void OnSizeChanged(EventArgs e)
		{
            base.OnSizeChanged (e);
            // Integer halves: a width of 201 gives each pane 100. Because the buy pane is docked
            // Fill, its docked layout decides its final width.
            this.dBuyDetailView.Width = this.Width / 2;
            this.dSaleDetailView.Width = this.Width / 2;            
		}

        #region Event Subscriptions
     
        /// <summary>
        /// 初始化视图时执行视图中的控件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
            }
        }

        /// <summary>
        /// 处理视图被点击时的事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // Passing this as the data makes the equality test in OnRequest pass, so this view
                // issues its own request.
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }

		/// <summary>
		/// 处理股票行情请求的事件
		/// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
		{
            BRITEZA.XTrend.Common.Custom.WriteConsol(ConsoleColor.Red,"23 Request ");
			// The request topic is shared, and the data names the target view; this view acts only
			// when it is the one named.
			if(this.Equals(e.Data))
			{             
                // Panes are redrawn before the reply arrives, from whatever the shared list
                // already holds.
                this.dBuyDetailView.Draw();
                this.dSaleDetailView.Draw();
				//调用服务端的方法，请求委托明细
				stockQuote.RequestDelegateDetail( Custom.Data.SecurityExchange, Custom.Data.SecurityID );
            }
		}

		/// <summary>
		/// 处理委托明细服务端响应的事件
		/// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_RESPONSE")]
        public void OnDelegateDetailResponse(object sender, ResponseEventArgs<DelegateDetail> e)
		{            
			if(!this.Enabled)
				return;
			if(e.Usable)
			{   
				// Drops replies for a security that is no longer selected, so a late reply cannot
				// draw over the current one.
				if( Custom.Data.SecurityExchange == e.Data.SecurityExchange && 
					Custom.Data.SecurityID == e.Data.SecurityID )
				{                    
					//将委托明细数据添加到委托明细列表中。
					Custom.Data[e.Data.SecurityExchange].DelegateDetailList.Add(new DelegateDetail[1]{e.Data});
                    this.dBuyDetailView.Draw();
                    this.dSaleDetailView.Draw();
				}
			}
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
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelegateDetailView));
            this.dBuyDetailView = new BRITEZA.XTrend.GDI.DBuyDetailView();
            this.dSaleDetailView = new BRITEZA.XTrend.GDI.DSaleDetailView();
            this.SuspendLayout();
            // 
            // dBuyDetailView
            // 
            this.dBuyDetailView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dBuyDetailView.BackgroundImage")));
            this.dBuyDetailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dBuyDetailView.Location = new System.Drawing.Point(0, 0);
            this.dBuyDetailView.Name = "dBuyDetailView";
            this.dBuyDetailView.Size = new System.Drawing.Size(97, 150);
            this.dBuyDetailView.TabIndex = 0;
            // 
            // dSaleDetailView
            // 
            this.dSaleDetailView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dSaleDetailView.BackgroundImage")));
            this.dSaleDetailView.Dock = System.Windows.Forms.DockStyle.Right;
            this.dSaleDetailView.Location = new System.Drawing.Point(97, 0);
            this.dSaleDetailView.Name = "dSaleDetailView";
            this.dSaleDetailView.Size = new System.Drawing.Size(103, 150);
            this.dSaleDetailView.TabIndex = 1;
            // 
            // DelegateDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dBuyDetailView);
            this.Controls.Add(this.dSaleDetailView);
            this.Name = "DelegateDetailView";
            this.Size = new System.Drawing.Size(200, 150);
            this.ResumeLayout(false);
        }
        #endregion
		#endregion
    }
}
