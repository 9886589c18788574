/*
 * Serves one RSS document from a local HttpListener and checks three things about
 * JXMLBrowser.Navigate: it requests the URL with its query intact, it runs the feed through the
 * given XSLT file into DocumentText, and it raises ProgressChanged until the progress reaches its
 * maximum.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using Xunit;

namespace XTrend.Tests.Controls
{
    [Collection("WinForms")]
    public class XmlBrowserTests
    {
        [Fact]
        public void AFeedIsFetchedAndTurnedIntoHtmlThroughItsXslt()
        {
            // Binding a TcpListener to port 0 lets the system choose a free port; the listener is
            // stopped at once so the HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = string.Format("http://127.0.0.1:{0}/", port);
            string xsl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "news.xsl");
            // The stylesheet turns each rss/channel/item into an anchor whose href is the item's
            // link and whose text is its title, which is the anchor the test looks for.
            File.WriteAllText(xsl, @"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>
  <xsl:template match='/'><html><body><xsl:for-each select='rss/channel/item'><a href='{link}'><xsl:value-of select='title'/></a></xsl:for-each></body></html></xsl:template>
</xsl:stylesheet>");

            using (HttpListener listener = new HttpListener())
            using (Form form = new Form())
            using (JXMLBrowser browser = new JXMLBrowser())
            {
                form.Controls.Add(browser);
                form.Show();
                listener.Prefixes.Add(prefix);
                listener.Start();
                string query = null;
                // Only one request is accepted; the callback records its query and answers with
                // the feed body, and closing the response lets the browser's read complete.
                listener.BeginGetContext(ar =>
                {
                    HttpListenerContext context = listener.EndGetContext(ar);
                    query = context.Request.Url.Query;
                    byte[] body = Encoding.UTF8.GetBytes("<rss><channel><item><title>浦发银行公告</title><link>http://127.0.0.1/n/1</link></item></channel></rss>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                long lastProgress = -1, lastMaximum = -1;
                browser.ProgressChanged += (sender, e) => { lastProgress = e.CurrentProgress; lastMaximum = e.MaximumProgress; };

                browser.Navigate(prefix + "pub/rss/rss.jsp?classid=45&size=10", xsl);
                // Pumps messages for up to 500 rounds of 10 ms, about five seconds, until the
                // transformed HTML appears.
                for (int i = 0; i < 500 && browser.DocumentText.Length == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("?classid=45&size=10", query);
                Assert.Contains("<a href=\"http://127.0.0.1/n/1\">浦发银行公告</a>", browser.DocumentText);
                Assert.Equal(lastMaximum, lastProgress);
            }
        }
    }
}
