/*
 * Shows the latest announcements from an RSS host in an XML browser styled by an XSLT, with a
 * two-button market toolbar and a paging control. Target parameters supply the path, stylesheet,
 * class id and extra query text. An entry-view event or a toolbar click resets the page, recounts
 * the pages through InitPaging and then loads the page through JumpTo. A paging click stores the
 * control's page state and reloads. After any toolbar click, isChange makes later entry-view
 * events skip the reload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using ZedGraph;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.IoC;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

using Utility = BRITEZA.XTrend.Common.Utility;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo( "情报提示 -- 最新公告" )]
    [SmartPart]
    public class LatestReportCombine : JUserControl
    {
        #region 设计器
        private System.ComponentModel.IContainer components = null;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser;
        private JButtonToolbar jButtonToolbar;
        private GridViewPagination gridViewPagination1;

        public LatestReportCombine()
        {
            InitializeComponent();

            this.jxmlBrowser.ProgressChanged += delegate( object sender, System.Windows.Forms.WebBrowserProgressChangedEventArgs e )
            {
                // Browser progress goes to the injected viewController, so the ViewController
                // property must be set before the browser starts loading.
                this.viewController.SetProgress( (Int32)e.CurrentProgress, (Int32)e.MaximumProgress, "正在获取最新公告" );
            };

            this.jxmlBrowser.BeforeNewWindow += delegate( object sender, WebBrowserExtendedNavigatingEventArgs e )
            {
                // The link opens in the controller's dialog, and setting Cancel stops the browser
                // from opening its own window.
                this.viewController.WebShowDialog( e.Url, "最新公告" );
                e.Cancel = true;
            };

            this.gridViewPagination1.OnButtonClick += delegate( object sender, PageEventArgs e )
            {
                this.pageCount = e.PageCount;
                // The control reports one-based pages and pageCurrent is zero-based, so page 3
                // becomes 2, which gives startIndex 21 when pageSize is 10.
                this.pageCurrent = e.PageCurrent - 1;
                JumpTo();
            };

            jButtonToolbar.Items = new String[] { "沪市", "深市" };
            jButtonToolbar.Init();
            jButtonToolbar.ItemClick += delegate( object sender, ItemEventArgs e )
                {
                    this.pageCurrent = 0;
                    this.pageCount = 0;
                    // Once set, this flag is never cleared, so OnEntryView stops reloading and the
                    // chosen market stays on screen.
                    isChange = true;
                    switch ( e.Index )
                    {
                        case 0:
                            // The first item, 沪市, sends market=2 and the second, 深市, sends
                            // market=1. Either one replaces any UrlSearchItem given as a target
                            // parameter.
                            urlSearchItem = "market=2";
                            InitPaging();
                            JumpTo();
                            break;
                        case 1:
                            urlSearchItem = "market=1";
                            InitPaging();
                            JumpTo();
                            break;
                    }
                };
        }
        #endregion

        #region 控件
        ViewController viewController;
        #endregion

        #region 数据
        int pageSize = 10;
        int pageCount = 0;
        int pageCurrent = 0;
        bool isChange = false;
        string url;
        string xsl;
        string classId;
        string urlSearchItem;
        #endregion

        #region 方法
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [TargetParameter( "URL" )]
        public String URL
        {
            get { return url; }
            // A null value is stored as an empty string, and the other three setters do the same.
            set { url = value == null ? string.Empty : value; }
        }

        [TargetParameter( "XSLT" )]
        public String XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? string.Empty : value; }
        }

        [TargetParameter( "ClassId" )]
        public String ClassId
        {
            get { return classId; }
            set { classId = value == null ? string.Empty : value; }
        }

        [TargetParameter( "链接查询字符串" )]
        public String UrlSearchItem
        {
            get { return urlSearchItem; }
            set { urlSearchItem = value == null ? string.Empty : value; }
        }

        #endregion
        /// <summary>
        /// 侦听菜单切换
        /// </summary>
        [EventSubscription( "topic://BRITEZA.RENRILIN.Client/EntryView" )]
        public void OnEntryView( object sender, JEventArgs<Target> e )
        {
            // Affect decides whether the entry being shown is this part. Other entries are
            // ignored.
            if ( e.Data.Affect( this ) )
            {
                if ( isChange )
                {
                    return;
                }
                this.pageCurrent = 0;
                InitPaging();
                JumpTo();
            }
        }

        void JumpTo()
        {
            // date ends up as tomorrow and is used as the pubto bound.
            DateTime date = new DateTime();
            TimeSpan span = new TimeSpan( 1, 0, 0, 0 );
            date = DateTime.Now + span;
            // The host comes from the "RSS" resource. Trailing slashes are trimmed from both
            // parts, so only the single '/' in the format separates them.
            string url = string.Format( @"http://{0}/{1}", Resx.GetObject<string>( "RSS" ).TrimEnd( new char[] { '/' } ), this.url.TrimEnd( new char[] { '/' } ) );
            if ( !string.IsNullOrEmpty( classId ) )
            {
                url = string.Format( "{0}?{1}{2}", url, "classid=", classId );
            }
            // classId, when set, adds the '?'; without it the first parameter below adds it.
            if ( !string.IsNullOrEmpty( urlSearchItem ) )
            {
                url = string.Format( "{0}{1}{2}", url, url.Contains( "?" ) ? "&" : "?", urlSearchItem );
            }
            // With pageSize 10 and pageCurrent 0 this appends size=10&startIndex=1, so startIndex
            // is one-based.
            url = string.Format( "{0}{1}{2}&{3}", url, url.Contains( "?" ) ? "&" : "?", "size=" + pageSize, "startIndex=" + ( ( this.pageSize * this.pageCurrent ) + 1 ) );
            // The publish window runs from today to tomorrow in yyyy-MM-dd form, for example
            // pubfrom set to today's date and pubto to the next day.
            url = string.Format( "{0}&pubfrom={1}&pubto={2}", url, DateTime.Now.ToString( "yyyy-MM-dd" ), date.ToString( "yyyy-MM-dd" ) );
            // The stylesheet name is resolved to a URL by TemplateConfig and passed along with the
            // data URL.
            this.jxmlBrowser.Navigate( url, TemplateConfig.GetXSLTUrl( xsl ) );
        }

        /// <summary>
        /// 对高亮分页控件的初始化参数
        /// 顺序不可变
        /// </summary>
        private void InitPaging()
        {
            try
            {
                DateTime date = new DateTime();
                TimeSpan span = new TimeSpan( 1, 0, 0, 0 );
                date = DateTime.Now + span;
                // The count query uses the fixed rss2.jsp path instead of the URL property. It
                // applies the same classid, search and date filters but has no size or startIndex.
                string mURL = string.Format( "http://{0}/{1}", Resx.GetObject<string>( "RSS" ).TrimEnd( new char[] { '/' } ), "pub/rss/rss2.jsp" );
                if ( !string.IsNullOrEmpty( classId ) )
                {
                    mURL = string.Format( "{0}?{1}{2}", mURL, "classid=", classId );
                }
                if ( !string.IsNullOrEmpty( urlSearchItem ) )
                {
                    mURL = string.Format( "{0}{1}{2}", mURL, mURL.Contains( "?" ) ? "&" : "?", urlSearchItem );
                }
                mURL = string.Format( "{0}{1}pubfrom={2}&pubto={3}", mURL, mURL.Contains( "?" ) ? "&" : "?", DateTime.Now.ToString( "yyyy-MM-dd" ), date.ToString( "yyyy-MM-dd" ) );
                int mMax = 0;
                // The first delegate fetches the count and the second writes it into NMax.
                // gridViewPagination1 is passed as the control the call works with.
                Utility.ExecuteAsync( delegate() { mMax = Utility.GetRssPageCount( mURL ); },
                                  delegate() { gridViewPagination1.NMax = mMax; },
                                  gridViewPagination1 );

                // PageSize is set before Paging runs, matching the fixed order the summary
                // requires.
                this.gridViewPagination1.PageSize = this.pageSize;
                this.gridViewPagination1.Paging();
            }
            catch ( Exception ex )
            {
                // Any failure here is only shown in a message box. Callers still call JumpTo
                // afterwards, so the page loads even when the count fails.
                MessageBox.Show( ex.Message );
            }
        }

        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.gridViewPagination1 = new BRITEZA.XTrend.Modules.GridViewPagination();
            this.jButtonToolbar = new JButtonToolbar();
            this.SuspendLayout();
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 34);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(800, 466);
            this.jxmlBrowser.TabIndex = 4;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(453, 7);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(348, 25);
            this.gridViewPagination1.TabIndex = 6;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(2, 14);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(277, 19);
            this.jButtonToolbar.TabIndex = 5;
            this.jButtonToolbar.Tags = null;
            // 
            // LatestReportCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gridViewPagination1);
            this.Controls.Add(this.jButtonToolbar);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "LatestReportCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
