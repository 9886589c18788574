/*
 * Shows a paged RSS listing of issuing and listing items from the last 180 days in an XML browser,
 * which renders it through an XSLT template, with a pager above it. The host injects a
 * ViewController and sets the URL, XSLT, ClassId and search-string parameters. When an EntryView
 * event targets this control, it resets to page one, asks asynchronously for the total count for
 * the pager, and loads the page. Pager clicks change the zero-based page index and reload.
 * New-window links are routed to the ViewController.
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
    [CombineInfo("情报提示 --发行上市")]
    [SmartPart]
    public class PublishOnMarketCombine : UserControl
    {
        #region Field
        /// <summary>
        /// Set through the ViewController property and used by the progress and new-window
        /// handlers, so it must be present before any page loads.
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
        private string urlSearchItem;

        private TableLayoutPanel jTableLayoutPanel1;
        private GridViewPagination gridViewPagination1;
        private JXMLBrowser jxmlBrowser;

        /// <summary>
        /// Twenty items per page. The feed receives them as size=20 and a 1-based startIndex.
        /// </summary>
        private  int pageSize = 20;                                       // 每页显示的条数信息
        private  int pageCount = 0;                                       // 总页数，初始化为0 
        private  int pageCurrent = 0;                                     // 当前页，初始化为0  

        private IContainer components = null;
        #endregion

        public PublishOnMarketCombine()
        {
            InitializeComponent();

            // Reports browser load progress to the host, cast to int.
            this.jxmlBrowser.ProgressChanged += (sender, e) =>
            {
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取发行上市数据");
            };

            // A link asking for a new window opens as a ViewController dialog, and Cancel stops
            // the browser's own popup.
            this.jxmlBrowser.BeforeNewWindow += (sender, e) =>
            {
                this.viewController.WebShowDialog(e.Url, "FaXingShangShi");
                e.Cancel = true;
            };

            // The pager's page is 1-based and is stored zero-based: page 2 becomes pageCurrent 1.
            this.gridViewPagination1.OnButtonClick += (sender, e) =>
            {
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent - 1;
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

        /// <summary>
        /// 设置URL。
        /// </summary>
        [TargetParameter("URL")]
        public string URL
        {
            set
            {
                // Null is stored as empty. url starts out null and both URL builders call
                // TrimStart on it, so this must be set first.
                url = value == null ? string.Empty : value;
            }
            get
            {
                return url;
            }
        }

        /// <summary>
        /// 设置XSLT URL。
        /// </summary>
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
        /// <summary>
        /// 设置ClassId。
        /// </summary>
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
        /// <summary>
        /// 设置URL查询条件。
        /// </summary>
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
            // Ignores EntryView events whose target does not affect this control.
            if (e.Data.Affect(this))
            {
                pageCurrent = 0;
                this.InitPaging();//发送获取总记录数的异步请求，这种设计使页面的初始化更加灵活
                JumpTo();       //发送获取在当前条件下的模型数据的异步请求
            }

        }

        /// <summary>
        /// 跳转到相关页面
        /// </summary>
        private void JumpTo()
        {
            //生成系统近半年内的rss
            TimeSpan ts = new TimeSpan(180, 0, 0, 0);
            // The window runs from 180 days before now to now, sent as yyyy-MM-dd.
            DateTime dt = new DateTime();
            dt = DateTime.Now - ts;

            string sURL = "http://{0}/{1}";
            // Trimming both slashes leaves exactly one between the RSS host and the path.
            sURL = string.Format(sURL, Resx.GetObject<string>("RSS").TrimEnd('/'),
                                                        url.TrimStart('/'));
            // classId, when set, adds the "?", so it has to come before any parameter joined with
            // "&"; without it the first parameter below adds the "?".
            if (!string.IsNullOrEmpty(classId))
            {
                sURL = string.Format("{0}?{1}{2}", sURL, "classid=", classId);
            }
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                sURL = string.Format("{0}{1}{2}", sURL, sURL.Contains("?") ? "&" : "?", urlSearchItem);
            }

            // If neither classid nor a search string added a "?", the date pair adds it, so size
            // and startIndex below can always use "&".
            sURL = string.Format("{0}{1}{2}={3}&{4}={5}", sURL, sURL.Contains("?") ? "&" : "?", "pubfrom", dt.ToString("yyyy-MM-dd"), "pubto", DateTime.Now.ToString("yyyy-MM-dd"));

            // startIndex is 1-based: with 20 per page, pageCurrent 0 gives 1 and pageCurrent 2
            // gives 41.
            sURL = string.Format("{0}&{1}&{2}", sURL, "size=" + this.pageSize,
                                                        "startIndex=" + ((pageSize * pageCurrent) + 1));

            this.jxmlBrowser.Navigate(sURL, TemplateConfig.GetXSLTUrl(xsl));
        }

        /// <summary>
        /// 根据给定的RSSURL来初始化页面以初始化分页参数
        /// </summary>
        private void InitPaging()
        {
            try
            {
                //生成系统近半年内的rss
                TimeSpan ts = new TimeSpan(180, 0, 0, 0);
                DateTime dt = new DateTime();
                dt = DateTime.Now - ts;
                Int32 max = 0;

                // Same URL as JumpTo, minus size and startIndex, so the count covers every item in
                // the 180-day window.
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

                sURL = string.Format("{0}{1}{2}={3}&{4}={5}", sURL, sURL.Contains("?") ? "&" : "?", "pubfrom", dt.ToString("yyyy-MM-dd"), "pubto", DateTime.Now.ToString("yyyy-MM-dd"));

                max = 0;
                Utility.ExecuteAsync(() =>
                {
                    // max is captured by both lambdas, so the count set here is what the second
                    // lambda writes into the pager.
                    max = Utility.GetRssPageCount(sURL);//向中间件发送者条请求，表示要获得最大记录数
                },
                     () =>
                     {
                         this.gridViewPagination1.NMax = max;
                     }, this.gridViewPagination1);
                // PageSize is set before Paging so the pager uses twenty per page when it computes
                // pages.
                this.gridViewPagination1.PageSize = this.pageSize;
                this.gridViewPagination1.Paging();

            }
            catch (Exception ex)
            {
                // Errors here are shown to the user and swallowed, so OnEntryView still calls
                // JumpTo afterward.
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
        /// A single fixed 550-pixel column holds the pager anchored bottom-right. The Fill browser
        /// is added before the Top panel, so the panel takes the top strip and the browser fills
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridViewPagination1 = new GridViewPagination();
            this.jxmlBrowser = new JXMLBrowser();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 550F));
            this.jTableLayoutPanel1.Controls.Add(this.gridViewPagination1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(550, 36);
            this.jTableLayoutPanel1.TabIndex = 0;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(213, 6);
            this.gridViewPagination1.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(337, 30);
            this.gridViewPagination1.TabIndex = 0;
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jxmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 36);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(550, 332);
            this.jxmlBrowser.TabIndex = 1;
            // 
            // PublishOnMarketCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jxmlBrowser);
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "PublishOnMarketCombine";
            this.Size = new System.Drawing.Size(550, 368);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
