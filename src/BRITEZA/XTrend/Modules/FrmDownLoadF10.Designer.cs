namespace BRITEZA.XTrend.Modules
{
    partial class FrmDownLoadF10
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
            this.SuspendLayout();
            // 
            // FrmDownLoadF10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 86);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 120);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 120);
            this.Name = "FrmDownLoadF10";
            this.Text = "下载个股资料";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownLoadF10_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
