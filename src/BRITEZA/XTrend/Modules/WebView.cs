/*
 * A dialog window hosts a WebBrowserCombine that fills it. A URL arrives through the constructor
 * or the EntryWebView event. OnEntryWebView wraps it in a Combine Target whose ID is the browser's
 * full type name and whose "URL" parameter is the address, then passes it straight to the
 * browser's OnEntryView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules.Properties;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public class WebView : FrmDialog
    {
        private WebBrowserCombine webBrowserCombine;
        private System.ComponentModel.IContainer components = null;

        public WebView()
        {
            this.InitializeComponent();
            // This replaces the SHico icon that InitializeComponent assigned.
            this.Icon = Custom.GetFormIcon();
        }

        public WebView(string url)
            : this()
        {
            // InitializeComponent has already run through this(), so webBrowserCombine exists when
            // the URL is forwarded.
            this.OnEntryWebView(this, new JEventArgs<string>(url));
        }

        public void Clear()
        {
            webBrowserCombine.Clear();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryWebView")]
        public void OnEntryWebView(object sender, JEventArgs<string> e)
        {
            Target t = new Target();
            t.ID = typeof(WebBrowserCombine).FullName;
            t.Type = TargetType.Combine;
            t.AddParameter("URL", e.Data);
            webBrowserCombine.OnEntryView(null, new JEventArgs<Target>(t));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebView));
            this.webBrowserCombine = new BRITEZA.XTrend.Modules.WebBrowserCombine();
            this.SuspendLayout();
            this.webBrowserCombine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.webBrowserCombine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserCombine.Location = new System.Drawing.Point(0, 0);
            this.webBrowserCombine.Name = "webBrowserCombine";
            this.webBrowserCombine.ScrollBarsEnabled = true;
            this.webBrowserCombine.Size = new System.Drawing.Size(650, 455);
            this.webBrowserCombine.TabIndex = 0;
            this.webBrowserCombine.URL = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 455);
            this.Controls.Add(this.webBrowserCombine);
            this.Icon = BRITEZA.XTrend.Modules.Properties.Resources.SHico;
            this.Name = "WebView";
            this.ResumeLayout(false);
        }
    }
}
