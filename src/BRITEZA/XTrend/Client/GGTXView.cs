/*
 * An 800×600 dialog holding a docked JWebBrowser; GoIE navigates it to the given address. The
 * AppController setter only stores the injected controller.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 网页窗口：AppController 按需在其中打开一个网址（OnShowIE、OnShowGGXX）。
    /// </summary>
    public class GGTXView : FrmDialog
    {
        private JWebBrowser browser = new JWebBrowser();
        private AppController appController = null;

        public GGTXView()
        {
            this.ClientSize = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        public AppController AppController
        {
            set { appController = value; }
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
