namespace BRITEZA.XTrend.Modules
{
	using System.Windows.Forms;

	using BRITEZA.XTrend.Controls;

	partial class ReservePublishCombine
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		///// <summary> 
		///// 清理所有正在使用的资源。
		///// </summary>
		///// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		///// <summary> 
		///// 设计器支持所需的方法 - 不要
		///// 使用代码编辑器修改此方法的内容。
		///// </summary>
		private void InitializeComponent()
		{
			this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
			this.jPanel1 = new System.Windows.Forms.Panel();
			this.BRadio = new System.Windows.Forms.RadioButton();
			this.ARadio = new System.Windows.Forms.RadioButton();
			this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gridViewPagination1 = new BRITEZA.XTrend.Modules.GridViewPagination();
			this.jButtonToolbar = new JButtonToolbar();
			this.jPanel1.SuspendLayout();
			this.jTableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// jxmlBrowser
			// 
			this.jxmlBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.jxmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jxmlBrowser.Location = new System.Drawing.Point(0, 35);
			this.jxmlBrowser.Margin = new System.Windows.Forms.Padding(0);
			this.jxmlBrowser.Name = "jxmlBrowser";
			this.jxmlBrowser.ScrollBarsEnabled = true;
			this.jxmlBrowser.Size = new System.Drawing.Size(850, 465);
			this.jxmlBrowser.TabIndex = 26;
			// 
			// jPanel1
			// 
			this.jPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.jPanel1.Controls.Add(this.BRadio);
			this.jPanel1.Controls.Add(this.gridViewPagination1);
			this.jPanel1.Controls.Add(this.jButtonToolbar);
			this.jPanel1.Controls.Add(this.ARadio);
			this.jPanel1.Location = new System.Drawing.Point(0, 0);
			this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.jPanel1.Name = "jPanel1";
			this.jPanel1.Size = new System.Drawing.Size(850, 34);
			this.jPanel1.TabIndex = 0;
			// 
			// BRadio
			// 
			this.BRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BRadio.AutoSize = true;
			this.BRadio.BackColor = System.Drawing.SystemColors.Control;
			this.BRadio.Location = new System.Drawing.Point(463, 12);
			this.BRadio.Name = "BRadio";
			this.BRadio.Size = new System.Drawing.Size(41, 16);
			this.BRadio.TabIndex = 2;
			this.BRadio.Text = "B股";
			this.BRadio.UseVisualStyleBackColor = false;
			this.BRadio.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// ARadio
			// 
			this.ARadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ARadio.AutoSize = true;
			this.ARadio.BackColor = System.Drawing.SystemColors.Control;
			this.ARadio.Checked = true;
			this.ARadio.Location = new System.Drawing.Point(405, 12);
			this.ARadio.Name = "ARadio";
			this.ARadio.Size = new System.Drawing.Size(41, 16);
			this.ARadio.TabIndex = 1;
			this.ARadio.TabStop = true;
			this.ARadio.Text = "A股";
			this.ARadio.UseVisualStyleBackColor = false;
			this.ARadio.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// jTableLayoutPanel1
			// 
			this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.jTableLayoutPanel1.ColumnCount = 1;
			this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
			this.jTableLayoutPanel1.Controls.Add(this.jxmlBrowser, 0, 1);
			this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.jTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
			this.jTableLayoutPanel1.RowCount = 2;
			this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jTableLayoutPanel1.Size = new System.Drawing.Size(850, 500);
			this.jTableLayoutPanel1.TabIndex = 31;
			// 
			// gridViewPagination1
			// 
			this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
			this.gridViewPagination1.Location = new System.Drawing.Point(510, 4);
			this.gridViewPagination1.Margin = new System.Windows.Forms.Padding(0);
			this.gridViewPagination1.Name = "gridViewPagination1";
			this.gridViewPagination1.NMax = 0;
			this.gridViewPagination1.PageSize = 0;
			this.gridViewPagination1.Size = new System.Drawing.Size(337, 29);
			this.gridViewPagination1.TabIndex = 30;
			// 
			// jButtonToolbar
			// 
			this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
			this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
			this.jButtonToolbar.Items = null;
			this.jButtonToolbar.Location = new System.Drawing.Point(2, 14);
			this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
			this.jButtonToolbar.Name = "jButtonToolbar";
			this.jButtonToolbar.Size = new System.Drawing.Size(259, 19);
			this.jButtonToolbar.TabIndex = 0;
			this.jButtonToolbar.Tags = null;
			// 
			// ReservePublishCombine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.jTableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ReservePublishCombine";
			this.Size = new System.Drawing.Size(850, 500);
			this.jPanel1.ResumeLayout(false);
			this.jPanel1.PerformLayout();
			this.jTableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        
        private JXMLBrowser jxmlBrowser;
        private Panel jPanel1;
        private JButtonToolbar jButtonToolbar;
        private GridViewPagination gridViewPagination1;
        private TableLayoutPanel jTableLayoutPanel1;
        private RadioButton ARadio;
        private RadioButton BRadio;
	}
}
