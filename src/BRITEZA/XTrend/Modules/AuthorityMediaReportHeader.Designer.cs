namespace BRITEZA.XTrend.Modules
{
    partial class AuthorityMediaReportHeader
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorityMediaReportHeader));
            this.pnlDesp = new System.Windows.Forms.Panel();
            this.pnlNews = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlDesp
            // 
            this.pnlDesp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDesp.BackgroundImage")));
            this.pnlDesp.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDesp.Location = new System.Drawing.Point(461, 0);
            this.pnlDesp.Name = "pnlDesp";
            this.pnlDesp.Size = new System.Drawing.Size(341, 76);
            this.pnlDesp.TabIndex = 0;
            // 
            // pnlNews
            // 
            this.pnlNews.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNews.Location = new System.Drawing.Point(0, 0);
            this.pnlNews.Name = "pnlNews";
            this.pnlNews.Size = new System.Drawing.Size(460, 76);
            this.pnlNews.TabIndex = 1;
            // 
            // AuthorityMediaReportHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlNews);
            this.Controls.Add(this.pnlDesp);
            this.Name = "AuthorityMediaReportHeader";
            this.Size = new System.Drawing.Size(802, 76);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlDesp;
        private System.Windows.Forms.Panel pnlNews;
    }
}
