using BRITEZA.XTrend.GDI;
namespace BRITEZA.XTrend.Modules
{
    partial class TopViewIndexZoneCombine
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 板块资金动向
        /// </summary>
        private CategoryAccountElementsChart categoryAccountChart;

        /// <summary>
        /// 行业资金流向
        /// </summary>
        private CategoryFundsFlowChart categoryFundsFlowChart;

        /// <summary>
        /// 资金流量
        /// </summary>
        private BoardFundListChart boardFundListChart;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopViewIndexZoneCombine));
            this.categoryFundsFlowChart = new BRITEZA.XTrend.GDI.CategoryFundsFlowChart();
            this.categoryAccountChart = new BRITEZA.XTrend.GDI.CategoryAccountElementsChart();
            this.boardFundListChart = new BRITEZA.XTrend.GDI.BoardFundListChart();
            this.SuspendLayout();
            // 
            // categoryFundsFlowChart
            // 
            this.categoryFundsFlowChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryFundsFlowChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryFundsFlowChart.BackgroundImage")));
            this.categoryFundsFlowChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryFundsFlowChart.Location = new System.Drawing.Point(0, 432);
            this.categoryFundsFlowChart.Name = "categoryFundsFlowChart";
            this.categoryFundsFlowChart.Size = new System.Drawing.Size(240, 209);
            this.categoryFundsFlowChart.TabIndex = 2;
            // 
            // categoryAccountChart
            // 
            this.categoryAccountChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryAccountChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryAccountChart.BackgroundImage")));
            this.categoryAccountChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryAccountChart.Location = new System.Drawing.Point(0, 225);
            this.categoryAccountChart.Name = "categoryAccountChart";
            this.categoryAccountChart.Size = new System.Drawing.Size(240, 207);
            this.categoryAccountChart.TabIndex = 0;
            // 
            // boardFundListChart
            // 
            this.boardFundListChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.boardFundListChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardFundListChart.BackgroundImage")));
            this.boardFundListChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boardFundListChart.Location = new System.Drawing.Point(0, 0);
            this.boardFundListChart.Name = "boardFundListChart";
            this.boardFundListChart.Size = new System.Drawing.Size(240, 225);
            this.boardFundListChart.TabIndex = 3;
            // 
            // TopViewIndexZoneCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.boardFundListChart);
            this.Controls.Add(this.categoryAccountChart);
            this.Controls.Add(this.categoryFundsFlowChart);
            this.Name = "TopViewIndexZoneCombine";
            this.Size = new System.Drawing.Size(240, 641);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
