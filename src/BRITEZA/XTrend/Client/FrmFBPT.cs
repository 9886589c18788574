/*
 * Dialog filled by a web browser that opens the publishing-platform page when loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 发布平台资讯（命令 SWBNEWS）：在窗口中打开网站（Resx 中的 Site 地址）的发布平台页面。
    /// </summary>
    public class FrmFBPT : FrmDialog
    {
        private JWebBrowser browser = new JWebBrowser();

        public FrmFBPT()
        {
            this.Text = "发布平台";
            this.ClientSize = new Size(800, 560);
            this.StartPosition = FormStartPosition.CenterScreen;
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The URL is the Site resource with "fbpt/" appended directly, so Site must end with
            // its own slash.
            browser.Navigate(Resx.GetObject<string>("Site") + "fbpt/");
        }
    }
}
