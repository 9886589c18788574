/*
 * Shows XML, such as a feed, as HTML. Navigate(url, xslt) downloads the XML on a background
 * thread, transforms it with an XSLT file and hands the HTML back to the UI thread; Navigate(url)
 * loads a page directly. A counter bumped by every Navigate and Clear tags each download, so a
 * result arriving after a newer request is dropped. A flag set before each navigation the control
 * starts lets the Navigating handler tell these apart from links the user follows. Those links,
 * like new-window requests, go to BeforeNewWindow for a cancel decision.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// XML 浏览器：取回 XML（如 RSS），按 XSLT 转成 HTML 后交给内嵌的浏览器显示
    /// </summary>
    public class JXMLBrowser : UserControl
    {
        /// <summary>
        /// 页面里的链接要打开时触发；Cancel 为 true 时浏览器不打开它
        /// </summary>
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindow;

        /// <summary>
        /// 下载进度
        /// </summary>
        public event WebBrowserProgressChangedEventHandler ProgressChanged;

        private WebBrowser webBrowser;
        /// <summary>
        /// Generation number incremented by each Navigate or Clear. A download started at 3 is not
        /// shown once Clear has moved the number to 4.
        /// </summary>
        private int navigation = 0;
        private string documentText = string.Empty;
        /// <summary>
        /// True from the moment this control starts a navigation until webBrowser_Navigating sees
        /// the next navigation event, which it then lets through without asking BeforeNewWindow.
        /// </summary>
        private bool navigatingSelf = false;

        public JXMLBrowser()
        {
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            this.webBrowser.NewWindow += new CancelEventHandler(this.webBrowser_NewWindow);
            this.Controls.Add(this.webBrowser);
            this.Name = "JXMLBrowser";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 是否显示滚动条
        /// </summary>
        public bool ScrollBarsEnabled
        {
            get { return this.webBrowser.ScrollBarsEnabled; }
            set { this.webBrowser.ScrollBarsEnabled = value; }
        }

        /// <summary>
        /// 最近交给浏览器的 HTML（由 XML 和 XSLT 转换而来）
        /// </summary>
        public string DocumentText
        {
            get { return documentText; }
        }

        /// <summary>
        /// 直接浏览网页
        /// </summary>
        public void Navigate(string url)
        {
            // Incrementing makes any XSLT download still running stale, so it cannot overwrite
            // this page later.
            this.navigation++;
            this.navigatingSelf = true;
            this.webBrowser.Navigate(url);
        }

        /// <summary>
        /// 在后台线程取回 url 的 XML，用 xslt 文件转换成 HTML，再回到界面线程显示
        /// </summary>
        public void Navigate(string url, string xslt)
        {
            // The worker compares this captured value with the field when it finishes; by then the
            // field may have moved on.
            int navigation = ++this.navigation;
            // Reports 0 of 1 now and 1 of 1 once the page is shown; a stale result never reports
            // completion.
            this.OnProgressChanged(0, 1);
            Thread thread = new Thread(delegate()
            {
                string html;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        html = Transform(client.DownloadString(url), xslt);
                    }
                }
                catch (Exception ex)
                {
                    // A failed download or transform still produces a page: the exception message,
                    // HTML-encoded so any markup in it shows as text.
                    html = string.Format("<html><body>{0}</body></html>", System.Web.HttpUtility.HtmlEncode(ex.Message));
                }
                MethodInvoker show = delegate
                {
                    // A later Navigate or Clear has replaced this page.
                    if (navigation == this.navigation)
                    {
                        this.SetDocument(html);
                        this.OnProgressChanged(1, 1);
                    }
                };
                // The worker is not the control's thread, so the result is queued with
                // BeginInvoke, which does not wait for show to run.
                if (this.InvokeRequired)
                {
                    try
                    {
                        this.BeginInvoke(show);
                    }
                    catch (InvalidOperationException)
                    {
                        // the browser was closed meanwhile: nobody shows the page
                    }
                }
                else if (!this.IsDisposed)
                {
                    // When no marshalling is reported as needed, show runs on this thread, but
                    // only while the control is not disposed.
                    show();
                }
            });
            // A background thread does not keep the process alive if the application exits during
            // a download.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 清空页面
        /// </summary>
        public void Clear()
        {
            // Incrementing stops a pending download from refilling the page after it has been
            // cleared.
            this.navigation++;
            this.SetDocument(string.Empty);
        }

        /// <summary>
        /// 按 XSLT 文件把 XML 转成 HTML
        /// </summary>
        public static string Transform(string xml, string xslt)
        {
            // The stylesheet is loaded anew on every call, from the path or URI given in xslt.
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(xslt);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs in the XML are skipped, and with no resolver no external resources are fetched
            // while reading it.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            using (StringWriter writer = new StringWriter())
            {
                // No argument list is passed, so the stylesheet runs with its parameter defaults.
                transform.Transform(reader, null, writer);
                return writer.ToString();
            }
        }

        private void SetDocument(string html)
        {
            // Stored before the browser is updated, so DocumentText returns the HTML even while
            // the browser is still loading it.
            this.documentText = html;
            // Set before assigning DocumentText so the navigation this assignment causes is not
            // taken for a user link.
            this.navigatingSelf = true;
            this.webBrowser.DocumentText = html;
        }

        private void OnProgressChanged(long current, long maximum)
        {
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, new WebBrowserProgressChangedEventArgs(current, maximum));
            }
        }

        private bool OnBeforeNewWindow(string url)
        {
            WebBrowserExtendedNavigatingEventArgs args = new WebBrowserExtendedNavigatingEventArgs(url);
            if (this.BeforeNewWindow != null)
            {
                this.BeforeNewWindow(this, args);
            }
            // With no subscriber, Cancel stays false and the browser goes on to open the link.
            return args.Cancel;
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The page set by this control navigates the browser too; only a link the user
            // follows goes to BeforeNewWindow.
            if (this.navigatingSelf || e.Url == null || e.Url.Scheme == "about")
            {
                // Clearing the flag makes the next navigation count as the user's unless the
                // control starts it.
                this.navigatingSelf = false;
                return;
            }
            e.Cancel = this.OnBeforeNewWindow(e.Url.ToString());
        }

        private void webBrowser_NewWindow(object sender, CancelEventArgs e)
        {
            // The status text holds the link under the mouse, which is the one being opened.
            e.Cancel = this.OnBeforeNewWindow(this.webBrowser.StatusText);
        }
    }
}
