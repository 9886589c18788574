/*
 * Shows one day's reports from an RSS feed: the upper XML browser renders the feed through an XSLT
 * template, and the lower web browser opens an article from it. GetUrl builds the feed address
 * from the RSS resource host, the URL parameter, the picked date and an optional source name.
 * OnEntryView and the search button both load that address into the upper browser. When that load
 * reaches full progress, the first item's link is fetched in the background and shown below, and
 * links the upper browser would open in a new window go to the lower browser instead.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("权威媒体报道")]
    public partial class AuthorityMediaReportCombine : UserControl
    {
        private string url;

        private string xsl;

        private string classId;

        private string urlSearchItem;      

        /// <summary>
        /// 报纸名称
        /// </summary>
        private string newsPaperName;

        /// <summary>
        /// 当前查询的报纸
        /// </summary>
        private string newsName;
        
        ViewController viewController;  

        RemotingService remoting = null;

        public AuthorityMediaReportCombine()
        {
            InitializeComponent();
            // Every progress step blanks the lower browser, so it shows an article only after the
            // feed load has finished. viewController must already be injected through the
            // ViewController setter, or this handler fails on the first event.
            jxmlBrowser1.ProgressChanged += (sender, e) =>
            {
                jWebBrowser1.Clear();
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取权威媒体报道");
                if (e.CurrentProgress == e.MaximumProgress)
                {
                    string mURL = string.Empty;
                    // The feed is requested again to read its first item's link. mURL is shared by
                    // the work delegate, which fills it, and the completion delegate, which
                    // navigates only when a link was found. Errors are shown in a message box.
                    Utility.ExecuteAsync(()=>
                    {
                        mURL = Utility.GetRssFirstItemLink(this.GetUrl());
                    },
                    ()=>
                    {
                        if (!string.IsNullOrEmpty(mURL))
                        {
                            jWebBrowser1.Navigate(mURL);
                        }
                    },
                    ex =>
                    {
                        MessageBox.Show(ex.Message);
                    }, jWebBrowser1);
                }
            };

            // Cancelling the event keeps the link inside this control instead of opening a new
            // window.
            jxmlBrowser1.BeforeNewWindow += (sender, e) =>
            {
                jWebBrowser1.Navigate(e.Url);
                e.Cancel = true;
            };
        }

        #region 视图端内容

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                this.remoting = value;
            }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        #region 属性定制

        [TargetParameter("URL")]
        public string URL
        {
            get
            {
                return this.url;
            }
            set
            {
                // Null becomes an empty string, and every parameter setter below follows the same
                // rule.
                this.url = value == null ? string.Empty : value;
            }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            get
            {
                return this.xsl;
            }
            set
            {
                this.xsl = value == null ? string.Empty : value;
            }
        }

        [TargetParameter("ClassId")]
        public string ClassId
        {
            get
            {
                return this.classId;
            }
            set
            {
                this.classId = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// 链接查询字符串
        /// </summary>
        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get
            {
                return this.urlSearchItem;
            }
            set
            {
                this.urlSearchItem = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// 报纸名称
        /// </summary>
        [TargetParameter("报纸名称")]
        public string NewsPaperName
        {
            get
            {
                return this.newsPaperName;
            }
            set
            {
                this.newsPaperName = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// 当前查询的报纸
        /// </summary>
        [TargetParameter("报纸")]
        public string NewsName
        {
            get
            {
                return this.newsName;
            }
            set
            {
                this.newsName = value == null ? string.Empty : value;
            }
        }

        #endregion

        /// <summary>
        /// 切换到页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // The header image is the newspaper name plus ".jpg" on the RSS host, and the date
                // resets to now before the feed loads.
                string newsPaper = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.newsPaperName + ".jpg");
                this.authorityMediaReportHeader.SetNewsPaper(newsPaper);
                jDateTime.Value = System.DateTime.Now;
                this.JumpTo();
            }
        }

        /// <summary>
        /// 得到请求的URL
        /// </summary>
        /// <returns></returns>
        private string GetUrl()
        {
            // The URL parameter is placed directly before "date=", so it must already end in "?"
            // or "&". It must also be set before this runs, because the field starts null. The
            // date is sent as yyyy-MM-dd, and source is added, escaped, only when NewsName is not
            // empty.
            string url = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
            url = string.Format("{0}date={1}", url, jDateTime.Value.ToString("yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(this.newsName))
            {
                url = string.Format("{0}&source={1}", url, Utility.EscapeDataString(this.newsName));
            }
            return url;
        }

        private void JumpTo()
        {
            jxmlBrowser1.Navigate(this.GetUrl(), TemplateConfig.GetXSLTUrl(xsl));
        }

        private void bntsearch_Click(object sender, EventArgs e)
        {
            // Today is always allowed, even if the picker's time is later in the day, and only a
            // later calendar day is refused.
            if (jDateTime.Value.ToString("yyyy-MM-dd") != System.DateTime.Now.ToString("yyyy-MM-dd") && jDateTime.Value > System.DateTime.Now)
            {
                MessageBox.Show("没有当天往后的新闻");
                return;
            }
            jxmlBrowser1.Navigate(this.GetUrl(), TemplateConfig.GetXSLTUrl(xsl));
        }

        #endregion (视图端内容)

        private void jSplitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the two browsers at equal height; for an odd height such as 341, the top panel
            // gets 170 by integer division.
            jSplitContainer1.Panel1.Height = jSplitContainer1.Height / 2;
        }
    }
}
