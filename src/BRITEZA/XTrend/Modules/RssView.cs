/*
 * Shows text fetched over HTTP in a rich text box. The URL parameter is a path that OnEntryView
 * joins to the server address held in the "RSS" resource. It then downloads the result as UTF-8
 * without blocking, reporting progress as step 1 of 2 and then step 2 of 2 through the injected
 * ViewController. A failed download, or a failure while building the request, ends the progress
 * with the error message and leaves the earlier text in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Text;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("Rss浏览器")]
    [SmartPart]
    public class RssView : UserControl
    {
        private ViewController viewController;

        private string url;

        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RssView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        [TargetParameter("URL")]
        public string URL
        {
            get
            {
                return url;
            }

            set
            {
                // Null is stored as empty, so the IsNullOrEmpty check in OnEntryView treats both
                // alike.
                url = ((value == null) ? string.Empty : value);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // An empty path fetches nothing, and the box keeps whatever it showed before.
            if (e.Data.Affect(this) && !string.IsNullOrEmpty(url))
            {
                const string urlFormat = @"http://{0}/{1}";
                string serverAddr = Resx.GetObject<string>("RSS");

                string fullUrl = string.Format(urlFormat,
                    serverAddr.TrimEnd('/'),
                    url.TrimStart('/'));

                using (WebClient web = new WebClient())
                {
                    try
                    {
                        web.Encoding = Encoding.UTF8;
                        // Step 1 of 2 marks the download as started, and each completion path
                        // below reports step 2 of 2.
                        viewController.SetProgress(1, 2, string.Empty);
                        // A new Guid tags this request as its user state, and the completion
                        // handler compares against it.
                        Guid guid = Guid.NewGuid();
                        web.DownloadStringAsync(new Uri(fullUrl), guid);
                        web.DownloadStringCompleted += delegate(object senderObj, DownloadStringCompletedEventArgs eArgs)
                        {
                            // Only a completion carrying this call's Guid is handled.
                            if (eArgs.UserState.Equals(guid))
                            {
                                if (eArgs.Error != null)
                                {
                                    viewController.SetProgress(2, 2, eArgs.Error.Message);
                                    return;
                                }
                                // Result is read only when Error is null, because reading it after
                                // a failure throws.
                                this.richTextBox1.Text = eArgs.Result;
                                viewController.SetProgress(2, 2, string.Empty);
                            }
                        };
                    }
                    catch (Exception ex)
                    {
                        // Exceptions raised while starting the request, such as a malformed
                        // address rejected by new Uri, end progress with their message.
                        viewController.SetProgress(2, 2,ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(600, 400);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // RssView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox1);
            this.Name = "RssView";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
