using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 指数（行业）与个股两张表叠在一起：MarketGridViewInstance 列指数或行业，
    /// MarketShareGridViewwInstance 列个股（带品种导航条）。两张表都铺满，放到前面的一张可见。
    /// </summary>
    public class MarketGridView : UserControl
    {
        private ProfitGridView marketGridView;
        private MarketShareGridView marketShareGridView;

        public MarketGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True 显示指数（行业）表，false 显示个股表
        /// </summary>
        public void BringToFrontControl(bool flag)
        {
            // Both grids fill the same area, so z-order alone decides which one is seen.
            if (flag)
            {
                this.marketGridView.BringToFront();
            }
            else
            {
                this.marketShareGridView.BringToFront();
            }
        }

        /// <summary>
        /// 指数（行业）表
        /// </summary>
        public ProfitGridView MarketGridViewInstance
        {
            get { return marketGridView; }
        }

        /// <summary>
        /// 个股表
        /// </summary>
        public MarketShareGridView MarketShareGridViewwInstance
        {
            get { return marketShareGridView; }
        }

        private void InitializeComponent()
        {
            this.marketGridView = new ProfitGridView();
            this.marketShareGridView = new MarketShareGridView();
            this.SuspendLayout();
            // 
            // marketGridView
            // 
            this.marketGridView.BackColor = System.Drawing.SystemColors.Control;
            this.marketGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketGridView.Location = new System.Drawing.Point(0, 0);
            this.marketGridView.Margin = new System.Windows.Forms.Padding(0);
            this.marketGridView.Name = "marketGridView";
            this.marketGridView.Size = new System.Drawing.Size(700, 300);
            this.marketGridView.TabIndex = 0;
            // 
            // marketShareGridView
            // 
            this.marketShareGridView.BackColor = System.Drawing.SystemColors.Control;
            this.marketShareGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketShareGridView.Location = new System.Drawing.Point(0, 0);
            this.marketShareGridView.Margin = new System.Windows.Forms.Padding(0);
            this.marketShareGridView.Name = "marketShareGridView";
            this.marketShareGridView.Size = new System.Drawing.Size(700, 300);
            this.marketShareGridView.TabIndex = 1;
            // 
            // MarketGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.marketShareGridView);
            this.Controls.Add(this.marketGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MarketGridView";
            this.Size = new System.Drawing.Size(700, 300);
            this.ResumeLayout(false);
        }
    }
}
