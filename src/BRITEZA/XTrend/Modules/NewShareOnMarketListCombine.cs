/*
 * Shows a paged list of RSS data in an embedded browser that renders it with an XSLT template, and
 * has two toolbar buttons that switch between category ids. A toolbar click or the entry-view
 * event first calls InitPaging, which counts the pages for the current query and configures the
 * pagination bar. It then calls JumpTo, which builds the same query plus page size and start index
 * and navigates the browser. A pagination click only updates pageCurrent and calls JumpTo. The
 * methods share url, xsl, classId, urlSearchItem and the paging fields, and the browser handlers
 * need ViewController to have been injected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;


namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("情报提示 -- 新股中心 -- 新股发行上市一览")]
    public class NewShareOnMarketListCombine : JUserControl
    {
        /// <summary>
        /// Set only through the injected ViewController property; the progress and new-window
        /// handlers dereference it.
        /// </summary>
        private ViewController viewController;

        private string url;
        private string xsl;
        private string classId;
        private string urlSearchItem;

        private JButtonToolbar jButtonToolbar;
        private JXMLBrowser jxmlBrowser;
        private GridViewPagination gridViewPagination1;

        /// <summary>
        /// 分页大小
        /// </summary>
        private int pageSize = 20;
        private int pageCount = 0;
        /// <summary>
        /// Zero-based page index, while the pagination control reports pages starting at 1.
        /// </summary>
        private int pageCurrent = 0;
        /// <summary>
        /// 判断新股按钮是否改变
        /// </summary>
        private Boolean isChange = false;
        private IContainer components = null;

        /// <summary>
        /// 控制显示哪种数据  
        /// </summary>
        public NewShareOnMarketListCombine()
        {
            InitializeComponent();

            // 给RSS浏览器赋予进度条控制器
            jxmlBrowser.ProgressChanged += (sender, e) =>
            {
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取新股发行上市一览数据");
            };

            // 限定新窗口的打开方式
            jxmlBrowser.BeforeNewWindow += (sender, e) =>
            {
                viewController.WebShowDialog(e.Url, "新股发行上市一览");
                // Cancelling stops the browser from opening its own window, so the link appears
                // only in the controller's dialog.
                e.Cancel = true;
            };
            //给分页赋值
            gridViewPagination1.OnButtonClick += (sender, e) =>
            {
                pageCount = e.PageCount;
                // Converts the 1-based page to zero-based for JumpTo's startIndex = pageSize *
                // pageCurrent + 1; for example, page 3 gives pageCurrent 2 and startIndex 41.
                pageCurrent = e.PageCurrent - 1;
                JumpTo();
            };
            //按钮赋值
            jButtonToolbar.Items = new string[] { "新股发行预告", "新股上市预告" };//初始化按钮信息
            jButtonToolbar.Init();
            jButtonToolbar.ItemClick += (sender, e) =>
            {
                // Once a button has been clicked, OnEntryView stops reloading, so the category
                // chosen here is not reset by a later entry event.
                isChange = true;
                pageCount = 0;
                pageCurrent = 0;
                switch (e.Index)
                {
                    case 0:
                            // Overwrites any classId supplied through the ClassId parameter, and
                            // the next URL is built with it.
                            classId = "38";
                            InitPaging();
                            JumpTo();
                        break;
                    case 1:
                         classId = "39";
                         InitPaging();
                         JumpTo();
                        break;
                }
            }; 
        }

        #region preperities
        
        /// <summary>
        /// 获取服务
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            set
            {
                // Null becomes empty so that url.TrimStart in JumpTo and InitPaging has a string
                // to work on.
                url = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        [TargetParameter("ClassId")]
        public string ClassId
        {
            get { return classId; }
            set { classId = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get { return urlSearchItem; }
            set { urlSearchItem = value == null ? string.Empty : value; }
        }
        #endregion

        #region 事件响应
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Reacts only to entry targets that affect this control; other views' entry events are
            // ignored.
            if (e.Data.Affect(this))
            {
                if (isChange == false)
                {
                    pageCurrent = 0;
                    InitPaging();
                    JumpTo();
                }
            }
        }
        #endregion
        /// <summary>
        /// 调整窗体页面
        /// </summary>
        private void JumpTo()
        {
            // The publication window runs from 180 days before now up to today.
            TimeSpan tsfrom = new TimeSpan(180, 0, 0, 0);
            DateTime pubfrom = new DateTime();
            pubfrom = DateTime.Now - tsfrom;
            string resmethod = "http://{0}/{1}";
            string tempPara = Resx.GetObject<string>("RSS");
            string urlWithParam = string.Format(resmethod, tempPara.TrimEnd('/'), url.TrimStart('/'));
            if (!string.IsNullOrEmpty(classId))
            {
                // classid is appended with "?" as the first query parameter.
                urlWithParam = string.Format("{0}?{1}{2}", urlWithParam, "classid=", classId);
            }
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                // The extra query string is joined with "&" or "?", depending on whether the URL
                // already has a query part.
                urlWithParam = string.Format("{0}{1}{2}", urlWithParam, urlWithParam.Contains("?") ? "&" : "?", urlSearchItem);
            }
            // This step always leaves a "?" in the URL, so the next line can join with "&" without
            // checking.
            urlWithParam = string.Format("{0}{1}pubfrom={2}&pubto={3}",
                                 urlWithParam, urlWithParam.Contains("?") ? "&" : "?", pubfrom.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            // With pageSize 20 and pageCurrent 0, this appends "&size=20&startIndex=1".
            urlWithParam = string.Format("{0}&{1}&{2}",urlWithParam,"size="+pageSize,"startIndex="+(pageSize*pageCurrent+1));
            // The xsl parameter is turned into a template URL by TemplateConfig before the browser
            // loads and transforms the data.
            jxmlBrowser.Navigate(urlWithParam, TemplateConfig.GetXSLTUrl(xsl));
        }
        private void InitPaging()
        {
            try
            {
               
                #region 初始化页面
                
                    // Builds the same URL as JumpTo but without size and startIndex, so the count
                    // covers the whole result set rather than one page.
                    TimeSpan tsfrom = new TimeSpan(180, 0, 0, 0);
                    DateTime pubfrom = new DateTime();
                    pubfrom = DateTime.Now - tsfrom;
                    string resmethod = "http://{0}/{1}";
                    string tempPara = Resx.GetObject<string>("RSS");
                    string mURL = string.Format(resmethod, tempPara.TrimEnd('/'), url.TrimStart('/'));
                    if (!string.IsNullOrEmpty(classId))
                    {
                        mURL = string.Format("{0}?{1}{2}", mURL, "classid=", classId);
                    }
                    if (!string.IsNullOrEmpty(urlSearchItem))
                    {
                        mURL = string.Format("{0}{1}{2}", mURL, mURL.Contains("?") ? "&" : "?", urlSearchItem);
                    }
                    mURL = string.Format("{0}{1}pubfrom={2}&pubto={3}",
                                         mURL, mURL.Contains("?") ? "&" : "?", pubfrom.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
                    int max = 0;
                    // max is written by the first delegate and read by the second, which copies it
                    // into the pagination control's NMax.
                    Utility.ExecuteAsync(() =>
                    {
                        max = Utility.GetRssPageCount(mURL);
                    }, () =>
                    {
                        gridViewPagination1.NMax = max;
                    }, this.gridViewPagination1);

                    // The page size given to the control must match the one JumpTo sends as size,
                    // or the page numbers and the data would disagree.
                    gridViewPagination1.PageSize = pageSize;
                    gridViewPagination1.Paging();
                #endregion
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The child controls in Controls are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Places the toolbar and pagination in a strip across the top and the browser below it
        /// from y = 34, anchored on all sides so it fills the rest of the control when resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.jxmlBrowser = new JXMLBrowser();
            this.gridViewPagination1 = new GridViewPagination();
            this.jButtonToolbar = new JButtonToolbar();
            this.SuspendLayout();
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                    | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 34);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(800, 466);
            this.jxmlBrowser.TabIndex = 6;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                    | System.Windows.Forms.AnchorStyles.Right;
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(451, 6);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(346, 25);
            this.gridViewPagination1.TabIndex = 8;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(2, 14);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(406, 19);
            this.jButtonToolbar.TabIndex = 7;
            this.jButtonToolbar.Tags = null;
            // 
            // NewShareOnMarketListCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gridViewPagination1);
            this.Controls.Add(this.jButtonToolbar);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "NewShareOnMarketListCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
