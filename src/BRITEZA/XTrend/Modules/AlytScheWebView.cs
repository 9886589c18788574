using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 个股分析师研报员工版WebView。
    /// </summary>
    [SmartPart]
    public class AlytScheWebView :  FrmDialog
    {
        private string orgUrl;
        private string url;
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// When true, OnEntryWebView appends "&amp;e=" plus the token, which assumes URL already
        /// has a query string.
        /// </summary>
        private bool encrypt = false;

        private int popFormWidth = 870;     //窗口宽度
        private int popFormHeight = 640;     //窗口高度　

        /// <summary>
        /// This is the sender of the last EntryWebView event. The Navigating handler casts it to
        /// AnalystResearch, so any other sender gives null there.
        /// </summary>
        private object OpenSender = null;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public AlytScheWebView()
        {
            this.InitializeComponent();
            
            this.Icon = Custom.GetFormIcon();
            this.webBrowser1.Navigating += (sender, e) =>
            {
                string url = e.Url.ToString();
                int i = url.IndexOf('?');
                // Requires a '?' after position 0. Everything after it is split into '&'-separated
                // pairs.
                if (i > 0)
                {
                    string paras = url.Substring(i + 1, url.Length - i - 1);
                    string[] pairs = paras.Split(new char[] { '&' });

                    //查找分析师编号和url参数
                    string AlytId = null;
                    for (int m = 0; m < pairs.Length; m++)
                    {
                        // 6 is the length of "fxsId=". The id is kept only if its pair comes
                        // before "type=add", because the loop stops at that pair.
                        if (pairs[m].Contains("fxsId="))
                            AlytId = pairs[m].Substring(6, pairs[m].Length - 6);

                        //判断是否是加入操作
                        if (pairs[m] == "type=add")
                        {
                            if (AlytId != null)
                            {
                                (OpenSender as AnalystResearch).AddFXS(AlytId);
                            }
                            // Any "type=add" link is cancelled, even without an id. For
                            // "?fxsId=12&type=add", AddFXS("12") runs and the page stays.
                            e.Cancel = true;
                            break;
                        }

                        //判断是否是内部跳转
                        if (pairs[m].StartsWith("goto="))
                        {
                            // A "goto=" link never loads here. It is rewritten and handed to the
                            // link controller instead.
                            e.Cancel = true;

                            // 5 is the length of "goto=", so "goto=88" yields "88".
                            string GotoAlytId = pairs[m].Substring(5, pairs[m].Length - 5);

                            //包装URL
                            Target target = new Target(typeof(AnalystResearch).FullName);
                            target.Type = TargetType.Internal;
                            // Removes only the goto pair and leaves its '&' in place. For example,
                            // "a?x=1&goto=88" becomes "a?x=1&".
                            target.AddParameter("URL", url.Replace(pairs[m], string.Empty));
                            target.AddParameter("XSLT", "NULL");

                            //进行跳转
                            (OpenSender as AnalystResearch).LinkController.JumpTo("AnalystSche", GotoAlytId, target);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// URL
        /// </summary>
        [TargetParameter("URL")]
        public string URL
        {
            get { return this.url; }
            set
            {
                // Clearing orgUrl makes the next OnEntryWebView reload even if the URL is
                // unchanged. Null is stored as an empty string.
                this.orgUrl = string.Empty;
                this.url = value == null ? string.Empty : value;
            }
        }

        /// <summary>
        /// Encrypt
        /// </summary>
        [TargetParameter("Encrypt")]
        public bool Encrypt
        {
            get { return this.encrypt; }
            set { this.encrypt = value; }
        }

        /// <summary>
        /// 弹出窗口宽度
        /// </summary>
        [TargetParameter("弹出窗口宽度")]
        public int PopFormWidth
        {
            get { return this.popFormWidth; }
            set { this.popFormWidth = value; }
        }
        /// <summary>
        /// 弹出窗口高度
        /// </summary>
        [TargetParameter("弹出窗口高度")]
        public int PopFormHeight
        {
            get { return this.popFormHeight; }
            set { this.popFormHeight = value; }
        }

        /// <summary>
        /// 清屏。
        /// </summary>
        public void Clear()
        {
            this.webBrowser1.DocumentText = string.Empty;
        }

        /// <summary>
        /// 跳转视图事件处理。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryWebView")]
        public void OnEntryWebView(object sender, JEventArgs<string> e)
        {
            this.OpenSender = sender;

            // A null payload keeps the current URL. It navigates only if that URL changed since
            // the last load.
            if (e.Data != null) this.URL = e.Data;

            if (this.orgUrl != this.url)
            {
                // The window is resized only when a navigation happens.
                this.Width = this.popFormWidth;
                this.Height = this.popFormHeight;

                this.orgUrl = this.url;
                if (this.encrypt)
                    this.webBrowser1.Navigate(this.url + "&e=" + Utility.EscapeDataString(DataConfig.UsedToken));
                else
                    this.webBrowser1.Navigate(this.url);
            }
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(650, 455);
            this.webBrowser1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 455);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = Properties.Resources.djcico;
            this.Name = "AlytScheWebView";
            this.ResumeLayout(false);
        }
    }
}
