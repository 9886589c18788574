namespace BRITEZA.XTrend.Modules
{
    partial class InstituteFirstConcern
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.firstConcernSearchBar1 = new FirstConcernSearchBar();
            this.InstituteFirstConcernView = new JDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InstituteFirstConcernView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.firstConcernSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.InstituteFirstConcernView, 0, 1);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(769, 584);
            this.jTableLayoutPanel1.TabIndex = 3;
            // 
            // firstConcernSearchBar1
            // 
            this.firstConcernSearchBar1.BackColor = System.Drawing.SystemColors.Control;
            this.firstConcernSearchBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstConcernSearchBar1.Location = new System.Drawing.Point(3, 3);
            this.firstConcernSearchBar1.Name = "firstConcernSearchBar1";
            this.firstConcernSearchBar1.Size = new System.Drawing.Size(763, 29);
            this.firstConcernSearchBar1.TabIndex = 3;
            // 
            // InstituteFirstConcernView
            // 
            this.InstituteFirstConcernView.AllowUserToAddRows = false;
            this.InstituteFirstConcernView.AllowUserToDeleteRows = false;
            this.InstituteFirstConcernView.AllowUserToResizeColumns = false;
            this.InstituteFirstConcernView.AllowUserToResizeRows = false;
            this.InstituteFirstConcernView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InstituteFirstConcernView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.InstituteFirstConcernView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InstituteFirstConcernView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InstituteFirstConcernView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.InstituteFirstConcernView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.InstituteFirstConcernView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column10,
            this.detail,
            this.Column12,
            this.Column11});
            this.InstituteFirstConcernView.ContextMenuStrip = this.contextMenuStrip;
            this.InstituteFirstConcernView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstituteFirstConcernView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.InstituteFirstConcernView.Location = new System.Drawing.Point(0, 35);
            this.InstituteFirstConcernView.Margin = new System.Windows.Forms.Padding(0);
            this.InstituteFirstConcernView.Name = "InstituteFirstConcernView";
            this.InstituteFirstConcernView.ReadOnly = true;
            this.InstituteFirstConcernView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.InstituteFirstConcernView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InstituteFirstConcernView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.InstituteFirstConcernView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.InstituteFirstConcernView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.InstituteFirstConcernView.RowTemplate.Height = 23;
            this.InstituteFirstConcernView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.InstituteFirstConcernView.Size = new System.Drawing.Size(769, 549);
            this.InstituteFirstConcernView.TabIndex = 4;
            this.InstituteFirstConcernView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.InstituteFirstConcernView_RowEnter);
            this.InstituteFirstConcernView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InstituteFirstConcernView_CellDoubleClick);
            this.InstituteFirstConcernView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.InstituteFirstConcernView_CellMouseDown);
            this.InstituteFirstConcernView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.InstituteFirstConcernView_DataBindingComplete);
            this.InstituteFirstConcernView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InstituteFirstConcernView_CellContentClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column9.DataPropertyName = "研究日期";
            this.Column9.Frozen = true;
            this.Column9.HeaderText = "研究日期";
            this.Column9.MinimumWidth = 100;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "证券代码";
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "证券代码";
            this.Column1.MinimumWidth = 100;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "证券简称";
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "证券简称";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "所属行业";
            this.Column3.HeaderText = "所属行业";
            this.Column3.MinimumWidth = 100;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "研究机构";
            this.Column4.HeaderText = "研究机构";
            this.Column4.MinimumWidth = 100;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "分析师";
            this.Column5.HeaderText = "分析师";
            this.Column5.MinimumWidth = 100;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "最新评级";
            this.Column6.HeaderText = "最新评级";
            this.Column6.MinimumWidth = 100;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "昨收盘价";
            this.Column7.HeaderText = "昨收盘价";
            this.Column7.MinimumWidth = 100;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "目标价";
            this.Column8.HeaderText = "目标价";
            this.Column8.MinimumWidth = 100;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "摘要";
            this.Column10.HeaderText = "resid";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // 
            // detail
            // 
            this.detail.HeaderText = "摘要";
            this.detail.MinimumWidth = 50;
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Text = "查看";
            this.detail.UseColumnTextForLinkValue = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "添加下载";
            this.Column12.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column12.MinimumWidth = 50;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "trade_mkt_ref";
            this.Column11.HeaderText = "trade_mkt_ref";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            // 
            // InstituteFirstConcern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "InstituteFirstConcern";
            this.Size = new System.Drawing.Size(769, 584);
            this.jTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InstituteFirstConcernView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private FirstConcernSearchBar firstConcernSearchBar1;
        private JDataGridView InstituteFirstConcernView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewLinkColumn detail;
        private System.Windows.Forms.DataGridViewImageColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
    }
}
