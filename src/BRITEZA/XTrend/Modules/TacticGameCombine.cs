using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 策略博弈。
    /// </summary>
    [CombineInfo("策略博弈")]
    [SmartPart]
    public class TacticGameCombine :
        JUserControl
    {
        private ViewController viewController = null;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Button btnSearch;
        private JSplitContainer jSplitContainer1;
        private JXMLBrowser jxmlBrowser1;
        private JWebBrowser jWebBrowser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public TacticGameCombine()
        {
            this.InitializeComponent();
            this.jxmlBrowser1.ProgressChanged += (sender, e) =>
            {
                this.jWebBrowser1.Clear();
                // Clears the article pane on every progress step. The first item of the feed is
                // fetched only once the download reports completion.
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取策略博弈");
                //如果下载完成则获取第一新闻内容连接，并显示网页
                if (e.CurrentProgress == e.MaximumProgress)
                {
                    string mURL = string.Empty;
                    Utility.ExecuteAsync(
                        () =>
                        {
                            //取得第一片文章连接
                            mURL = Utility.GetRssFirstItemLink(searchUrl);
                        },
                        () =>
                        {
                            //显示第一片文章
                            if (!string.IsNullOrEmpty(mURL))
                            {
                                // An empty or missing first link leaves the article pane blank.
                                // Errors appear only in a message box.
                                this.jWebBrowser1.Navigate(mURL);
                            }

                        },
                        (ex) =>
                        {
                            MessageBox.Show(ex.Message);
                        }, this.jWebBrowser1);


                }
            };
            this.jxmlBrowser1.BeforeNewWindow +=
                (sender, e) =>
                {
                    // Pages the list would open in a new window load in the lower browser instead.
                    this.jWebBrowser1.Navigate(e.Url);
                    e.Cancel = true;
                };
        }

        /// <summary>
        /// ViewController。
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }
        }

        /// <summary>
        /// 处理dateBegin控件的ValueChanged事件
        /// </summary>
        /// <param name="sender">触发事件的控件</param>
        /// <param name="e">事件参数</param>
        private void dateBegin_ValueChanged(object sender, EventArgs e)
        {
            // Dropping the "请选择日期" placeholder marks the date as chosen. btnSearch_Click tests for
            // that exact string.
            this.dateBegin.CustomFormat = null;
        }
        /// <summary>
        /// 处理dateEnd控件的ValueChanged事件
        /// </summary>
        /// <param name="sender">触发事件的控件</param>
        /// <param name="e">事件参数</param>
        private void dateEnd_ValueChanged(object sender, EventArgs e)
        {
            this.dateEnd.CustomFormat = null;

        }
        /// <summary>
        /// 处理搜索按钮的Click事件
        /// </summary>
        /// <param name="sender">触发事件的控件</param>
        /// <param name="e">事件参数</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //如果两个日期都不为空
            if (this.dateEnd.CustomFormat != "请选择日期" && this.dateBegin.CustomFormat != "请选择日期")
            {
                //并且两个日期不相等
                if (this.dateBegin.Value.ToString("yyyy-MM-dd") != this.dateEnd.Value.ToString("yyyy-MM-dd"))
                {
                    //并且起始日期大于结束日期
                    if (this.dateBegin.Value > this.dateEnd.Value)
                    {
                        //则需检查日期的合法性
                        MessageBox.Show("起始日期不能大于结束日期");
                        return;
                    }
                }
            }



            string dateBeginStr = string.Empty;
            string dateEndStr = string.Empty;
            DateTime tempDateTime = new DateTime();

            TimeSpan timeOne = new TimeSpan(1, 0, 0, 0);
            //起始时间
            if (this.dateBegin.CustomFormat != "请选择日期")
            {
                dateBeginStr = this.dateBegin.Value.ToString("yyyy-MM-dd");
            }

            //结束时间
            if (this.dateEnd.CustomFormat != "请选择日期")
            {
                // pubto is sent as the day after the chosen end date. An unchosen end gives an
                // empty "pubto=".
                tempDateTime = (this.dateEnd.Value + timeOne);
                dateEndStr = tempDateTime.ToString("yyyy-MM-dd");
            }

            // Both ends are trimmed so exactly one '/' joins host and path. The extra parameters
            // use '&', which assumes URL already contains '?'.
            this.searchUrl = string.Format("http://{0}/{1}&{2}&{3}&{4}"
                    , Resx.GetObject<string>("RSS").TrimEnd('/')
                    , this.url.TrimStart('/')
                    , "pubfrom=" + dateBeginStr
                    , "pubto=" + dateEndStr
                    , "size=1000000");


            JumpTo();
        }

        private string url;
        private string xsl;
        /// <summary>
        /// Set by both the search button and OnEntryView. The progress handler reads it to fetch
        /// the first article link.
        /// </summary>
        private string searchUrl = string.Empty;
        private string classId = string.Empty;

        /// <summary>
        /// URL。
        /// </summary>
        [TargetParameter("URL")]
        public string URL
        {
            get { return this.url; }
            set { this.url = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// XSLT。
        /// </summary>
        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return this.xsl; }
            set { this.xsl = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 显示视图事件处理。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {

            if (e.Data.Affect(this))
            {
                // 媒体新闻在设置的 RSS 主机上
                string rss = Resx.GetObject<string>("RSS").TrimEnd('/');
                // Known class ids map to fixed MediaNews XML files. Any other value, including a
                // null URL, falls back to 120.xml.
                switch (url)
                {
                    case "pub/rss/rss.jsp?classid=122":
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/122.xml", rss);
                        break;
                    case "pub/rss/rss.jsp?classid=127":
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/127.xml", rss);
                        break;
                    case "pub/rss/rss.jsp?classid=119":
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/119.xml", rss);
                        break;
                    case "pub/rss/rss.jsp?classid=120":
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/120.xml", rss);
                        break;
                    case "pub/rss/rss.jsp?classid=121":
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/121.xml", rss);
                        break;
                    default:
                        searchUrl = string.Format("http://{0}/pub/rss/MediaNews/120.xml", rss);
                        break;
                }

                if (!string.IsNullOrEmpty(searchUrl))
                {
                    JumpTo();
                }
            }
        }

        /// <summary>
        /// 网页跳转
        /// </summary>
        private void JumpTo()
        {
            // The list is rendered with the XSLT named by the XSLT parameter and resolved through
            // TemplateConfig.
            this.jxmlBrowser1.Navigate(searchUrl, TemplateConfig.GetXSLTUrl(xsl));
        }

        /// <summary>
        /// 文章摘要零时显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jSplitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the list pane at one third of the height. For example, a 469-pixel container
            // gives a 156-pixel top pane.
            this.jSplitContainer1.Panel1.Height = this.jSplitContainer1.Height / 3;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jxmlBrowser1 = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.dateBegin);
            this.panel2.Controls.Add(this.dateEnd);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(853, 30);
            this.panel2.TabIndex = 0;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始时间：";
            // btnSearch
            this.btnSearch.Location = new System.Drawing.Point(617, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // dateBegin
            this.dateBegin.CustomFormat = "请选择日期";
            this.dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBegin.Location = new System.Drawing.Point(91, 6);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(200, 21);
            this.dateBegin.TabIndex = 2;
            this.dateBegin.ValueChanged += new System.EventHandler(this.dateBegin_ValueChanged);
            // dateEnd
            this.dateEnd.CustomFormat = "请选择日期";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(380, 6);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(200, 21);
            this.dateEnd.TabIndex = 2;
            this.dateEnd.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "结束时间：";
            // panel1
            this.panel1.Controls.Add(this.jSplitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(853, 469);
            this.panel1.TabIndex = 1;
            // jSplitContainer1
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel1.Controls.Add(this.jxmlBrowser1);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(853, 150);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            this.jSplitContainer1.Panel1MinSize = 0;
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel2.Controls.Add(this.jWebBrowser1);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 156);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(853, 313);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Panel2MinSize = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(853, 469);
            this.jSplitContainer1.SplitterDistance = 150;
            this.jSplitContainer1.TabIndex = 0;
            this.jSplitContainer1.Text = "jSplitContainer1";
            this.jSplitContainer1.SizeChanged += new System.EventHandler(this.jSplitContainer1_SizeChanged);
            // jxmlBrowser1
            this.jxmlBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jxmlBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jxmlBrowser1.Name = "jxmlBrowser1";
            this.jxmlBrowser1.ScrollBarsEnabled = true;
            this.jxmlBrowser1.Size = new System.Drawing.Size(853, 150);
            this.jxmlBrowser1.TabIndex = 1;
            // jWebBrowser1
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(853, 313);
            this.jWebBrowser1.TabIndex = 1;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(859, 511);
            this.tableLayoutPanel1.TabIndex = 2;
            // TacticGameCombine
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TacticGameCombine";
            this.Size = new System.Drawing.Size(859, 511);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
