/*
 * Hosts an XML browser that, when an EntryView event affects this control, builds an http address
 * from the "RSS" resource host and its URL parameter and navigates to it, adding an XSLT template
 * URL when one is set. URL and XSLT arrive as target parameters, and a null value for either is
 * stored as empty. Pages that would open a new window are cancelled and shown in a modal WebView
 * dialog instead. Load progress is forwarded to the injected view controller, so it must be set
 * before navigation starts.
 */
namespace BRITEZA.XTrend.Modules
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BRITEZA.RENRILIN.MVC.SmartParts;
	using BRITEZA.RENRILIN.IoC;
	using BRITEZA.RENRILIN.MVC.EventBroker;
	using BRITEZA.XTrend.Controls;
	using BRITEZA.XTrend.Common;
	using BRITEZA.XTrend.Data;
	using BRITEZA.XTrend.Modules.Properties;
	
	/// <summary>
	/// XML浏览器组件
	/// </summary>
	[SmartPart, CombineInfo("XML浏览器")]
	public class XmlBrowserCombine : JUserControl
	{
		/// <summary>
		/// Set through the write-only ViewController property; used only to report progress.
		/// </summary>
		private ViewController viewController;
		
		/// <summary>
		/// URL
		/// </summary>
		private string url;
		
		/// <summary>
		/// XSLT
		/// </summary>
		private string xsl;

		private JXMLBrowser xmlBrowser;

		private IContainer components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public XmlBrowserCombine()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// ViewController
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
		/// URL
		/// </summary>
		[TargetParameter("URL")]
		public string URL
		{
			get
			{
				return this.url;
			}
			set
			{
				this.url = value == null ? string.Empty : value;
			}
		}
		
		/// <summary>
		/// XSLT
		/// </summary>
		[TargetParameter("XSLT")]
		public string XSLT
		{
			get
			{
				return this.xsl;
			}
			set
			{
				this.xsl = value == null ? string.Empty : value;
			}
		}
		
		/// <summary>
		/// 响应ViewController发布的EntryView事件
		/// </summary>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
		public void OnEntryView(object sender, JEventArgs<Target> e)
		{
			// The url field starts null until set, and IsNullOrEmpty skips navigation in that case
			// too.
			if (e.Data.Affect(this) && !string.IsNullOrEmpty(this.url))
			{
				string netUrl = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
				if (!string.IsNullOrEmpty(this.xsl))
				{
                    this.xmlBrowser.Navigate(netUrl, TemplateConfig.GetXSLTUrl(this.xsl));
				}
				else
				{
                    this.xmlBrowser.Navigate(netUrl);
				}
			}
		}

        /// <summary>
        /// 打开新窗口拦截
        /// </summary>
        private void xmlBrowser_BeforeNewWindow(object sender, WebBrowserExtendedNavigatingEventArgs e)
        {
            e.Cancel = true;

            // Disposal happens once the modal dialog closes.
            using (WebView webView = new WebView(e.Url))
            {
                webView.ShowDialog();
            }
        }

        void xmlBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Progress values are truncated to int.
            this.viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xmlBrowser = new JXMLBrowser();
            this.SuspendLayout();
            // 
            // xmlBrowser
            // 
            this.xmlBrowser.BackColor = Color.FromArgb(236, 233, 216);
            this.xmlBrowser.Dock = DockStyle.Fill;
            this.xmlBrowser.Location = new Point(0, 0);
            this.xmlBrowser.Name = "xmlBrowser";
            this.xmlBrowser.Size = new Size(805, 644);
            this.xmlBrowser.TabIndex = 0;
            this.xmlBrowser.BeforeNewWindow += new EventHandler<WebBrowserExtendedNavigatingEventArgs>(this.xmlBrowser_BeforeNewWindow);
            this.xmlBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(this.xmlBrowser_ProgressChanged);
            // 
            // XmlBrowserCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xmlBrowser);
            this.Name = "XmlBrowserCombine";
            this.Size = new Size(805, 644);
            this.ResumeLayout(false);
        }
    }
}
