/*
 * Shows shareholder-meeting items from an RSS feed in an XML browser that applies an XSLT
 * template. Settings arrive through the target-parameter properties. An entry-view event or a
 * choice between the A and B share radio buttons calls JumpTo, which builds the feed URL from
 * those settings plus a fixed page size and a seven-day date window, then navigates. Browser
 * progress and new-window requests are routed to the injected ViewController.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("情报提示 -- 股东大会")]
    [SmartPart]
    public class StockHolderMettingCombine : BRITEZA.XTrend.Controls.JUserControl
    {
        //全局URL变量
        string btnUrlStr = String.Empty;
        string stockHolderUrlStr = string.Empty;
        
        //全局ViewController变量
        ViewController viewController;

        /// <summary>
        /// Set through the target-parameter properties below, which turn null into an empty string
        /// so JumpTo can trim and test these values.
        /// </summary>
        string url;
        string xsl;
        string classId;
        string urlSearchItem;

        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser;
        private RadioButton ARadio;
        private RadioButton BRadio;
        private IContainer components = null;

        //是否曾经点击过ARB按钮
        bool isChange = false;                        
        
        //页面大小
        int pageSize = 500;
        
        //构造函数
        public StockHolderMettingCombine()
        {
            // Both handlers call viewController, which is assigned through the ViewController
            // property rather than here.
            InitializeComponent();

            //注册全局Handler
            this.jxmlBrowser.ProgressChanged += delegate(Object sender, WebBrowserProgressChangedEventArgs e)
            {
                viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取股东大会数据");                
            };

            //弹出网页
            this.jxmlBrowser.BeforeNewWindow += delegate(Object sender, BRITEZA.XTrend.Controls.WebBrowserExtendedNavigatingEventArgs e)
            {
                this.viewController.WebShowDialog(e.Url, "股东大会");               
                // Cancelling keeps the browser from opening its own window, since the page is
                // already shown in the dialog.
                e.Cancel = true;
            };
        }
        
        //注入ViewController服务
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            set { url = (value == null) ? string.Empty : value; }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return xsl; }
            set { xsl = (value == null) ? string.Empty : value; }
        }

        [TargetParameter("ClassId")]
        public string ClassId
        {
            get { return classId; }
            set { classId = (value == null) ? string.Empty : value; }
        }       

        [TargetParameter("链接查询字符串")]
        public string UrlSearchItem
        {
            get { return urlSearchItem; }
            set { urlSearchItem = (value == null) ? string.Empty : value; }
        }



        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            //如果配置界面点击确定...就刷新
            if(e.Data.Affect(this))           
            {              
                // Once the user has picked A or B, entry events no longer renavigate, so the radio
                // choice stays on screen.
                if (isChange == false)
                {
                    JumpTo(); 
                }              
            }
        }  


        private void JumpTo()
        {
            DateTime endTime = new DateTime() ;
            // pubfrom is today and pubto is seven days later, so only items dated within the
            // coming week are requested.
            TimeSpan day = new TimeSpan(7, 0, 0, 0);
            endTime = DateTime.Now + day;

            //合成URL
            string orignalUrl = @"http://{0}/{1}";
            string rssUrl = string.Format(orignalUrl, Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));

            if (!String.IsNullOrEmpty(classId))
            {
                // classid, when set, adds the "?"; without it the first parameter below adds it.
                rssUrl = string.Format("{0}?{1}{2}", rssUrl, "classid=", classId);
            }          

            if (!String.IsNullOrEmpty(urlSearchItem))
            {
                // Appends with "&" if a query already exists, otherwise starts one with "?".
                rssUrl = string.Format("{0}{1}{2}", rssUrl, rssUrl.Contains("?") ? "&" : "?", urlSearchItem);
            };
           
            rssUrl = string.Format("{0}{1}{2}&{3}", rssUrl, rssUrl.Contains("?") ? "&" : "?", ("size=" + pageSize), ("startIndex=" + 1));
            rssUrl = string.Format("{0}&pubfrom={1}&pubto={2}", rssUrl, (DateTime.Now).ToString("yyyy-MM-dd"), (endTime).ToString("yyyy-MM-dd"));  
                                   
            this.jxmlBrowser.Navigate(rssUrl, TemplateConfig.GetXSLTUrl(xsl));
        }
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            isChange = true;
            // Both buttons share this handler, and whichever is checked overwrites the configured
            // query string with its stype value and reloads.
            if (this.ARadio.Checked)
            {
                urlSearchItem = "stype=101";
                JumpTo();
            }

            if (this.BRadio.Checked)
            {
                urlSearchItem = "stype=102";
                JumpTo();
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

        private void InitializeComponent()
        {
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.ARadio = new RadioButton();
            this.BRadio = new RadioButton();
            this.SuspendLayout();
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.jxmlBrowser.BackColor = SystemColors.Control;
            this.jxmlBrowser.Location = new Point(0, 33);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.Size = new Size(800, 473);
            this.jxmlBrowser.TabIndex = 7;
            // 
            // ARadio
            // 
            this.ARadio.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ARadio.AutoSize = true;
            this.ARadio.BackColor = SystemColors.Control;
            this.ARadio.Checked = true;
            this.ARadio.Location = new Point(693, 11);
            this.ARadio.Name = "ARadio";
            this.ARadio.Size = new Size(41, 16);
            this.ARadio.TabIndex = 10;
            this.ARadio.TabStop = true;
            this.ARadio.Text = "A股";
            this.ARadio.UseVisualStyleBackColor = false;
            this.ARadio.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // BRadio
            // 
            this.BRadio.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.BRadio.AutoSize = true;
            this.BRadio.BackColor = SystemColors.Control;
            this.BRadio.Location = new Point(740, 11);
            this.BRadio.Name = "BRadio";
            this.BRadio.Size = new Size(41, 16);
            this.BRadio.TabIndex = 11;
            this.BRadio.Text = "B股";
            this.BRadio.UseVisualStyleBackColor = false;
            this.BRadio.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // StockHolderMettingCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.BRadio);
            this.Controls.Add(this.ARadio);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "StockHolderMettingCombine";
            this.Size = new Size(800, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
