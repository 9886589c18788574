/*
 * Shows paged new-share articles from an RSS feed in a JXMLBrowser, rendered through an XSLT
 * template. A seven-item toolbar picks the category, a GridViewPagination control picks the page,
 * and the EntryView event loads the first category until the user has picked one. Each load builds
 * a feed URL from the RSS resource host plus the URL, ClassId and UrlSearchItem parameters.
 * InitPaging fetches the page count for that URL, and JumpTo navigates to the page slice for
 * pageCurrent. Browser progress goes to the ViewController, and new-window requests open in its
 * web dialog.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;
using System.Data.Common;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("情报提示 -- 新股中心 -- 新股信息速览")]
    [SmartPart]
    public partial class NewShareInformationCombine : JUserControl
    {       
        public NewShareInformationCombine()
        {            
            InitializeComponent();
            jxmlBrowser.ProgressChanged += delegate(object sender, WebBrowserProgressChangedEventArgs e)
            {
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取新股信息");
            };
            // A request for a new window is shown in the controller's web dialog and cancelled, so
            // links never open a separate browser window.
            jxmlBrowser.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                viewController.WebShowDialog(e.Url, "新股信息速览");
                e.Cancel = true;
            };
            // The pager reports a 1-based page and pageCurrent is 0-based, so page 3 becomes
            // pageCurrent 2; only JumpTo runs, because the page count is unchanged.
            gridViewPagination1.OnButtonClick += delegate(object sender, PageEventArgs e)
            {
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent - 1;
                JumpTo();
            };
            // The order of these labels must match the case indexes below, since ItemClick passes
            // only the index.
            jButtonToolbar.Items = new string[] { "新股提示", "新股统计", "新股专题", "新股形象", "新股快讯", "新股定位", "新股技巧" };
            jButtonToolbar.Init();
            jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                // Marking a user choice stops OnEntryView from resetting back to the first
                // category on later entries.
                isChange = true;
                pageCount = 0;
                pageCurrent = 0;
                // Each case sets the escaped category query, recounts pages for that category, and
                // loads its first page; an index outside 0–6 only resets the page counters.
                switch (e.Index)
                {
                    case 0:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股提示"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 1:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股统计"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 2:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股专题"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 3:
                        urlSearchItem = string.Format("category={0}",Utility.EscapeDataString("新股形象"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 4:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股快讯"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 5:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股定位"));
                        InitPaging();
                        JumpTo();
                        break;
                    case 6:
                        urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股技巧"));
                        InitPaging();
                        JumpTo();
                        break;
                    
                }
            };
        }

        /// <summary>
        /// Articles per page; it fixes both the size query value and the startIndex step.
        /// </summary>
        int pageSize = 20;
        int pageCount = 0;
        int pageCurrent = 0;
        bool isChange = false;
        ViewController viewController;
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }
        string url;
        [TargetParameter("URL")]
        public string URL
        {
            get
            {
                return url;
            }
            set
            {
                // Null becomes an empty string here and in the setters below, so the TrimStart and
                // IsNullOrEmpty calls in the URL builders get a string.
                url = value == null ? string.Empty : value;
            }
        }
        string xsl;
        [TargetParameter("XSLT")]
        public string XSLT
        {
            get
            {
                return xsl;
            }
            set
            {
                xsl = value == null ? string.Empty : value;
            }
        }

        string classId;
        [TargetParameter("ClassId")]
        public string ClassId
        {
            get
            {
                return classId;
            }
            set
            {
                classId = value == null ? string.Empty : value;
            }
        }
        string urlSearchItem;
        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get
            {
                return urlSearchItem;
            }
            set
            {
                urlSearchItem = value == null ? string.Empty : value;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only entries that target this control are handled.
            if (e.Data.Affect(this))
            {
                // Before any toolbar click, each entry reloads the first category from page 0;
                // after a click, entries leave the current category and page shown.
                if (!isChange)
                {
                    urlSearchItem = string.Format("category={0}", Utility.EscapeDataString("新股提示"));
                    pageCurrent = 0;
                    InitPaging();
                    JumpTo();
                }
            }
        }
        private void JumpTo()
        {
            // The host from the RSS resource loses trailing slashes and the path loses leading
            // slashes, so exactly one slash joins them.
            string strUrl = "http://{0}/{1}";
            strUrl = string.Format(strUrl, Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
            if (!string.IsNullOrEmpty(classId))
            {
                // classid is added only when set, and it always opens the query string because it
                // comes first.
                strUrl = string.Format("{0}?{1}{2}", strUrl, "classid=", classId);
            }
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                strUrl = string.Format("{0}{1}{2}", strUrl, strUrl.Contains("?") ? "&" : "?", urlSearchItem);
            }
            // The separator check makes size the first query value when none came before.
            // startIndex is 1-based: with pageSize 20 and pageCurrent 2 it is 20×2+1 = 41.
            strUrl = string.Format("{0}{1}{2}&{3}", strUrl, strUrl.Contains("?") ? "&" : "?", "size=" + pageSize, "startIndex=" + (pageSize * pageCurrent + 1));
            jxmlBrowser.Navigate(strUrl, TemplateConfig.GetXSLTUrl(xsl));
        }
        private void InitPaging()
        {
            try
            {
                // Builds the same base URL as JumpTo but without size and startIndex, so the count
                // covers the whole category.
                string mURL="http://{0}/{1}";
                mURL = string.Format(mURL, Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
                if (!String.IsNullOrEmpty(classId))
                {
                    mURL = string.Format("{0}?{1}{2}", mURL, "classid=", classId);
                }
                if (!string.IsNullOrEmpty(urlSearchItem))
                {
                    mURL = string.Format("{0}{1}{2}", mURL, mURL.Contains("?") ? "&" : "?", urlSearchItem);
                }
                int max = 0;
                // The page count is requested in the first delegate, and NMax is assigned only in
                // the second delegate, with the result.
                Utility.ExecuteAsync(delegate
                {
                    max = Utility.GetRssPageCount(mURL);
                }, delegate
                {
                    gridViewPagination1.NMax = max;
                }, this.gridViewPagination1);
                // PageSize and Paging run right after the count request is started, independent of
                // when NMax is assigned.
                this.gridViewPagination1.PageSize = pageSize;
                this.gridViewPagination1.Paging();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
