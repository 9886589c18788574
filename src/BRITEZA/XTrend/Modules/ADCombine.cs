using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 大赛观摩台。
    /// </summary>
    [SmartPart]
    [CombineInfo("广告平台-大赛观摩台")]
    public class ADCombine : JUserControl
    {
        private JWebBrowser jWebBrowser1;
        /// <summary>
        /// Injected through [CreateNew]. LoadWebPage reads Identity from it, so it must be set
        /// before any view event arrives.
        /// </summary>
        private OperController operController = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ADCombine()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 操作控制器。
        /// </summary>
        [CreateNew]
        public OperController OperController { set { this.operController = value; } }

        /// <summary>
        /// 显示视图事件处理。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Loads only when the broadcast target names this control. InitView and EntryView both
            // rebuild the URL and reload the page.
            if (e.Data.Affect(this)) LoadWebPage();
        }

        /// <summary>
        /// 显示视图事件处理。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this)) LoadWebPage();
        }

        /// <summary>
        /// 加载网页
        /// </summary>
        public void LoadWebPage()
        {
            //用户名加密
            //账号+密码加密
            byte[] source = System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.operController.Identity.UserName);
            string url = "http://partner.example/main/user/hasRightToRead.jspa";
            // The user name is encoded as GB2312, then Base64, then percent-escaped, because
            // Base64 output can contain '+', '/' and '='.
            url += "?SSSOFTPARAMETER1=" + Uri.EscapeDataString(Convert.ToBase64String(source));

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The second parameter carries the MD5 digest of the GB2312 password bytes. The digest
            // is 16 bytes, which Base64 turns into 24 characters ending in "==".
            source = md5.ComputeHash(System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.operController.Identity.Password));
            url += "&SSSOFTPARAMETER2=" + Uri.EscapeDataString(Convert.ToBase64String(source));

            try
            {
                this.jWebBrowser1.Navigate(url);
            }
            catch (Exception e)
            {
                throw e;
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
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.SuspendLayout();
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.DocumentText = "";
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(754, 511);
            this.jWebBrowser1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jWebBrowser1);
            this.Name = "ADCombine";
            this.Size = new System.Drawing.Size(754, 511);
            this.ResumeLayout(false);
        }
    }
}
