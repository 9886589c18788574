using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 首页下的产品页（advGGTX、advGMT、advStockPool 等）：在主窗口中显示网站（Resx 中的 Site 地址）上该产品的网页。
    /// </summary>
    public class advPage : UserControl
    {
        private JWebBrowser browser = new JWebBrowser();
        private AppController appController = null;
        private string page;

        /// <param name="page">网站上该产品页的路径；为 null 时由 GOIE/GoUrl 打开</param>
        protected advPage(string page)
        {
            this.page = page;
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        public AppController AppController
        {
            set { appController = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The Site resource plus the relative path, e.g. Site followed by "adv/cwfx.html";
            // Site must end where the path can follow.
            if (page != null) Navigate(Resx.GetObject<string>("Site") + page);
        }

        protected void Navigate(string url)
        {
            // Each call replaces the page shown.
            browser.Navigate(url);
        }
    }
}
