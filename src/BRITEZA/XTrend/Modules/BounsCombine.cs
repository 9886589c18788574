/*
 * Shows dividend, share-issue and rights-issue notices from the RSS server in an embedded browser
 * that applies an XSLT template. The framework injects the ViewController and the URL, XSLT,
 * ClassId and query-string parameters. The EntryView event, toolbar clicks and the A/B radio
 * buttons then set classId or urlSearchItem and call JumpTo. JumpTo builds one request URL from
 * these shared fields, a fixed size of 100 and a 30-day publication window, and hands it to the
 * browser. The isChange flag, set by any user choice, keeps later entries to the view from
 * replacing what the user picked.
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
    /// <summary>
    /// Lists dividend, share-issue and rights-issue notices of the last 30 days, filtered by
    /// toolbar category and A/B share class, and renders the RSS result through XSLT.
    /// </summary>
    [CombineInfo("情报提示 -- 分红送配")]
    [SmartPart]
    public class BounsCombine : JUserControl
    {
        #region 设计器
        private System.ComponentModel.IContainer components = null;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser;

        private RadioButton rbtA;
        private RadioButton rbtB;

        public BounsCombine()
        {
            InitializeComponent();

            // Both browser handlers call viewController, which is set only through the injected
            // ViewController property, so that injection must happen before the browser starts
            // loading.
            jxmlBrowser.ProgressChanged += (sender, e) => viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取分红速配数据");
            // Links that would open a new window go to the terminal's dialog instead, and Cancel
            // stops the separate browser window.
            jxmlBrowser.BeforeNewWindow += (sender, e) =>
            {
                viewController.WebShowDialog(e.Url, "分红送配");
                e.Cancel = true;
            };

            // Items is assigned after InitializeComponent has reset it to null, and before Init is
            // called.
            jButtonToolbar.Items = new String[] { "除权除息", "分红预案", "分红实施", "增发预案", "增发实施", "配股预案", "配股实施" };
            jButtonToolbar.Init();
            jButtonToolbar.ItemClick += (sender, e) =>
            {
                // Records that the user has chosen a category, so OnEntryView stops reloading the
                // configured default.
                isChange = true;
                // Toolbar index i selects classid 64 + i, so index 3 gives "67"; the Items order
                // above must stay in step with these cases.
                switch (e.Index)
                {
                    case 0:
                        classId = "64";
                        JumpTo();
                        break;
                    case 1:
                        classId = "65";
                        JumpTo();
                        break;
                    case 2:
                        classId = "66";
                        JumpTo();
                        break;
                    case 3:
                        classId = "67";
                        JumpTo();
                        break;
                    case 4:
                        classId = "68";
                        JumpTo();
                        break;
                    case 5:
                        classId = "69";
                        JumpTo();
                        break;
                    case 6:
                        classId = "70";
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
        /// <summary>
        /// These four fields are the shared request state. The framework fills them through the
        /// TargetParameter properties, and the toolbar and radio handlers overwrite classId and
        /// urlSearchItem before calling JumpTo.
        /// </summary>
        string url;
        string xsl;
        string classId;
        string urlSearchItem;
        #endregion

        #region 方法
        /// <summary>
        /// Write-only; the supplied controller receives the progress reports and the new-window
        /// dialogs.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [TargetParameter("URL")]
        public String URL
        {
            get { return url; }
            // A null value is stored as an empty string, so the IsNullOrEmpty tests in JumpTo
            // treat it as not set.
            set { url = value == null ? string.Empty : value; }
        }

        [TargetParameter("XSLT")]
        public String XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// A configured ClassId holds only until the first toolbar click, which overwrites classId.
        /// </summary>
        [TargetParameter("ClassId")]
        public String ClassId
        {
            get { return classId; }
            set { classId = value == null ? string.Empty : value; }
        }

        [TargetParameter("链接查询字符串")]
        public String UrlSearchItem
        {
            get { return urlSearchItem; }
            set { urlSearchItem = value == null ? string.Empty : value; }
        }

        #endregion

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // Only the first entry loads the configured defaults; after a toolbar or radio
                // choice, re-entering the view keeps what is shown.
                if (!isChange)
                {
                    JumpTo();
                }
            }
        }

        void JumpTo()
        {
            DateTime date = new DateTime();
            // The window runs from 30 days ago to today, both written as yyyy-MM-dd so the time of
            // day is dropped.
            TimeSpan span = new TimeSpan(30, 0, 0, 0);
            date = DateTime.Now - span;
            string url = string.Format(@"http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd(new char[] { '/' }), this.url.TrimStart(new char[] { '/' }));
            if (!string.IsNullOrEmpty(classId))
            {
                url = string.Format("{0}?{1}{2}", url, "classid=", classId);
            }
            // classId, when set, adds the '?'; without it the first parameter below adds it.
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                url = string.Format("{0}{1}{2}", url, url.Contains("?") ? "&" : "?", urlSearchItem);
            }
            // Always asks for the first 100 items, because this panel has no paging.
            url = string.Format("{0}{1}{2}&{3}", url, url.Contains("?") ? "&" : "?", "size=" + pageSize, "startIndex=" + 1);
            // pubfrom comes from the date computed above, while pubto reads DateTime.Now again.
            url = string.Format("{0}&pubfrom={1}&pubto={2}", url, date.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            // Hands the finished request URL and the template location derived from xsl to the
            // browser.
            jxmlBrowser.Navigate(url, TemplateConfig.GetXSLTUrl(xsl));
        }

        #region

        /// <summary>
        /// Sent as size on every request; nothing in this class changes it.
        /// </summary>
        int pageSize = 100;
        private Panel jPanel1;
        private TableLayoutPanel jTableLayoutPanel1;
        private JButtonToolbar jButtonToolbar;
        /// <summary>
        /// Nothing resets this to false, so once set it stays set for the life of the control.
        /// </summary>
        bool isChange = false;
        string rbtUrlStr = string.Empty;

        /// <summary>
        /// InitializeComponent sets rbtA.Checked before attaching this handler, so construction
        /// triggers no request. urlSearchItem keeps its configured value until a button actually
        /// changes.
        /// </summary>
        void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            isChange = true;
            // Both buttons share this handler, and it also runs for the button being cleared; only
            // the checked one sets the stype filter, which replaces any configured query string.
            if (rbtA.Checked)
            {
                // The A button sends stype=101 and the B button sends stype=102.
                this.urlSearchItem = "stype=101";
                this.JumpTo();
            }
            if (rbtB.Checked)
            {
                this.urlSearchItem = "stype=102";
                this.JumpTo();
            }
        }

        #endregion

        /// <summary>
        /// Disposes components when the designer created any, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.rbtA = new System.Windows.Forms.RadioButton();
            this.rbtB = new System.Windows.Forms.RadioButton();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jButtonToolbar = new JButtonToolbar();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 36);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(800, 464);
            this.jxmlBrowser.TabIndex = 7;
            // 
            // rbtA
            // 
            this.rbtA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtA.AutoSize = true;
            this.rbtA.BackColor = System.Drawing.SystemColors.Control;
            this.rbtA.Checked = true;
            this.rbtA.Location = new System.Drawing.Point(664, 14);
            this.rbtA.Name = "rbtA";
            this.rbtA.Size = new System.Drawing.Size(41, 16);
            this.rbtA.TabIndex = 13;
            this.rbtA.TabStop = true;
            this.rbtA.Text = "A股";
            this.rbtA.UseVisualStyleBackColor = false;
            this.rbtA.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
            // 
            // rbtB
            // 
            this.rbtB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtB.AutoSize = true;
            this.rbtB.BackColor = System.Drawing.SystemColors.Control;
            this.rbtB.Location = new System.Drawing.Point(723, 14);
            this.rbtB.Name = "rbtB";
            this.rbtB.Size = new System.Drawing.Size(41, 16);
            this.rbtB.TabIndex = 14;
            this.rbtB.Text = "B股";
            this.rbtB.UseVisualStyleBackColor = false;
            this.rbtB.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(800, 35);
            this.jTableLayoutPanel1.TabIndex = 18;
            // 
            // jPanel1
            // 
            this.jPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.rbtB);
            this.jPanel1.Controls.Add(this.jButtonToolbar);
            this.jPanel1.Controls.Add(this.rbtA);
            this.jPanel1.Location = new System.Drawing.Point(0, 0);
            this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(800, 34);
            this.jPanel1.TabIndex = 0;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(2, 16);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(539, 19);
            this.jButtonToolbar.TabIndex = 15;
            this.jButtonToolbar.Tags = null;
            // 
            // BounsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "BounsCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
