namespace BRITEZA.XTrend.Modules
{
    partial class ReportBrowseCombine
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.reportBrowseSearchItems = new BRITEZA.XTrend.Modules.ReportBrowseSearchItems();
            this.gridViewPagination = new BRITEZA.XTrend.Modules.GridViewPagination();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.ReportView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jTableLayoutPanel.SuspendLayout();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.AutoScroll = true;
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.reportBrowseSearchItems, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.gridViewPagination, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jSplitContainer1, 0, 3);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 4;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(802, 602);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // reportBrowseSearchItems
            // 
            this.reportBrowseSearchItems.BackColor = System.Drawing.SystemColors.Control;
            this.reportBrowseSearchItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowseSearchItems.Location = new System.Drawing.Point(4, 30);
            this.reportBrowseSearchItems.Name = "reportBrowseSearchItems";
            this.reportBrowseSearchItems.RemotingService = null;
            this.reportBrowseSearchItems.Size = new System.Drawing.Size(794, 64);
            this.reportBrowseSearchItems.TabIndex = 4;
            // 
            // gridViewPagination
            // 
            this.gridViewPagination.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewPagination.Location = new System.Drawing.Point(1, 98);
            this.gridViewPagination.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination.Name = "gridViewPagination";
            this.gridViewPagination.NMax = 0;
            this.gridViewPagination.PageSize = 0;
            this.gridViewPagination.Size = new System.Drawing.Size(800, 35);
            this.gridViewPagination.TabIndex = 5;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(1, 7);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(800, 19);
            this.jButtonToolbar.TabIndex = 6;
            this.jButtonToolbar.Tags = null;
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(1, 134);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel1.Controls.Add(this.ReportView);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(800, 200);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            // 
            // jSplitContainer1.Panel2
            // 
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel2.Controls.Add(this.jWebBrowser1);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 206);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(800, 261);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(800, 467);
            this.jSplitContainer1.SplitterDistance = 200;
            this.jSplitContainer1.TabIndex = 7;
            this.jSplitContainer1.Text = "jSplitContainer1";
            this.jSplitContainer1.SizeChanged += new System.EventHandler(this.jSplitContainer1_SizeChanged);
            // 
            // ReportView
            // 
            this.ReportView.AllowUserToAddRows = false;
            this.ReportView.AllowUserToDeleteRows = false;
            this.ReportView.AllowUserToResizeColumns = false;
            this.ReportView.AllowUserToResizeRows = false;
            this.ReportView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ReportView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ReportView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ReportView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReportView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column6,
            this.Column8,
            this.Column9,
            this.Column5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ReportView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ReadOnly = true;
            this.ReportView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ReportView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ReportView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ReportView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.ReportView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.ReportView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ReportView.RowTemplate.Height = 23;
            this.ReportView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReportView.Size = new System.Drawing.Size(800, 200);
            this.ReportView.TabIndex = 1;
            this.ReportView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportView_CellClick);
            this.ReportView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportView_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Title";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = "--";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.FillWeight = 1F;
            this.Column1.HeaderText = "标题";
            this.Column1.MinimumWidth = 400;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Category";
            this.Column2.FillWeight = 1F;
            this.Column2.HeaderText = "报告类型";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "PubDate";
            this.Column3.FillWeight = 1F;
            this.Column3.HeaderText = "发布日期";
            this.Column3.MinimumWidth = 100;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Creator";
            this.Column4.FillWeight = 1F;
            this.Column4.HeaderText = "分析师";
            this.Column4.MinimumWidth = 120;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Link";
            this.Column7.HeaderText = "Link";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "FilePathUrl";
            this.Column6.HeaderText = "FilePathUrl";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "Length";
            this.Column8.HeaderText = "Length";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Organization";
            this.Column9.HeaderText = "Orgnization";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 1F;
            this.Column5.HeaderText = "添加下载";
            this.Column5.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column5.MinimumWidth = 60;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // jWebBrowser1
            //
            this.jWebBrowser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.DocumentText = "";
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(800, 261);
            this.jWebBrowser1.TabIndex = 0;
            // 
            // ReportBrowseCombine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "ReportBrowseCombine";
            this.Size = new System.Drawing.Size(802, 602);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private ReportBrowseSearchItems reportBrowseSearchItems;
        private GridViewPagination gridViewPagination;
        private JButtonToolbar jButtonToolbar;
        private BRITEZA.XTrend.Controls.JWebBrowser jWebBrowser1;
        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer1;
        private JDataGridView ReportView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewImageColumn Column5;
        
    }
}
