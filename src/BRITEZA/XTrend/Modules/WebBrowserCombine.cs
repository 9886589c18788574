/*
 * A view that fills its area with a browser. URL is set as a target parameter. Setting it does not
 * load anything: navigation happens only when an EntryView event targets this view and URL is
 * non-empty.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 网页视图：打开目标参数 URL 给出的网页。
    /// </summary>
    public class WebBrowserCombine : JUserControl
    {
        private JWebBrowser jWebBrowser;
        private string url = string.Empty;

        public WebBrowserCombine()
        {
            this.InitializeComponent();
        }

        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            // A null URL is stored as an empty string, so the Length check in OnEntryView cannot
            // fail on null.
            set { url = value == null ? string.Empty : value; }
        }

        public bool ScrollBarsEnabled
        {
            get { return this.jWebBrowser.ScrollBarsEnabled; }
            set { this.jWebBrowser.ScrollBarsEnabled = value; }
        }

        /// <summary>
        /// 清空页面
        /// </summary>
        public void Clear()
        {
            this.jWebBrowser.Clear();
        }

        /// <summary>
        /// 目标为本视图时按其 URL 参数打开网页；没有地址时不动。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Events for other targets are ignored. An empty URL also leaves the current page as
            // it is.
            if (e.Data.Affect(this) && this.url.Length > 0)
            {
                this.jWebBrowser.Navigate(this.url);
            }
        }

        private void InitializeComponent()
        {
            this.jWebBrowser = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.SuspendLayout();
            this.jWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser.Name = "jWebBrowser";
            this.jWebBrowser.ScrollBarsEnabled = true;
            this.jWebBrowser.Size = new System.Drawing.Size(650, 455);
            this.jWebBrowser.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jWebBrowser);
            this.Name = "WebBrowserCombine";
            this.Size = new System.Drawing.Size(650, 455);
            this.ResumeLayout(false);
        }
    }
}
