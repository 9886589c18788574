/*
 * Shows a paged RSS listing of analysis comments from the last seven days in an XML browser, which
 * renders it through an XSLT template, with a pager bar above it. The host injects a
 * ViewController and sets the URL, XSLT, ClassId and search-string parameters. When an EntryView
 * event targets this control, it resets to the first page, starts an asynchronous item count for
 * the pager, and loads the page. Later pager clicks change the page index and reload. Links that
 * would open a new window go to the ViewController instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("情报提示 --分析评论")]
    [SmartPart]
    public class AnalyseCommentCombine : UserControl
    {
        #region Field
        /// <summary>
        /// Set through the ViewController property; the progress and new-window handlers use it, so
        /// it must be set before the browser starts loading.
        /// </summary>
        private ViewController viewController;
        /// <summary>
        /// RSS URL
        /// </summary>
        private string url;

        /// <summary>
        /// XML转换所使用的XSLT文件路径
        /// </summary>
        private string xsl;

        /// <summary>
        /// RSS查询参数
        /// </summary>
        private string classId;
        /// <summary>
        /// Extra query text appended as-is after classid, joined with "&amp;" or "?" depending on
        /// whether the URL already has a query.
        /// </summary>
        private string urlSearchItem;

        private JTableLayoutPanel jTableLayoutPanel1;
        private GridViewPagination gridViewPagination1;
        private JXMLBrowser jxmlBrowser1;

       /// <summary>
       /// pageSize and the zero-based pageCurrent together give the 1-based startIndex sent to the
       /// feed.
       /// </summary>
       private int pageSize = 10;                                       // 每页显示的条数信息
        private int pageCount = 0;                                       // 总页数，初始化为0 
        private int pageCurrent = 0;                                     // 当前页，初始化为0

        private IContainer components = null;
        #endregion

        public  AnalyseCommentCombine()
        {
            InitializeComponent();

            // Forwards load progress to the host's progress display, cast to int.
            this.jxmlBrowser1.ProgressChanged += (sender, e) =>
            {
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取分析评论数据");
            };

            // A link asking for a new window opens in a ViewController dialog, and Cancel stops
            // the browser's own window.
            this.jxmlBrowser1.BeforeNewWindow += (sender, e) =>
            {
                this.viewController.WebShowDialog(e.Url, "FenXiPingLun");
                e.Cancel = true;
            };

            // The pager reports a 1-based page, stored here zero-based: page 3 becomes pageCurrent
            // 2, which JumpTo turns into startIndex 21 with 10 per page.
            this.gridViewPagination1.OnButtonClick += (sender, e) =>
            {
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent - 1;       // pageCurent为当前页，初始化时为0
                JumpTo();
            };
        }

        /// <summary>
        /// 注入View Controller
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        [TargetParameter("URL")]
        public string URL
        {
            set
            {
                // Null becomes empty. JumpTo and InitPaging call TrimStart on url, so this setter
                // must have run before they do.
                url = value == null ? string.Empty : value;
            }
            get
            {
                return url;
            }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            set
            {
                xsl = value == null ? string.Empty : value;
            }
            get
            {
                return xsl;
            }
        }

        [TargetParameter("ClassId")]
        public string ClassId
        {
            set
            {
                classId = value == null ? string.Empty : value;
            }
            get
            {
                return classId;
            }
        }

        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            set
            {
                urlSearchItem = value == null ? string.Empty : value;
            }
            get
            {
                return urlSearchItem;
            }
        }


        /// <summary>
        /// 订阅入口视图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Acts only when the event's target affects this control. The count request goes out
            // before the first page loads.
            if (e.Data.Affect(this))
            {
                pageCurrent = 0;
                this.InitPaging();
                JumpTo();
            }
        }

        /// <summary>
        /// 跳转到相关页面
        /// </summary>
        private void JumpTo()
        {

            //生成系统近７天内的rss
            DateTime dt = new DateTime();
            // The window runs from seven days before now to now, both sent as yyyy-MM-dd in
            // pubfrom and pubto.
            TimeSpan ts = new TimeSpan(7, 0, 0, 0);
            dt = DateTime.Now - ts;
            string sURL = "http://{0}/{1}";
            sURL = string.Format(sURL, Resx.GetObject<string>("RSS").TrimEnd('/'),
                                                        url.TrimStart('/'));
            if (!string.IsNullOrEmpty(classId))
            {
                sURL = string.Format("{0}?{1}{2}", sURL, "classid=", classId);
            }
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                sURL = string.Format("{0}{1}{2}", sURL, sURL.Contains("?") ? "&" : "?", urlSearchItem);
            }
            // Once this step has run, the URL always has a "?", so the date pair below can start
            // with "&" unconditionally.
            sURL = string.Format("{0}{1}{2}&{3}",sURL, sURL.Contains("?") ? "&" : "?", "size=" + pageSize,
                                                "startIndex=" + ((pageSize * pageCurrent)+1));
            //计算默认的时间参数
            sURL = string.Format("{0}&{1}={2}&{3}={4}", sURL, "pubfrom", dt.ToString("yyyy-MM-dd"), "pubto", DateTime.Now.ToString("yyyy-MM-dd"));
            //根据时间链接
            this.jxmlBrowser1.Navigate(sURL, TemplateConfig.GetXSLTUrl(xsl ));
        }

        /// <summary>
        /// 根据给定的RSSURL来初始化页面以初始化分页参数
        /// </summary>
        private void InitPaging()
        {
            try
            {
                //生成系统近７天内的rss
                DateTime dt = new DateTime();
                TimeSpan ts = new TimeSpan(7, 0, 0, 0);
                Int32 max = 0;
                dt = DateTime.Now - ts;
                // Same URL as JumpTo but without size and startIndex, so the count covers the
                // whole seven-day result.
                string sURL = "http://{0}/{1}";
                sURL = string.Format(sURL, Resx.GetObject<string>("RSS").TrimEnd('/'),
                                                        url.TrimStart('/'));
                if (!string.IsNullOrEmpty(classId))
                {
                    sURL = string.Format("{0}?{1}{2}", sURL, "classid=", classId);
                }
                if (!string.IsNullOrEmpty(urlSearchItem))
                {
                    sURL = string.Format("{0}{1}{2}", sURL, sURL.Contains("?") ? "&" : "?", urlSearchItem);
                }

                //计算默认的时间参数
                sURL = string.Format("{0}{1}{2}={3}&{4}={5}", sURL, sURL.Contains("?") ? "&" : "?", "pubfrom", dt.ToString("yyyy-MM-dd"), "pubto", DateTime.Now.ToString("yyyy-MM-dd"));
                max = 0;

                //启用获取最大记录的异步，提高系统初始化时的响应速度
                Utility.ExecuteAsync(() =>
                {
                    // max is captured by both lambdas, so the count stored here is what the second
                    // lambda hands to the pager.
                    max = Utility.GetRssPageCount(sURL);//向中间件发送者条请求，表示要获得最大记录数
                },
                     () =>
                     {
                         this.gridViewPagination1.NMax = max;
                     }, this.gridViewPagination1); 
                // PageSize is set before Paging so the pager splits the count into pages of this
                // control's size.
                this.gridViewPagination1.PageSize = this.pageSize;
                this.gridViewPagination1.Paging();//执行页面初始化
                
            }
            catch (Exception ex)
            {
                // Errors while building the URL or starting the count are shown to the user, not
                // thrown, so OnEntryView still goes on to JumpTo.
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill browser is added before the Top panel, so the panel takes the top strip and the
        /// browser fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel1 = new JTableLayoutPanel();
            this.gridViewPagination1 = new GridViewPagination();
            this.jxmlBrowser1 = new JXMLBrowser();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Controls.Add(this.gridViewPagination1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(549, 37);
            this.jTableLayoutPanel1.TabIndex = 0;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(212, 8);
            this.gridViewPagination1.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(337, 29);
            this.gridViewPagination1.TabIndex = 0;
            // 
            // jxmlBrowser1
            // 
            this.jxmlBrowser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.jxmlBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jxmlBrowser1.Location = new System.Drawing.Point(0, 37);
            this.jxmlBrowser1.Name = "jxmlBrowser1";
            this.jxmlBrowser1.ScrollBarsEnabled = true;
            this.jxmlBrowser1.Size = new System.Drawing.Size(549, 294);
            this.jxmlBrowser1.TabIndex = 1;
            // 
            // AnalyseCommentCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.jxmlBrowser1);
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "AnalyseCommentCombine";
            this.Size = new System.Drawing.Size(549, 331);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
