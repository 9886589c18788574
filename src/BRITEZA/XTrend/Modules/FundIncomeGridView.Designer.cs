namespace BRITEZA.XTrend.Modules
{
    partial class FundIncomeGridView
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
            if (disposing && components != null)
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
            this.fundShareGridView = new FundShareGridView();
            this.fundGridView = new FundGridView();
            this.SuspendLayout();
            // 
            // fundShareGridView
            // 
            this.fundShareGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundShareGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.fundShareGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundShareGridView.DV = null;
            this.fundShareGridView.Location = new System.Drawing.Point(0, 0);
            this.fundShareGridView.Margin = new System.Windows.Forms.Padding(0);
            this.fundShareGridView.Name = "fundShareGridView";
            this.fundShareGridView.Size = new System.Drawing.Size(700, 330);
            this.fundShareGridView.TabIndex = 0;
            // 
            // fundGridView
            // 
            this.fundGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundGridView.DV = null;
            this.fundGridView.Location = new System.Drawing.Point(0, 0);
            this.fundGridView.Margin = new System.Windows.Forms.Padding(0);
            this.fundGridView.Name = "fundGridView";
            this.fundGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fundGridView.Size = new System.Drawing.Size(700, 330);
            this.fundGridView.TabIndex = 1;
            // 
            // FundIncomeGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fundGridView);
            this.Controls.Add(this.fundShareGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FundIncomeGridView";
            this.Size = new System.Drawing.Size(700, 330);
            this.ResumeLayout(false);

        }

        #endregion

        private FundShareGridView fundShareGridView;
        private FundGridView fundGridView;
    }
}
