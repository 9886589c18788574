namespace BRITEZA.XTrend.Modules
{
    partial class EstimateOrderGridView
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
            this.estimateGridView = new EstimateGridView();
            this.estimateShareGridView = new EstimateShareGridView();
            this.SuspendLayout();
            // 
            // estimateGridView
            // 
            this.estimateGridView.BackColor = System.Drawing.SystemColors.Control;
            this.estimateGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.estimateGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimateGridView.DV = null;
            this.estimateGridView.Location = new System.Drawing.Point(0, 0);
            this.estimateGridView.Margin = new System.Windows.Forms.Padding(0);
            this.estimateGridView.Name = "estimateGridView";
            this.estimateGridView.Size = new System.Drawing.Size(700, 300);
            this.estimateGridView.TabIndex = 0;
            // 
            // estimateShareGridView
            // 
            this.estimateShareGridView.BackColor = System.Drawing.SystemColors.Control;
            this.estimateShareGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.estimateShareGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimateShareGridView.DV = null;
            this.estimateShareGridView.Location = new System.Drawing.Point(0, 0);
            this.estimateShareGridView.Margin = new System.Windows.Forms.Padding(0);
            this.estimateShareGridView.Name = "estimateShareGridView";
            this.estimateShareGridView.Size = new System.Drawing.Size(700, 300);
            this.estimateShareGridView.TabIndex = 1;
            // 
            // EstimateOrderGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.estimateShareGridView);
            this.Controls.Add(this.estimateGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EstimateOrderGridView";
            this.Size = new System.Drawing.Size(700, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private EstimateGridView estimateGridView;
        private EstimateShareGridView estimateShareGridView;
    }
}
