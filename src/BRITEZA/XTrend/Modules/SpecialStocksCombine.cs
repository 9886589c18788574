/*
 * Lists special-treatment stock events from the RSS service in an XML browser, one page of
 * pageSize rows at a time, with five kinds picked on a toolbar and each mapped to a classid.
 * InitPaging builds the same base query as JumpTo but without size and startIndex, fetches the
 * total page count in the background and sets up the pagination bar; JumpTo then requests the page
 * at pageCurrent. Entry-view events reset to the first page unless a toolbar choice has been made.
 * Progress and pop-up windows go to the injected view controller.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.ViewData;
using BRITEZA.RENRILIN.MVC.Controls;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WorkItems;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    #region 特别处理
    [CombineInfo("情报提示 -- 特别处理")]
    [SmartPart]
    public partial class SpecialStocksCombine : JUserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SpecialStocksCombine()
        {
            InitializeComponent();

            //init event subscription,doing somethings when events occur.

            this.jxmlBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(
                (sender, e) => viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取特别处理数据"));

            // Child windows are shown through the view controller; setting Cancel stops the
            // browser opening its own window.
            this.jxmlBrowser.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                //打开子窗口
                viewController.WebShowDialog(e.Url, "特别处理");
                e.Cancel = true;
            };

            // The bar reports 1-based pages; subtracting 1 makes pageCurrent 0-based for JumpTo,
            // e.g. page 3 becomes 2, giving startIndex 41 with pageSize 20.
            this.gridViewPagination1.OnButtonClick += delegate(object sender, PageEventArgs e)
            {
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent - 1;

                this.JumpTo();
            };

            this.jButtonToolbar.Items = new string[] { "实施ST", "撤销ST", "暂停上市", "恢复上市", "退市" };
            this.jButtonToolbar.Init();
            this.jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                // A new category starts from the first page; InitPaging runs before JumpTo so the
                // bar's page count follows the new classid.
                pageCount = 0;
                pageCurrent = 0;

                // Keeps later OnEntryView calls from resetting the paging or reloading.
                searchItemsChanged = true;

                switch (e.Index)
                {
                    case 0://实施ST
                        classId = "89";
                        this.InitPaging();
                        this.JumpTo();
                        break;
                    case 1://撤销ST
                        classId = "90";
                        this.InitPaging();
                        this.JumpTo();
                        break;                    
                    case 2://暂停上市
                        classId = "91";
                        this.InitPaging();
                        this.JumpTo(); 
                        break;                  
                    case 3://恢复上市
                        classId = "92";
                        this.InitPaging();
                        this.JumpTo();
                        break;                    
                    case 4://退市
                        classId = "93";
                        this.InitPaging();
                        this.JumpTo();
                        break;
                }
            };
        }

        /// <summary>
        /// 控制器属性
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        private ViewController viewController;
        /// <summary>
        /// Rows per page; sent as size in the query and also given to the pagination bar.
        /// </summary>
        private int pageSize = 20;   //Default
        private int pageCount = 0;
        /// <summary>
        /// Zero-based page index; JumpTo turns it into a 1-based startIndex.
        /// </summary>
        private int pageCurrent = 0;
        private string url, xsl, classId,urlSearchItem;
        private bool searchItemsChanged = false;
        #region common

        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            set { url = value == null ? string.Empty : value; }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? string.Empty : value; }
        }

        [TargetParameter("ClassId")]
        public string ClassId
        {
            get { return classId; }
            // The toolbar writes classId directly, replacing any value set through this property.
            set { classId = value == null ? string.Empty : value; }
        }

        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get { return urlSearchItem; }
            set { urlSearchItem = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// handle "EntryView" event
        /// 
        /// 当且仅当事件为当前视图时,
        /// 初始化翻页区域及转到第1页
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // This runs for every EntryView event, even ones for other views, and replaces any
            // UrlSearchItem value with a pubfrom one year before today.
            DateTime endTime = DateTime.Today.AddYears(-1);
            urlSearchItem = string.Format("pubfrom={0}", endTime.ToString("yyyy-MM-dd"));
            if (e.Data.Affect(this))
            {
                // After a toolbar choice, re-entering the view leaves the current category and
                // page in place.
                if (searchItemsChanged)//因查询条件改变触发
                {
                    return;
                }
                pageCurrent = 0;
                this.InitPaging();
                this.JumpTo();
            }
        }

        /// <summary>
        /// JumpTo
        /// </summary>
        private void JumpTo()
        {
            // Same base URL as InitPaging; URL must be assigned first, since TrimStart is called
            // on the field.
            string url = string.Format("http://{0}/{1}",
                Resx.GetObject<string>("RSS").TrimEnd('/'),
                this.url.TrimStart('/'));

            if (!string.IsNullOrEmpty(classId))
            {
                url = string.Format("{0}?{1}{2}",
                    url, "classid=", this.classId);
            }

            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                url = string.Format("{0}{1}{2}",
                    url, url.Contains("?") ? "&" : "?", this.urlSearchItem);
            }

            // startIndex is 1-based: pageCurrent 0 gives 1, pageCurrent 1 gives 21 with pageSize
            // 20.
            url = String.Format("{0}{1}{2}&{3}", url, url.Contains("?") ? "&" : "?",
                string.Concat("size=", pageSize),
                string.Concat("startIndex=", pageSize * pageCurrent + 1));

            this.jxmlBrowser.Navigate(url,
                TemplateConfig.GetXSLTUrl(xsl));
        }

        /// <summary>
        /// 处理翻页条数据
        /// </summary>
        private void InitPaging()
        {
            try
            {
                // Same query as JumpTo minus size and startIndex, so the count covers the whole
                // filtered set.
                string url = string.Format("http://{0}/{1}",
                Resx.GetObject<string>("RSS").TrimEnd('/'),
                this.url.TrimStart('/'));

                if (!string.IsNullOrEmpty(classId))
                {
                    url = string.Format("{0}?{1}{2}",
                        url, "classid=", this.classId);
                }

                if (!string.IsNullOrEmpty(urlSearchItem))
                {
                    url = string.Format("{0}{1}{2}",
                        url, url.Contains("?") ? "&" : "?", this.urlSearchItem);
                }

                int max = 0;
                // The first delegate fetches the page count, the second stores it in NMax; the bar
                // is passed along with them, and PageSize and Paging follow as soon as this call
                // returns.
                Utility.ExecuteAsync(
                    () => max = Utility.GetRssPageCount(url),
                    () => this.gridViewPagination1.NMax = max, this.gridViewPagination1);
                gridViewPagination1.PageSize = pageSize;
                gridViewPagination1.Paging();
            }
            catch (System.Exception ex)
            {
                // Any exception from building the URL or starting the count is shown in a message
                // box and not passed on.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
    #endregion
}
