namespace BRITEZA.XTrend.Modules
{
    partial class HolderDetection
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
            this.holderStocksDetection = new BRITEZA.XTrend.Modules.HolderStocksDetection();
            this.holderRecordDetection = new BRITEZA.XTrend.Modules.HolderRecordDetection();
            this.latestHolderDetection = new BRITEZA.XTrend.Modules.LatestHolderDetection();
            this.wholeHolderDetection = new BRITEZA.XTrend.Modules.WholeHolderDetection();
            this.SuspendLayout();
            // 
            // holderStocksDetection
            // 
            this.holderStocksDetection.BackColor = System.Drawing.SystemColors.Control;
            this.holderStocksDetection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.holderStocksDetection.Location = new System.Drawing.Point(0, 0);
            this.holderStocksDetection.Name = "holderStocksDetection";
            this.holderStocksDetection.RemotingService = null;
            this.holderStocksDetection.Size = new System.Drawing.Size(802, 502);
            this.holderStocksDetection.TabIndex = 0;
            // 
            // holderRecordDetection
            // 
            this.holderRecordDetection.BackColor = System.Drawing.SystemColors.Control;
            this.holderRecordDetection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.holderRecordDetection.Location = new System.Drawing.Point(0, 0);
            this.holderRecordDetection.Name = "holderRecordDetection";
            this.holderRecordDetection.RemotingService = null;
            this.holderRecordDetection.Size = new System.Drawing.Size(802, 502);
            this.holderRecordDetection.TabIndex = 1;
            // 
            // latestHolderDetection
            // 
            this.latestHolderDetection.BackColor = System.Drawing.SystemColors.Control;
            this.latestHolderDetection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.latestHolderDetection.Location = new System.Drawing.Point(0, 0);
            this.latestHolderDetection.Name = "latestHolderDetection";
            this.latestHolderDetection.RemotingService = null;
            this.latestHolderDetection.Size = new System.Drawing.Size(802, 502);
            this.latestHolderDetection.TabIndex = 2;
            // 
            // wholeHolderDetection
            // 
            this.wholeHolderDetection.BackColor = System.Drawing.SystemColors.Control;
            this.wholeHolderDetection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wholeHolderDetection.Location = new System.Drawing.Point(0, 0);
            this.wholeHolderDetection.Name = "wholeHolderDetection";
            this.wholeHolderDetection.RemotingService = null;
            this.wholeHolderDetection.Size = new System.Drawing.Size(802, 502);
            this.wholeHolderDetection.TabIndex = 3;
            // 
            // HolderDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.wholeHolderDetection);
            this.Controls.Add(this.latestHolderDetection);
            this.Controls.Add(this.holderRecordDetection);
            this.Controls.Add(this.holderStocksDetection);
            this.Name = "HolderDetection";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(802, 502);
            this.ResumeLayout(false);

        }

        #endregion

        private HolderStocksDetection holderStocksDetection;
        private HolderRecordDetection holderRecordDetection;
        private LatestHolderDetection latestHolderDetection;
        private WholeHolderDetection wholeHolderDetection;
    }
}
