/*
 * Dialog that pairs a news list control with an embedded browser: a StockNews when the NewsMine's
 * EOrS is S, otherwise an ExchangeNews, docked at the top. The list control's InfoSelected and
 * TabChanged events copy its date into jLabel1 and its title into infotitle. They then repaint
 * jPanel1 so the title is drawn centred there, and navigate webBrowser1 to the control's URL. The
 * back button is enabled only after the user follows links away from pages under the fixed news
 * base URL.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public partial class FrmNewsMine : FrmDialog
    {
        private NewsMine newsMine;
        private StockNews stockNews;
        private ExchangeNews exchangeNews;
        /// <summary>
        /// Drawn by jPanel1_Paint; it is null until the first selection, so nothing is drawn before
        /// then.
        /// </summary>
        private string infotitle;
        /// <summary>
        /// date is passed to the list control, which uses it to choose the tab and row shown first.
        /// </summary>
        public FrmNewsMine(NewsMine newsMine,int date)
        {
            InitializeComponent();
            // Replaces the icon set in InitializeComponent.
            Icon = Custom.GetFormIcon();
            this.newsMine = newsMine;
            // Only one of stockNews and exchangeNews is created; the other stays null and its
            // handlers are never attached.
            if (this.newsMine.EOrS == ExchangeOrStock.S)
            {
                this.stockNews = new StockNews(this.newsMine,date);
                this.stockNews.Parent = this;
                this.stockNews.Dock = DockStyle.Top;
                this.stockNews.Location = new System.Drawing.Point(20, 40);
                stockNews.InfoSelected += new EventHandler(stockNews_InfoSelected);
                stockNews.TabChanged += new EventHandler(stockNews_TabChanged);
                Controls.Add(stockNews);
            }
            else
            {
                this.exchangeNews = new ExchangeNews(this.newsMine,date);
                this.exchangeNews.Parent = this;
                this.exchangeNews.Dock = DockStyle.Top;
                this.exchangeNews.Location = new System.Drawing.Point(20, 40);
                exchangeNews.InfoSelected +=new EventHandler(exchangeNews_InfoSelected);
                exchangeNews.TabChanged+=new EventHandler(exchangeNews_TabChanged);
                Controls.Add(exchangeNews);
            }
            jPanel1.Paint += new PaintEventHandler(jPanel1_Paint);
            this.Text = "信息地雷";
        }

        /// <summary>
        /// An empty title means the newly shown tab has no rows, so the page, label and title are
        /// cleared instead of navigating.
        /// </summary>
        private void exchangeNews_TabChanged(object sender, EventArgs e)
        {
            if (exchangeNews.InfoTitle == "")
            {
                webBrowser1.DocumentText = "";
                infotitle = "";
                jLabel1.Text = "";
            }
            else
            {
                jLabel1.Text = exchangeNews.InfoDate;
                infotitle = exchangeNews.InfoTitle;
                jPanel1.Refresh();
                webBrowser1.Navigate(exchangeNews.InfoUrl);
            }
        }

        private void stockNews_TabChanged(object sender, EventArgs e)
        {
            if (stockNews.InfoTitle == "")
            {
                webBrowser1.DocumentText = "";
                infotitle = "";
                jLabel1.Text = "";
            }
            else
            {
                jLabel1.Text = stockNews.InfoDate;
                infotitle = stockNews.InfoTitle;
                jPanel1.Refresh();
                webBrowser1.Navigate(stockNews.InfoUrl);
            }
        }

        /// <summary>
        /// Navigates even when InfoUrl is empty, which ExchangeNews reports when a grid's selection
        /// is cleared.
        /// </summary>
        private void exchangeNews_InfoSelected(object sender, EventArgs e)
        {
            jLabel1.Text = exchangeNews.InfoDate;
            infotitle = exchangeNews.InfoTitle;
            jPanel1.Refresh();
            webBrowser1.Navigate(exchangeNews.InfoUrl);
        }


        /// <summary>
        /// Centres the title around x = 599 / 2 = 299 at y = 4. A title over 35 characters is cut
        /// to 35 plus an ellipsis, so 40 characters become 38. A measured width of 200 then places
        /// the text at x = 199.
        /// </summary>
        private void jPanel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(jPanel1.BackColor);
            Font cFont = new Font("system", 10f, FontStyle.Bold);
            string s = infotitle;
            if (s != null)
            {
                if (s.Length > 35)
                {
                    s = s.Substring(0, 35) + "...";
                }
                float drawLength = g.MeasureString(s, cFont).Width;
                g.DrawString(s, cFont, Brushes.Purple, (599 / 2) - drawLength / 2, 4);
            }
        }

        /// <summary>
        /// Unlike the exchange handler, this one leaves the label, title and page unchanged when
        /// InfoUrl is empty.
        /// </summary>
        private void stockNews_InfoSelected(object sender, EventArgs e)
        {
            if (stockNews.InfoUrl != "")
            {
                jLabel1.Text = stockNews.InfoDate;
                infotitle = stockNews.InfoTitle;
                jPanel1.Refresh();
                webBrowser1.Navigate(stockNews.InfoUrl);
            }
        }

        private void btnGoBack_Click(object sender, EventArgs e)
        {
            webBrowser1.GoBack();
        }

        /// <summary>
        /// Pages whose address contains the fixed news base URL are the ones opened from the list,
        /// so going back is disabled there and enabled only after the user has moved to another
        /// address.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.OriginalString.Contains("http://203.0.113.10/NewsMineA/"))
            {
                btnGoBack.Enabled = false;
            }
            else
                btnGoBack.Enabled = true;
        }

    }
}
