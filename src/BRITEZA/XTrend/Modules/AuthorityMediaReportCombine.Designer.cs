namespace BRITEZA.XTrend.Modules
{
    partial class AuthorityMediaReportCombine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorityMediaReportCombine));
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jxmlBrowser1 = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.bntsearch = new System.Windows.Forms.Button();
            this.jDateTime = new System.Windows.Forms.DateTimePicker();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.authorityMediaReportHeader = new AuthorityMediaReportHeader();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 113);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer1.Panel1.Controls.Add(this.jxmlBrowser1);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(611, 225);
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
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(611, 110);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Panel2MinSize = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(611, 341);
            this.jSplitContainer1.SplitterDistance = 225;
            this.jSplitContainer1.TabIndex = 1;
            this.jSplitContainer1.SizeChanged += new System.EventHandler(this.jSplitContainer1_SizeChanged);
            // 
            // jxmlBrowser1
            // 
            this.jxmlBrowser1.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.jxmlBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jxmlBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jxmlBrowser1.Name = "jxmlBrowser1";
            this.jxmlBrowser1.Size = new System.Drawing.Size(611, 225);
            this.jxmlBrowser1.TabIndex = 0;
            // 
            // jWebBrowser1
            // 
            this.jWebBrowser1.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(611, 110);
            this.jWebBrowser1.TabIndex = 0;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 76);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(611, 37);
            this.jTableLayoutPanel1.TabIndex = 0;
            // 
            // jPanel1
            // 
            this.jPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.bntsearch);
            this.jPanel1.Controls.Add(this.jDateTime);
            this.jPanel1.Controls.Add(this.jLabel1);
            this.jPanel1.Location = new System.Drawing.Point(4, 4);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(603, 29);
            this.jPanel1.TabIndex = 0;
            // 
            // bntsearch
            // 
            this.bntsearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntsearch.BackColor = System.Drawing.SystemColors.Control;
            this.bntsearch.Location = new System.Drawing.Point(543, 3);
            this.bntsearch.Name = "bntsearch";
            this.bntsearch.Size = new System.Drawing.Size(48, 23);
            this.bntsearch.TabIndex = 3;
            this.bntsearch.Text = "查询";
            this.bntsearch.UseVisualStyleBackColor = false;
            this.bntsearch.Click += new System.EventHandler(this.bntsearch_Click);
            // 
            // jDateTime
            // 
            this.jDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jDateTime.Location = new System.Drawing.Point(429, 4);
            this.jDateTime.Name = "jDateTime";
            this.jDateTime.Size = new System.Drawing.Size(108, 21);
            this.jDateTime.TabIndex = 2;
            // 
            // jLabel1
            // 
            this.jLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(358, 9);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(65, 12);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "查询日期：";
            // 
            // authorityMediaReportHeader
            // 
            this.authorityMediaReportHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("authorityMediaReportHeader.BackgroundImage")));
            this.authorityMediaReportHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.authorityMediaReportHeader.Location = new System.Drawing.Point(0, 0);
            this.authorityMediaReportHeader.Name = "authorityMediaReportHeader";
            this.authorityMediaReportHeader.Size = new System.Drawing.Size(611, 76);
            this.authorityMediaReportHeader.TabIndex = 2;
            // 
            // AuthorityMediaReportCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.jSplitContainer1);
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Controls.Add(this.authorityMediaReportHeader);
            this.Name = "AuthorityMediaReportCombine";
            this.Size = new System.Drawing.Size(611, 454);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer1;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser1;
        private BRITEZA.XTrend.Controls.JWebBrowser jWebBrowser1;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.Button bntsearch;
        private System.Windows.Forms.DateTimePicker jDateTime;
        private System.Windows.Forms.Label jLabel1;
        private AuthorityMediaReportHeader authorityMediaReportHeader;
    }
}
