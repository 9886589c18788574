/*
 * Shows a web page in a dialog centred on screen, with a JWebBrowser filling the client area.
 * Callers load a page with GoIE and switch scrollbars with SetScrollBar, and may replace the title
 * the constructor sets.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 融资融券（命令 RZRQ）与发布平台的网页窗口：窗口的样式与标题由打开它的一方设置。
    /// </summary>
    public class RZRQView : FrmDialog
    {
        private JWebBrowser browser = new JWebBrowser();

        public RZRQView()
        {
            this.Text = "融资融券";
            this.ClientSize = new Size(1026, 534);
            this.StartPosition = FormStartPosition.CenterScreen;
            // Fill docking keeps the browser sized to the dialog's client area as the dialog is
            // resized.
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        /// <summary>
        /// 网页是否带滚动条
        /// </summary>
        public void SetScrollBar(bool value)
        {
            browser.ScrollBarsEnabled = value;
        }

        /// <summary>
        /// 打开网页
        /// </summary>
        public void GoIE(string url)
        {
            browser.Navigate(url);
        }
    }
}
