/*
 * Stacks three minute-chart views of money flow and trade volume under a bordered caption and
 * keeps them in step with the current security. Responses carrying mined minute data for the
 * security selected in Custom.Data are merged into the shared Custom.Data.SED.MinuteMinedDataList
 * cache, and then all three views redraw. Minute-line cursor changes are assigned to each view
 * before it redraws. On every resize each of the three views is given a third of the control's
 * height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// 帐号L2界面操作-分时区间分析
	/// </summary>
	public class L2AccountCompareMinuteView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// 分价成交量图
        /// </summary>
        private BRITEZA.XTrend.GDI.CategoryTradeMinuteView categoryTradeMinuteView;
        /// <summary>
        /// 分价成交额图(后台取得)
        /// </summary>
        private BRITEZA.XTrend.GDI.CategoryMoneyFlowMinuteView categoryMoneyFlowMinuteView;
        /// <summary>
        /// 统计图(前台统计)
        /// </summary>
        private BRITEZA.XTrend.GDI.TotalMoneyFlowMinuteView totalMoneyFlowMinuteView;
        /// <summary>
        /// 分价图提示标签
        /// </summary>
        private System.Windows.Forms.Label lblHint;

        /// <summary>
	    /// 证券市场
	    /// </summary>
	    private byte securtyExchange = 0;
	    /// <summary>
	    /// 代码
	    /// </summary>
	    private string securityID = string.Empty;

        /// <summary>
        /// 图像数据
        /// </summary>
	    private IStockQuote stockQuote = null;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public L2AccountCompareMinuteView()
		{
			InitializeComponent();
		}

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        //请求数据
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        { }

        //尺寸改变，三图平分高度
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Integer division truncates, so a height of 747 gives each view 249 pixels and a
            // height of 100 gives 33.
            totalMoneyFlowMinuteView.Height = Height / 3;
            categoryMoneyFlowMinuteView.Height = Height / 3;
            categoryTradeMinuteView.Height = Height / 3;
        }

        //第三方指标
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_03_RESPONSE")]
        public void OnQuickWin_03_Response(object sender, ResponseEventArgs<MinuteMinedData> e)
        {
            // Responses are ignored while the control is disabled or hidden, or when the response
            // is flagged as not usable.
            if (!Enabled || !Visible) return;
            if (!e.Usable) return;

            // Only a response for the security currently selected in Custom.Data is merged and
            // drawn; responses for other securities are dropped.
            if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
            {
                MinuteMinedData qwMinineData = Custom.Data.SED.MinuteMinedDataList[e.Data.SecurityExchange, e.Data.SecurityID];
                // A null or empty item list leaves the cache untouched but still falls through to
                // the redraw below. When the cached entry already belongs to the current security,
                // the new items are appended to it and it is stored again; otherwise the response
                // itself becomes the cached entry.
                if (e.Data.Items != null && e.Data.Items.Count > 0)
                {
                    //当前显示对比行情
                    if (qwMinineData.SecurityExchange == Custom.Data.SecurityExchange && qwMinineData.SecurityID == Custom.Data.SecurityID)
                    {
                        qwMinineData.AddDataItem(e.Data);
                        Custom.Data.SED.MinuteMinedDataList.Add(new MinuteMinedData[] { qwMinineData });
                    }
                    else
                        Custom.Data.SED.MinuteMinedDataList.Add(new MinuteMinedData[] { e.Data });
                }

                // All three views redraw here, even when the response brought no items.
                categoryMoneyFlowMinuteView.Draw();
                categoryTradeMinuteView.Draw();
                totalMoneyFlowMinuteView.Draw();
            }
        }

        //拖曳横线改变
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/MinuteLineXYStatusChanged")]
        public void MinuteLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            // Any exception thrown while assigning the cursor state or drawing is caught and
            // ignored, so the handler returns normally.
            try
            {
                if (!Enabled || !Visible)
                    return;
                // The XYStatus from the event is assigned to each view before that view redraws.
                categoryTradeMinuteView.XYStatus = e.Data;
				categoryTradeMinuteView.Draw();

                totalMoneyFlowMinuteView.XYStatus = e.Data;
                totalMoneyFlowMinuteView.Draw();

                categoryMoneyFlowMinuteView.XyStatus = e.Data;
                categoryMoneyFlowMinuteView.Draw();
            }
            catch{ } 
        }

        /// <summary>
        /// Draws a solid border around the caption in the style's fore colour each time the label
        /// paints.
        /// </summary>
        protected void lblHint_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //画边框
            ControlPaint.DrawBorder(e.Graphics, lblHint.ClientRectangle, Custom.Style.ForeColor, ButtonBorderStyle.Solid);
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AccountCompareMinuteView));
            BRITEZA.XTrend.GDI.XYStatus xyStatus1 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus2 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus3 = new BRITEZA.XTrend.GDI.XYStatus();
            this.categoryTradeMinuteView = new BRITEZA.XTrend.GDI.CategoryTradeMinuteView();
            this.categoryMoneyFlowMinuteView = new BRITEZA.XTrend.GDI.CategoryMoneyFlowMinuteView();
            this.totalMoneyFlowMinuteView = new BRITEZA.XTrend.GDI.TotalMoneyFlowMinuteView();
            this.lblHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // categoryTradeMinuteView
            // 
            this.categoryTradeMinuteView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryTradeMinuteView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryTradeMinuteView.BackgroundImage")));
            this.categoryTradeMinuteView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryTradeMinuteView.Location = new System.Drawing.Point(0, 23);
            this.categoryTradeMinuteView.Margin = new System.Windows.Forms.Padding(0);
            this.categoryTradeMinuteView.Name = "categoryTradeMinuteView";
            this.categoryTradeMinuteView.Size = new System.Drawing.Size(150, 262);
            this.categoryTradeMinuteView.TabIndex = 3;
            xyStatus1.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus1.Amount = 20;
            xyStatus1.Count = 0;
            xyStatus1.Current = -1;
            xyStatus1.End = -1;
            xyStatus1.Vernier = false;
            xyStatus1.X = 0F;
            xyStatus1.Y = 0F;
            xyStatus1.Zone = -1;
            xyStatus1.ZoneBegin = 0;
            xyStatus1.ZoneEnd = 0;
            this.categoryTradeMinuteView.XYStatus = xyStatus1;
            // 
            // categoryMoneyFlowMinuteView
            // 
            this.categoryMoneyFlowMinuteView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryMoneyFlowMinuteView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryMoneyFlowMinuteView.BackgroundImage")));
            this.categoryMoneyFlowMinuteView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryMoneyFlowMinuteView.Location = new System.Drawing.Point(0, 285);
            this.categoryMoneyFlowMinuteView.Margin = new System.Windows.Forms.Padding(0);
            this.categoryMoneyFlowMinuteView.Name = "categoryMoneyFlowMinuteView";
            this.categoryMoneyFlowMinuteView.Size = new System.Drawing.Size(150, 262);
            this.categoryMoneyFlowMinuteView.TabIndex = 2;
            xyStatus2.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus2.Amount = 20;
            xyStatus2.Count = 0;
            xyStatus2.Current = -1;
            xyStatus2.End = -1;
            xyStatus2.Vernier = false;
            xyStatus2.X = 0F;
            xyStatus2.Y = 0F;
            xyStatus2.Zone = -1;
            xyStatus2.ZoneBegin = 0;
            xyStatus2.ZoneEnd = 0;
            this.categoryMoneyFlowMinuteView.XyStatus = xyStatus2;
            // 
            // totalMoneyFlowMinuteView
            // 
            this.totalMoneyFlowMinuteView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.totalMoneyFlowMinuteView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalMoneyFlowMinuteView.BackgroundImage")));
            this.totalMoneyFlowMinuteView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalMoneyFlowMinuteView.Location = new System.Drawing.Point(0, 547);
            this.totalMoneyFlowMinuteView.Margin = new System.Windows.Forms.Padding(0);
            this.totalMoneyFlowMinuteView.Name = "totalMoneyFlowMinuteView";
            this.totalMoneyFlowMinuteView.Size = new System.Drawing.Size(150, 200);
            this.totalMoneyFlowMinuteView.TabIndex = 1;
            xyStatus3.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus3.Amount = 20;
            xyStatus3.Count = 0;
            xyStatus3.Current = -1;
            xyStatus3.End = -1;
            xyStatus3.Vernier = false;
            xyStatus3.X = 0F;
            xyStatus3.Y = 0F;
            xyStatus3.Zone = -1;
            xyStatus3.ZoneBegin = 0;
            xyStatus3.ZoneEnd = 0;
            this.totalMoneyFlowMinuteView.XYStatus = xyStatus3;
            // 
            // lblHint
            // 
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHint.ForeColor = System.Drawing.Color.Yellow;
            this.lblHint.Location = new System.Drawing.Point(0, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(150, 23);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "区间统计";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHint.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHint_Paint);
            // 
            // L2AccountCompareMinuteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalMoneyFlowMinuteView);
            this.Controls.Add(this.categoryMoneyFlowMinuteView);
            this.Controls.Add(this.categoryTradeMinuteView);
            this.Controls.Add(this.lblHint);
            this.DoubleBuffered = true;
            this.Name = "L2AccountCompareMinuteView";
            this.Size = new System.Drawing.Size(150, 747);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
