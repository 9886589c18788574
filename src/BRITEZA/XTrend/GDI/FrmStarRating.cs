/*
 * Window with a stretched banner image docked at the top and a JWebBrowser filling the rest of the
 * client area; callers show it and pass a URL to Navigate, which hands it to the browser.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 风险评估测评平台
    /// </summary>
    public class FrmStarRating : System.Windows.Forms.Form
    {
        private PictureBox pictureBox1;
        private Controls.JWebBrowser jWebBrowser1;
        private IContainer components = null;
        public FrmStarRating()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.Icon = Custom.GetFormIcon();
        }
        public void Navigate(string url)
        {
            // Works only after the constructor has run InitializeComponent, which is where
            // jWebBrowser1 is created.
            jWebBrowser1.Navigate(url);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::BRITEZA.XTrend.GDI.Properties.Resources.banner;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(820, 85);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // jWebBrowser1
            // 
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.DocumentText = "";
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 85);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(820, 515);
            this.jWebBrowser1.TabIndex = 2;
            // 
            // FrmStarRating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 600);
            this.Controls.Add(this.jWebBrowser1);
            this.Controls.Add(this.pictureBox1);
            this.MinimumSize = new System.Drawing.Size(820, 600);
            this.Name = "FrmStarRating";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Themis风险评估";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
