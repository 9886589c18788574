/*
 * Shows special notices from the RSS service in an XML browser, navigating it to a query URL built
 * from target parameters plus a market and a share-type filter, rendered with an XSLT template.
 * Entry-view events load the page only while no filter has been touched. The market toolbar and
 * the A/B radio buttons each rebuild urlSearchItem from the market and stype fields and navigate
 * at once. Browser progress goes to the injected view controller, and pop-up windows open through
 * it as dialogs instead.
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
    #region 特别提示
    [CombineInfo("情报提示 -- 特别提示")]
    [SmartPart]
    public partial class SpecialPromptCombine : JUserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SpecialPromptCombine()
        {
            InitializeComponent();

            //init event subscription,doing somethings when events occur.
            this.jxmlBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(
                (sender, e) => viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取特别提示数据"));
            // Child windows are shown through the view controller; setting Cancel keeps the
            // browser from opening its own window as well.
            this.jxmlBrowser.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                //打开子窗口
                viewController.WebShowDialog(e.Url, "特别提示");
                e.Cancel = true;
            };

            this.jButtonToolbar.Items = new string[] { "沪市", "深市" };
            this.jButtonToolbar.Init();
            // Each click rebuilds urlSearchItem from the chosen market and the current stype, e.g.
            // the second item gives "market=1&stype=101" while A is selected, replacing any value
            // set through UrlSearchItem.
            this.jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                // Once set, OnEntryView no longer reloads, so re-entering the view keeps the
                // filter the user picked.
                isChange = true;
                switch (e.Index)
                {
                    case 0://沪市
                        market = "market=2";
                        urlSearchItem = string.Format("{0}&{1}", market, stype);
                        this.JumpTo();
                        break;
                    case 1://深市
                        market = "market=1";
                        urlSearchItem = string.Format("{0}&{1}", market, stype);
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

        /// <summary>
        /// Set only through the ViewController property; the browser event handlers call it when
        /// they run.
        /// </summary>
        private ViewController viewController;
        private int pageSize = 100;  //Default
        private string url, xsl, classId, urlSearchItem;
        private bool isChange = false;
        /// <summary>
        /// stype and market start at the A-share and first-toolbar-item values, and are joined into
        /// urlSearchItem whenever a toolbar or radio choice is made.
        /// </summary>
        private string stype = "stype=101";
        private string market = "market=2";

        #region common

        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            // Null becomes empty here, but the field stays null until assigned and JumpTo calls
            // TrimStart on it, so URL must be set before any navigation.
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
        /// 当且仅当事件为当前视图且查询条件未改变时,
        /// 加载数据
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only events aimed at this control count; after a toolbar or radio change the page
            // already shown is kept.
            if (e.Data.Affect(this))
            {
                if (!isChange)
                {
                    this.JumpTo();
                }
            }
        }

        /// <summary>
        /// JumpTo
        /// </summary>
        private void JumpTo()
        {
            // The listing window runs from today to eight days ahead: pubfrom is today and pubto
            // is begTime.
            DateTime begTime = DateTime.Now + new TimeSpan(8, 0, 0, 0);

            string url = string.Format("http://{0}/{1}",
                Resx.GetObject<string>("RSS").TrimEnd('/'),
                this.url.TrimStart('/'));

            if (!string.IsNullOrEmpty(classId))
            {
                // classid always opens the query string with '?', and each later part checks for
                // '?' to choose '&' instead.
                url = string.Format("{0}?{1}{2}",
                    url, "classid=", this.classId);
            }

            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                url = string.Format("{0}{1}{2}",
                    url, url.Contains("?") ? "&" : "?", this.urlSearchItem);
            }

            // A single page of pageSize rows starting at index 1 is requested; this control does
            // no paging.
            url = String.Format("{0}{1}{2}&{3}", url, url.Contains("?") ? "&" : "?",
                string.Concat("size=", pageSize),
                string.Concat("startIndex=", 1));

            url = String.Format("{0}&pubfrom={1}&pubto={2}", url,
                DateTime.Now.ToString("yyyy-MM-dd"),
                begTime.ToString("yyyy-MM-dd"));

            // The browser fetches the XML at url and renders it with the XSLT resolved from the
            // xsl name.
            this.jxmlBrowser.Navigate(url,
                        TemplateConfig.GetXSLTUrl(xsl));
        }

        #endregion

        #region 事件

        /// <summary>
        /// Switching raises CheckedChanged for both the button losing and the one gaining the
        /// check; each call reads the current Checked state, so both build the same stype.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            isChange = true;
            if (this.rbtA.Checked)
            {
                stype = "stype=101";
                urlSearchItem = string.Format("{0}&{1}", market, stype);
                this.JumpTo();
            }
            if (this.rbtB.Checked)
            {
                stype = "stype=102";
                urlSearchItem = string.Format("{0}&{1}", market, stype);
                this.JumpTo();
            }
        }
        #endregion
    }
    #endregion
}
