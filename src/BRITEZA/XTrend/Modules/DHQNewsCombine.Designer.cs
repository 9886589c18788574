using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using static BRITEZA.XTrend.Common.Config;

namespace BRITEZA.XTrend.Modules
{
    partial class DHQNewsCombine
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
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jxmlBrowser1 = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Controls.Add(this.jSplitContainer1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(725, 589);
            this.jTableLayoutPanel1.TabIndex = 1;
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.jSplitContainer1.SizeChanged += new System.EventHandler(this.jSplitContainer1_SizeChanged);
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer1.Panel1.Controls.Add(this.jxmlBrowser1);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(719, 225);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            this.jSplitContainer1.Panel1MinSize = 0;
            // 
            // jSplitContainer1.Panel2
            // 
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer1.Panel2.Controls.Add(this.jWebBrowser1);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 231);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(719, 352);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Panel2MinSize = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(725, 589);
            this.jSplitContainer1.SplitterDistance = 100;
            this.jSplitContainer1.TabIndex = 2;
            // 
            // jxmlBrowser1
            // 
            this.jxmlBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jxmlBrowser1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.jxmlBrowser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jxmlBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Dock = DockStyle.Fill;
            this.jxmlBrowser1.Margin = new System.Windows.Forms.Padding(0);
            this.jxmlBrowser1.Name = "jxmlBrowser1";
            this.jxmlBrowser1.ScrollBarsEnabled = true;
            this.jxmlBrowser1.Size = new System.Drawing.Size(725, 224);
            this.jxmlBrowser1.TabIndex = 1;
            // 
            // jWebBrowser1
            // 
            this.jWebBrowser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 231);
            this.jWebBrowser1.Margin = new System.Windows.Forms.Padding(0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(725, 358);
            this.jWebBrowser1.TabIndex = 2;
            // 
            // DHQNewsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DHQNewsCombine";
            this.Size = new System.Drawing.Size(725, 589);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JXMLBrowser jxmlBrowser1;
        private JWebBrowser jWebBrowser1;
        private TableLayoutPanel jTableLayoutPanel1;
        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer1;

    }
}
