namespace BRITEZA.XTrend.Modules
{
    partial class TopViewBranchCombine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopViewBranchCombine));
            this.totalFundsFlowChart = new BRITEZA.XTrend.GDI.TotalFundsFlowChart();
            this.categoryHolderChart = new BRITEZA.XTrend.GDI.CategoryHolderChart();
            this.topTenChart = new BRITEZA.XTrend.GDI.TopTenChart();
            this.SuspendLayout();
            // 
            // totalFundsFlowChart
            // 
            this.totalFundsFlowChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.totalFundsFlowChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalFundsFlowChart.BackgroundImage")));
            this.totalFundsFlowChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalFundsFlowChart.Location = new System.Drawing.Point(0, 0);
            this.totalFundsFlowChart.Name = "totalFundsFlowChart";
            this.totalFundsFlowChart.Size = new System.Drawing.Size(240, 217);
            this.totalFundsFlowChart.TabIndex = 3;
            // 
            // categoryHolderChart
            // 
            this.categoryHolderChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.categoryHolderChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryHolderChart.BackgroundImage")));
            this.categoryHolderChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryHolderChart.Location = new System.Drawing.Point(0, 217);
            this.categoryHolderChart.Name = "categoryHolderChart";
            this.categoryHolderChart.Size = new System.Drawing.Size(240, 211);
            this.categoryHolderChart.TabIndex = 4;
            // 
            // topTenChart
            // 
            this.topTenChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.topTenChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topTenChart.BackgroundImage")));
            this.topTenChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.topTenChart.Location = new System.Drawing.Point(0, 428);
            this.topTenChart.Name = "topTenChart";
            this.topTenChart.Size = new System.Drawing.Size(240, 213);
            this.topTenChart.TabIndex = 5;
            // 
            // TopViewBranchCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalFundsFlowChart);
            this.Controls.Add(this.categoryHolderChart);
            this.Controls.Add(this.topTenChart);
            this.Name = "TopViewBranchCombine";
            this.Size = new System.Drawing.Size(240, 641);
            this.ResumeLayout(false);
        }

        private BRITEZA.XTrend.GDI.TotalFundsFlowChart totalFundsFlowChart;
        private BRITEZA.XTrend.GDI.CategoryHolderChart categoryHolderChart;
        private BRITEZA.XTrend.GDI.TopTenChart topTenChart;
    }
}
