namespace BRITEZA.XTrend.Modules
{
    partial class TopViewZoneCombine
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopViewZoneCombine));
            this.pnlTV = new System.Windows.Forms.Panel();
            this.categoryFundsFlowChart = new BRITEZA.XTrend.GDI.CategoryFundsFlowChart();
            this.categoryIntervalElementsChart = new BRITEZA.XTrend.GDI.CategoryIntervalElementsChart();
            this.categoryAccountChart = new BRITEZA.XTrend.GDI.CategoryAccountElementsChart();
            this.tbTV = new BRITEZA.XTrend.GDI.JToolbar();
            this.topViewChipChart = new BRITEZA.XTrend.GDI.TopViewChipChart();
            this.pnlTV.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTV
            // 
            this.pnlTV.Controls.Add(this.categoryAccountChart);
            this.pnlTV.Controls.Add(this.categoryIntervalElementsChart);
            this.pnlTV.Controls.Add(this.categoryFundsFlowChart);
            this.pnlTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTV.Location = new System.Drawing.Point(0, 0);
            this.pnlTV.Name = "pnlTV";
            this.pnlTV.Size = new System.Drawing.Size(240, 625);
            this.pnlTV.TabIndex = 12;
            // 
            // categoryFundsFlowChart
            // 
            this.categoryFundsFlowChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.categoryFundsFlowChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryFundsFlowChart.BackgroundImage")));
            this.categoryFundsFlowChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryFundsFlowChart.Location = new System.Drawing.Point(0, 422);
            this.categoryFundsFlowChart.Name = "categoryFundsFlowChart";
            this.categoryFundsFlowChart.Size = new System.Drawing.Size(240, 203);
            this.categoryFundsFlowChart.TabIndex = 2;
            // 
            // categoryIntervalElementsChart
            // 
            this.categoryIntervalElementsChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.categoryIntervalElementsChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryIntervalElementsChart.BackgroundImage")));
            this.categoryIntervalElementsChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryIntervalElementsChart.Location = new System.Drawing.Point(0, 220);
            this.categoryIntervalElementsChart.Name = "categoryIntervalElementsChart";
            this.categoryIntervalElementsChart.Size = new System.Drawing.Size(240, 202);
            this.categoryIntervalElementsChart.TabIndex = 1;
            // 
            // categoryAccountChart
            // 
            this.categoryAccountChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.categoryAccountChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryAccountChart.BackgroundImage")));
            this.categoryAccountChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryAccountChart.Location = new System.Drawing.Point(0, 0);
            this.categoryAccountChart.Name = "categoryAccountChart";
            this.categoryAccountChart.Size = new System.Drawing.Size(240, 220);
            this.categoryAccountChart.TabIndex = 0;
            // 
            // tbTV
            // 
            this.tbTV.Alignment = BRITEZA.XTrend.GDI.Orientation.Horizontal;
            this.tbTV.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.tbTV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTV.BackgroundImage")));
            this.tbTV.Current = 0;
            this.tbTV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbTV.Items = new string[] {
        "区",
        "筹"};
            this.tbTV.Location = new System.Drawing.Point(0, 625);
            this.tbTV.Name = "tbTV";
            this.tbTV.Size = new System.Drawing.Size(240, 16);
            this.tbTV.TabIndex = 7;
            this.tbTV.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbTV_ItemChanged);
            // 
            // topViewChipChart
            // 
            this.topViewChipChart.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.topViewChipChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topViewChipChart.BackgroundImage")));
            this.topViewChipChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topViewChipChart.Location = new System.Drawing.Point(0, 0);
            this.topViewChipChart.Name = "topViewChipChart";
            this.topViewChipChart.Size = new System.Drawing.Size(240, 625);
            this.topViewChipChart.TabIndex = 13;
            // 
            // TopViewZoneCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTV);
            this.Controls.Add(this.topViewChipChart);
            this.Controls.Add(this.tbTV);
            this.Name = "TopViewZoneCombine";
            this.Size = new System.Drawing.Size(240, 641);
            this.pnlTV.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private BRITEZA.XTrend.GDI.JToolbar tbTV;
        private System.Windows.Forms.Panel pnlTV;
        private BRITEZA.XTrend.GDI.CategoryAccountElementsChart categoryAccountChart;
        private BRITEZA.XTrend.GDI.TopViewChipChart topViewChipChart;
        private BRITEZA.XTrend.GDI.CategoryIntervalElementsChart categoryIntervalElementsChart;
        private BRITEZA.XTrend.GDI.CategoryFundsFlowChart categoryFundsFlowChart;
    }
}
