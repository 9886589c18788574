/*
 * Shows an RSS feed in the upper browser, through an XSLT template when one is named. When that
 * page finishes loading, it opens the first item's link in the lower browser. Loading starts when
 * the EntryView topic targets this control and URL is set. The feed address is built from the RSS
 * resource host plus URL. Links the upper browser would open in a new window go to the lower
 * browser instead, and the top pane is reset to half height whenever the split container resizes.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public partial class DHQNewsCombine : UserControl
    {
        private ViewController viewController;
        private string url;
        private string xsl;

        public DHQNewsCombine()
        {
            InitializeComponent();
            // Each progress event clears the lower browser and reports progress. At completion the
            // feed link is read through Utility.ExecuteAsync, with a follow-up step that navigates
            // the lower browser and an error step that shows the message.
            this.jxmlBrowser1.ProgressChanged += delegate(object sender, WebBrowserProgressChangedEventArgs e)
            {
                this.jWebBrowser1.Clear();
                this.viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取信息");
                if (e.CurrentProgress == e.MaximumProgress)
                {
                    string mURL = string.Empty;
                    Utility.ExecuteAsync(
                        () =>
                        {
                            mURL = Utility.GetRssFirstItemLink(this.GetUrl());
                        },
                        () =>
                        {
                            // If no link was returned, the lower browser stays cleared.
                            if (!string.IsNullOrEmpty(mURL))
                            {
                                this.jWebBrowser1.Navigate(mURL);
                            }
                        }
                        , ex => MessageBox.Show(ex.Message)
                        , this.jWebBrowser1);
                }
            };
            this.jxmlBrowser1.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                this.jWebBrowser1.Navigate(e.Url);
                // Cancelling drops the separate window, so the link opens only in the lower pane.
                e.Cancel = true;
            };
        }

        /// <summary>
        /// Write-only, filled through CreateNew injection; the progress handler reports to it.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        [TargetParameter("URL")]
        public string URL
        {
            get { return this.url; }
            // Null is stored as empty, so GetUrl can call TrimStart once a value has been set.
            set { this.url = value == null ? string.Empty : value; }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return this.xsl; }
            set { this.xsl = value == null ? string.Empty : value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Targets meant for other views are ignored, and nothing loads until URL has a value.
            if(e.Data.Affect(this) && !string.IsNullOrEmpty(this.url))
            {
                if (!string.IsNullOrEmpty(this.xsl))
                {
                    this.jxmlBrowser1.Navigate(this.GetUrl(), TemplateConfig.GetXSLTUrl(this.xsl));
                }
                else
                {
                    this.jxmlBrowser1.Navigate(this.GetUrl());
                }
            }
        }

        private string GetUrl()
        {
            return string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
        }

        private void jSplitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Integer division: a height of 589 gives a top pane of 294.
            this.jSplitContainer1.Panel1.Height = this.jSplitContainer1.Height / 2;
        }

    }
}
