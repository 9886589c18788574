using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    partial class MarqueeView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.xmlBrowser = new JXMLBrowser();
            this.SuspendLayout();
            // 
            // xmlBrowser
            // 
            this.xmlBrowser.BackColor = System.Drawing.Color.FromArgb(( (int)( ( (byte)( 236 ) ) ) ), ( (int)( ( (byte)( 233 ) ) ) ), ( (int)( ( (byte)( 216 ) ) ) ));
            this.xmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlBrowser.Location = new System.Drawing.Point(0, 0);
            this.xmlBrowser.Name = "xmlBrowser";
            this.xmlBrowser.ScrollBarsEnabled = false;
            this.xmlBrowser.Size = new System.Drawing.Size(400, 20);
            this.xmlBrowser.TabIndex = 0;
            this.xmlBrowser.BeforeNewWindow += new EventHandler<WebBrowserExtendedNavigatingEventArgs>(this.xmlBrowser_BeforeNewWindow);
            // 
            // MarqueeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xmlBrowser);
            this.Name = "MarqueeView";
            this.Size = new System.Drawing.Size(400, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private JXMLBrowser xmlBrowser;
    }
}
