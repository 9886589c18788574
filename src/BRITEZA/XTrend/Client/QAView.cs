/*
 * A fixed-size dialog, centred on its parent, that fills itself with a web browser and points it
 * at the address stored in the resources under the key QA.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 客服：在窗口中打开客服页面（Resx 中的 QA 地址）。
    /// </summary>
    public class QAView : FrmDialog
    {
        private JWebBrowser browser = new JWebBrowser();

        public QAView()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(720, 540);
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Navigation waits until OnLoad, after the base handler has run, so the form is fully
            // set up before the page starts loading.
            browser.Navigate(Resx.GetObject<string>("QA"));
        }
    }
}
