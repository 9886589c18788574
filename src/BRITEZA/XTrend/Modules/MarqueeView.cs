/*
 * A one-line strip that shows the Marquee resource rendered through the marquee XSLT template.
 * Start loads it and Stop clears the browser. Any link that would open a new window is shown in a
 * modal WebView dialog instead.
 */
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.WinForms;
using System.Runtime.CompilerServices;
using static BRITEZA.XTrend.Common.Config;
using BRITEZA.XTrend.Core;

namespace BRITEZA.XTrend.Modules
{
    public partial class MarqueeView : UserControl
    {
        public MarqueeView()
        {
            InitializeComponent();
        }

        public void Start()
        {
            this.xmlBrowser.Navigate(Resx.GetObject<string>("Marquee"), TemplateConfig.GetXSLTUrl("marquee"));
        }

        public void Stop()
        {
            this.xmlBrowser.Clear();
        }

        private void xmlBrowser_BeforeNewWindow(object sender, WebBrowserExtendedNavigatingEventArgs e)
        {
            // Cancelling suppresses the browser's own window; ShowDialog then blocks until the
            // user closes the WebView.
            e.Cancel = true;
            WebView web = new WebView();
            web.OnEntryWebView(null, new JEventArgs<string>(e.Url));
            web.ShowDialog();
        }
    }
}
