/*
 * Event data for a link about to open, carrying its URL; JXMLBrowser raises it before navigations
 * and new windows and skips opening the link when a handler sets Cancel.
 */
using System.ComponentModel;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 浏览器要打开新窗口时的参数：Cancel 为 true 时不打开
    /// </summary>
    public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        private string url;

        public WebBrowserExtendedNavigatingEventArgs(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// 要打开的地址
        /// </summary>
        public string Url
        {
            get { return url; }
        }
    }
}
