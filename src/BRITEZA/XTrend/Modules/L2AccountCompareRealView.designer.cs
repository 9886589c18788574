namespace BRITEZA.XTrend.Modules
{
    partial class L2AccountCompareRealView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AccountCompareRealView));
            this.lblHint = new System.Windows.Forms.Label();
            this.totalMoneyFlowRealView = new BRITEZA.XTrend.GDI.TotalMoneyFlowRealView();
            this.categoryMoneyFlowRealView = new BRITEZA.XTrend.GDI.CategoryMoneyFlowRealView();
            this.categoryTradeRealView = new BRITEZA.XTrend.GDI.CategoryTradeRealView();
            this.SuspendLayout();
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
            this.lblHint.Text = "最新数据";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHint.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHint_Paint);
            // 
            // totalMoneyFlowRealView
            // 
            this.totalMoneyFlowRealView.BackColor = System.Drawing.Color.FromArgb(((int)(236)), ((int)(233)), ((int)(216)));
            this.totalMoneyFlowRealView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalMoneyFlowRealView.BackgroundImage")));
            this.totalMoneyFlowRealView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalMoneyFlowRealView.Location = new System.Drawing.Point(0, 547);
            this.totalMoneyFlowRealView.Name = "totalMoneyFlowRealView";
            this.totalMoneyFlowRealView.Size = new System.Drawing.Size(150, 241);
            this.totalMoneyFlowRealView.TabIndex = 0;
            // 
            // categoryMoneyFlowRealView
            // 
            this.categoryMoneyFlowRealView.BackColor = System.Drawing.Color.FromArgb(((int)(236)), ((int)(233)), ((int)(216)));
            this.categoryMoneyFlowRealView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryMoneyFlowRealView.BackgroundImage")));
            this.categoryMoneyFlowRealView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryMoneyFlowRealView.Location = new System.Drawing.Point(0, 285);
            this.categoryMoneyFlowRealView.Name = "categoryMoneyFlowRealView";
            this.categoryMoneyFlowRealView.Size = new System.Drawing.Size(150, 262);
            this.categoryMoneyFlowRealView.TabIndex = 0;
            // 
            // categoryTradeRealView
            // 
            this.categoryTradeRealView.BackColor = System.Drawing.Color.FromArgb(((int)(236)), ((int)(233)), ((int)(216)));
            this.categoryTradeRealView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryTradeRealView.BackgroundImage")));
            this.categoryTradeRealView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryTradeRealView.Location = new System.Drawing.Point(0, 23);
            this.categoryTradeRealView.Name = "categoryTradeRealView";
            this.categoryTradeRealView.Size = new System.Drawing.Size(150, 262);
            this.categoryTradeRealView.TabIndex = 0;
            // 
            // L2AccountCompareRealView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalMoneyFlowRealView);
            this.Controls.Add(this.categoryMoneyFlowRealView);
            this.Controls.Add(this.categoryTradeRealView);
            this.Controls.Add(this.lblHint);
            this.DoubleBuffered = true;
            this.Name = "L2AccountCompareRealView";
            this.Size = new System.Drawing.Size(150, 788);
            this.ResumeLayout(false);

        }

        #endregion

        BRITEZA.XTrend.GDI.CategoryTradeRealView categoryTradeRealView;
        BRITEZA.XTrend.GDI.CategoryMoneyFlowRealView categoryMoneyFlowRealView;
        BRITEZA.XTrend.GDI.TotalMoneyFlowRealView totalMoneyFlowRealView;
        System.Windows.Forms.Label lblHint;
    }
}
