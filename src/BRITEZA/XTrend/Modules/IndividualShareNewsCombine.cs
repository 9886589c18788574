/*
 * A WinForms control that shows a paged RSS news list in the upper pane of a horizontal split, and
 * an article in the lower pane. Search-bar input becomes query parameters. GetUrl joins these with
 * the base URL, class id and paging, and JumpTo loads the result through the XSLT template into
 * the list browser. On entry and on search, InitPaging runs before JumpTo, so the page index is
 * back at zero and the pager maximum is set before the list loads. The splitter handlers and
 * OnSizeChanged share lastDistance and isShowAll to switch between the full-list view and the
 * split view.
 */
using System;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("个股要闻")]
    public class IndividualShareNewsCombine : JUserControl
    {
        /// <summary>
        /// Only the value "0" is tested, and it only chooses the progress message text; the field
        /// starts as "1".
        /// </summary>
        public string IsMarket
        {
            get { return isMarket; }
            set { isMarket = value; }
        }
        // 属性         
        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            // Null is stored as empty so the Trim calls in GetUrl and InitPaging don't throw.
            set { url = value == null ? string.Empty : value; }
        }
        /// <summary>
        /// A non-empty value is added by GetUrl and InitPaging as the first query parameter,
        /// "classid=".
        /// </summary>
        public string ClassId
        {
            get { return classId; }
            set { classId = value == null ? string.Empty : value; }
        }
        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get { return urlSearchItem; }
            // Null is stored as empty. If fewer than six characters follow "stockcode=", Substring
            // throws and the empty catch absorbs it, so the setter still finishes.
            set
            {
                urlSearchItem = value == null ? string.Empty : value;
                int pos = urlSearchItem.IndexOf("stockcode=");
                if (pos >= 0)
                {
                    try
                    {
                        string tmpStock = urlSearchItem.Substring(pos + 10, 6);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The stored name is passed to TemplateConfig.GetXSLTUrl in JumpTo to choose the template
        /// that renders the feed.
        /// </summary>
        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? string.Empty : value; }
        }

        // Controls
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }
        /// <summary>
        /// The container injects this and the setter only stores it.
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }

        [ServiceDependency]
        public RemotingService RemotingService
        {
            get { return this.remoting; }
            set { remoting = value; }
        }

        // Fields
        private string stockId;
        private string stockName;
        private byte focusExchange;
        /// <summary>
        /// Items per page; it is used both for the feed's size parameter and for the pager's
        /// PageSize.
        /// </summary>
        private int pageSize = 30;
        /// <summary>
        /// Copied from the pager on each button click.
        /// </summary>
        private int pageCount = 0;
        /// <summary>
        /// Zero-based page index; InitPaging resets it to 0 and the pager handler sets it to the
        /// one-based page minus one.
        /// </summary>
        private int pageCurrent = 0;
        private string url;
        private string classId;
        private string urlSearchItem;
        private string xsl;
        private ViewController viewController = null;
        /// <summary>
        /// True while the splitter sits at the full height and the lower pane is hidden; it starts
        /// true, so the first resize shows only the list.
        /// </summary>
        private bool isShowAll = true;
        /// <summary>
        /// True only until the first InitPaging call, which uses a fixed two-page maximum instead
        /// of asking the feed.
        /// </summary>
        private bool isInit = true;
        private string isMarket = "1";
        private OperController operController = null;
        private RemotingService remoting = null;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel jTableLayoutPanel;
        private InvividualShareSearch invividualShareSearch;
        private JSplitContainer jSplitContainer1;
        private JXMLBrowser jxmlBrowser;
        private JWebBrowser jWebBrowser;
        private Panel jPanel1;
        private GridViewPagination gridViewPagination1;
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// InitializeComponent has to run first, because the handlers below attach to controls it
        /// creates.
        /// </summary>
        public IndividualShareNewsCombine()
        {

            InitializeComponent();

            // 浏览文本
            jxmlBrowser.ProgressChanged += (sender, e) =>
            {
                // The lower pane is cleared on every progress step, so a stale article never sits
                // beside a new list.
                this.jWebBrowser.Clear();
                // Only "0" shows the stock-news message; any other value shows the market-news
                // one.
                if (this.IsMarket == "0")
                {
                    viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取个股要闻");
                }
                else
                {
                    viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取市场要闻");
                }
                // Once the list has fully loaded, the first item's link is fetched off the UI
                // thread, and only a non-empty link is opened in the lower pane.
                if (e.CurrentProgress == e.MaximumProgress)
                {
                    // mURL is shared by the two actions: the first fills it with the feed's first
                    // link, and the second reads it.
                    string mURL = string.Empty;
                    Utility.ExecuteAsync(
                        new BRITEZA.XTrend.Common.Action(() => mURL = Utility.GetRssFirstItemLink(GetUrl()))
                        , new BRITEZA.XTrend.Common.Action(() => { if(!string.IsNullOrEmpty(mURL)){jWebBrowser.Navigate(mURL);} }), ex => MessageBox.Show(ex.Message), this.jWebBrowser);
                }
            };
            // This is the only place that turns isShowAll off, apart from starting state changes
            // made by the splitter.
            jxmlBrowser.BeforeNewWindow += (sender, e) =>
            {
                // A clicked article opens in the lower pane instead of a new window: the splitter
                // returns to its saved position and show-all mode ends.
                jSplitContainer1.SplitterDistance = this.lastDistance;
                this.isShowAll = false;
                this.jWebBrowser.Navigate(e.Url);
                e.Cancel = true;
            };

            // 翻页
            this.gridViewPagination1.OnButtonClick += (sender, e) =>
            {
                // e.PageCount is stored but GetUrl does not read it; only pageCurrent and pageSize
                // shape the request.
                this.pageCount = e.PageCount;
                // The pager reports a one-based page; pageCurrent is kept zero-based so GetUrl can
                // multiply it by pageSize.
                this.pageCurrent = e.PageCurrent - 1;
                this.JumpTo();
            };
            // 个股搜索

            this.invividualShareSearch.OnSearchButtonClick += (sender, e) =>
            {
                // An empty code is accepted, so users can search by title or date alone.
                if (Custom.IsValidSecurityId(invividualShareSearch.stockId) || (invividualShareSearch.stockId == ""))
                {
                    // The picked stock's id, name and exchange are kept in fields; none of them
                    // goes into the request URL.
                    stockId = this.invividualShareSearch.stockId;
                    stockName = this.invividualShareSearch.stockName;
                    focusExchange = Convert.ToByte(this.invividualShareSearch.Exchange);
                    // The field is written directly, skipping the property setter, and cleared
                    // first, so a search whose SearchStr doesn't split into four fields drops any
                    // earlier filter.
                    this.urlSearchItem = string.Empty;
                    string searchstr = this.invividualShareSearch.SearchStr;
                    string[] strary = null;
                    if (!string.IsNullOrEmpty(searchstr))
                    {
                        // Example: "600000,,," gives "stockcode=600000", while ",abc,," gives
                        // "&title=abc", whose leading '&' GetUrl trims.
                        strary = searchstr.Split(',');
                    }
                    // SearchStr must split into exactly four fields: code, title, date from, date
                    // to. Any other count leaves no filter. Empty fields are skipped, and only the
                    // title is escaped.
                    if (strary != null && strary.Length == 4)
                    {
                        if (!string.IsNullOrEmpty(strary[0]))
                        {
                            this.urlSearchItem = string.Format("{0}{1}={2}", this.urlSearchItem, "stockcode", strary[0]);
                        }
                        if (!string.IsNullOrEmpty(strary[1]))
                        {
                            this.urlSearchItem = string.Format("{0}&{1}={2}", this.urlSearchItem, "title", Common.Utility.EscapeDataString(strary[1]));
                        }
                        if (!string.IsNullOrEmpty(strary[2]))
                        {
                            this.urlSearchItem = string.Format("{0}&{1}={2}", this.urlSearchItem, "pubfrom", strary[2]);
                        }
                        if (!string.IsNullOrEmpty(strary[3]))
                        {
                            this.urlSearchItem = string.Format("{0}&{1}={2}", this.urlSearchItem, "pubto", strary[3]);
                        }
                    }
                    // The pager is reset before the jump, so a new search starts from the first
                    // page and the refreshed count.
                    this.InitPaging();
                    this.JumpTo();
                }
                else
                {
                    MessageBox.Show("输入代码不正确");
                }
            };
        }

        /// <summary>
        /// Runs when the client's entry-view topic is published, and only when the target affects
        /// this control.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.invividualShareSearch.ResetTimeSearchBar();
                // The list reloads on entry only when the reset leaves no search text, so an
                // active search isn't replaced.
                if (string.IsNullOrEmpty(invividualShareSearch.SearchStr))
                {
                    this.InitPaging();
                    this.JumpTo();
                }
            }
        }

        private string GetUrl()
        {
            string format = "http://{0}/{1}";
            // Trimming both sides leaves exactly one slash between the host and the path.
            string url = string.Format(format, Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
            if (!string.IsNullOrEmpty(this.classId))
            {
                url = string.Format("{0}?{1}{2}", url, "classid=", this.classId);
            }
            if (!string.IsNullOrEmpty(this.urlSearchItem))
            {
                // A search string built without a stock code starts with '&' (title first), so the
                // leading '&' is trimmed to avoid a doubled separator.
                url = string.Format("{0}{1}{2}", url, url.Contains("?") ? "&" : "?", this.urlSearchItem.TrimStart('&'));
            }
            // Paging is appended last, with a one-based startIndex: with pageSize 30 and
            // pageCurrent 2 this gives "size=30&startIndex=61", i.e. items 61 to 90.
            url = string.Format("{0}{1}{2}&{3}", url, url.Contains("?") ? "&" : "?", "size=" + this.pageSize, "startIndex=" + (this.pageSize * this.pageCurrent + 1));
            return url;
        }
        private void JumpTo()
        {
            // Loading the list fires ProgressChanged, which clears the lower pane and, on
            // completion, opens the first item's link there.
            this.jxmlBrowser.Navigate(GetUrl(), TemplateConfig.GetXSLTUrl(this.xsl));
        }
        /// <summary>
        /// Builds the same address as GetUrl, but without size or startIndex, so the feed can be
        /// asked for its total count. Exceptions thrown while building it are shown in a message
        /// box.
        /// </summary>
        private void InitPaging()
        {
            try
            {
                string mURL = string.Empty;
                mURL = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
                if (!string.IsNullOrEmpty(this.classId))
                {
                    mURL = string.Format("{0}?{1}{2}", mURL, "classid=", this.classId);
                }
                if (!string.IsNullOrEmpty(this.urlSearchItem))
                {
                    mURL = string.Format("{0}{1}{2}", mURL, mURL.Contains("?") ? "&" : "?", this.urlSearchItem);
                }
                this.gridViewPagination1.PageSize = this.pageSize;
                this.pageCurrent = 0;
                // The first load doesn't ask the feed for a count; it offers two pages (60 items
                // with pageSize 30). Later loads fetch the real count in the background.
                if (isInit)
                {
                    gridViewPagination1.NMax = 2 * this.pageSize;
                    isInit = false;
                }
                else
                {
                    // The count is capped at 600, which is twenty pages of 30, before it becomes
                    // the pager's NMax.
                    int max = 0;
                    Utility.ExecuteAsync(
                        new BRITEZA.XTrend.Common.Action(() => max = Utility.GetRssPageCount(mURL))
                        , new BRITEZA.XTrend.Common.Action(() => { if (max > 600) { max = 600; } this.gridViewPagination1.NMax = max; }), this.gridViewPagination1);
                }
                // The pager is redrawn with the PageSize and NMax set so far.
                gridViewPagination1.Paging();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The splitter position to restore when the lower pane opens; the splitter handlers and
        /// OnSizeChanged keep it up to date.
        /// </summary>
        private int lastDistance = 0;

        /// <summary>
        /// A click on the splitter switches to show-all mode and hides the article pane.
        /// </summary>
        private void jSplitContainer1_SplitterClicked(object sender, SplitterEventArgs e)
        {
            this.lastDistance = this.jSplitContainer1.SplitterDistance;
            // Moving the splitter to the full height hides the lower pane. The previous position
            // is saved so an opened article can restore it.
            this.isShowAll = true;
            this.jSplitContainer1.SplitterDistance = this.Height;
        }

        /// <summary>
        /// The position is recorded only in split view, so the move to full height in show-all mode
        /// doesn't overwrite the saved position.
        /// </summary>
        private void jSplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!this.isShowAll)
                this.lastDistance = this.jSplitContainer1.SplitterDistance;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The saved position is reset to half the area below the two 28-pixel rows: for height
            // 639 that is (639 - 28 - 28) / 2 = 291. Show-all puts the splitter at 583.
            this.lastDistance = (this.Height - this.invividualShareSearch.Height - this.jPanel1.Height) / 2;
            if (this.isShowAll)
                this.jSplitContainer1.SplitterDistance = this.Height - this.invividualShareSearch.Height - this.jPanel1.Height;
            else
            {
                this.jSplitContainer1.SplitterDistance = this.lastDistance;
            }
           
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table with three rows: the 28-pixel search bar, the 28-pixel pager
        /// row (pager anchored top-right), and the split container filling the rest. The list
        /// browser sits in the upper pane and the article browser in the lower pane; both minimum
        /// sizes are 0, so either pane can collapse fully.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jWebBrowser = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.invividualShareSearch = new InvividualShareSearch();
            this.gridViewPagination1 = new GridViewPagination();
            this.jTableLayoutPanel.SuspendLayout();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.AutoScroll = true;
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jSplitContainer1, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.invividualShareSearch, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jPanel1, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 3;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(1110, 639);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 56);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel1.Controls.Add(this.jxmlBrowser);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(1110, 225);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            this.jSplitContainer1.Panel1MinSize = 0;
            // 
            // jSplitContainer1.Panel2
            // 
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel2.Controls.Add(this.jWebBrowser);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 231);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(1110, 352);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Panel2MinSize = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(1110, 583);
            this.jSplitContainer1.SplitterDistance = 225;
            this.jSplitContainer1.TabIndex = 1;
            this.jSplitContainer1.SplitterClicked += new System.Windows.Forms.SplitterEventHandler(this.jSplitContainer1_SplitterClicked);
            this.jSplitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.jSplitContainer1_SplitterMoved);
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 0);
            this.jxmlBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(1110, 225);
            this.jxmlBrowser.TabIndex = 0;
            // 
            // jWebBrowser
            // 
            this.jWebBrowser.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.jWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser.DocumentText = "";
            this.jWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.jWebBrowser.Name = "jWebBrowser";
            this.jWebBrowser.ScrollBarsEnabled = true;
            this.jWebBrowser.Size = new System.Drawing.Size(1110, 352);
            this.jWebBrowser.TabIndex = 0;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.gridViewPagination1);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(0, 28);
            this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(1110, 28);
            this.jPanel1.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // invividualShareSearch
            // 
            this.invividualShareSearch.BackColor = System.Drawing.SystemColors.Control;
            this.invividualShareSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.invividualShareSearch.Location = new System.Drawing.Point(0, 0);
            this.invividualShareSearch.Margin = new System.Windows.Forms.Padding(0);
            this.invividualShareSearch.Name = "invividualShareSearch";
            this.invividualShareSearch.Size = new System.Drawing.Size(1110, 28);
            this.invividualShareSearch.TabIndex = 0;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(764, 0);
            this.gridViewPagination1.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(344, 28);
            this.gridViewPagination1.TabIndex = 1;
            // 
            // IndividualShareNewsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "IndividualShareNewsCombine";
            this.Size = new System.Drawing.Size(1110, 639);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
