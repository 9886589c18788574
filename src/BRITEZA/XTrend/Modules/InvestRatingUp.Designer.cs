using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    partial class InvestRatingUp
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.InvestRatingUpView = new MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orHotSearchBar1 = new ORHotSearchBar();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvestRatingUpView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.InvestRatingUpView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(623, 454);
            this.jTableLayoutPanel1.TabIndex = 2;
            // 
            // InvestRatingUpView
            // 
            this.InvestRatingUpView.AllowUserToAddRows = false;
            this.InvestRatingUpView.AllowUserToDeleteRows = false;
            this.InvestRatingUpView.AllowUserToResizeColumns = false;
            this.InvestRatingUpView.AllowUserToResizeRows = false;
            this.InvestRatingUpView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.InvestRatingUpView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvestRatingUpView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InvestRatingUpView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.InvestRatingUpView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.InvestRatingUpView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column11,
            this.detail,
            this.Column13,
            this.Column12});
            this.InvestRatingUpView.ContextMenuStrip = this.contextMenuStrip;
            this.InvestRatingUpView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvestRatingUpView.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.InvestRatingUpView.Location = new System.Drawing.Point(0, 35);
            this.InvestRatingUpView.Margin = new System.Windows.Forms.Padding(0);
            this.InvestRatingUpView.Name = "InvestRatingUpView";
            this.InvestRatingUpView.ReadOnly = true;
            this.InvestRatingUpView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.InvestRatingUpView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvestRatingUpView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.InvestRatingUpView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.InvestRatingUpView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.InvestRatingUpView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.InvestRatingUpView.RowTemplate.Height = 23;
            this.InvestRatingUpView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.InvestRatingUpView.Size = new System.Drawing.Size(623, 419);
            this.InvestRatingUpView.TabIndex = 1;
            this.InvestRatingUpView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingUpView_RowEnter);
            this.InvestRatingUpView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingUpView_CellDoubleClick);
            this.InvestRatingUpView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.InvestRatingUpView_CellMouseDown);
            this.InvestRatingUpView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.InvestRatingUpView_DataBindingComplete);
            this.InvestRatingUpView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingUpView_CellContentClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // orHotSearchBar1
            // 
            this.orHotSearchBar1.BackColor = System.Drawing.SystemColors.Control;
            this.orHotSearchBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orHotSearchBar1.Location = new System.Drawing.Point(3, 3);
            this.orHotSearchBar1.Name = "orHotSearchBar1";
            this.orHotSearchBar1.Size = new System.Drawing.Size(617, 29);
            this.orHotSearchBar1.TabIndex = 2;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "研究日期";
            this.Column10.Frozen = true;
            this.Column10.HeaderText = "研究日期";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "证券代码";
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "证券代码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "证券简称";
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "证券简称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "所属行业";
            this.Column3.HeaderText = "所属行业";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "研究机构";
            this.Column4.HeaderText = "研究机构";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "分析师";
            this.Column5.HeaderText = "分析师";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "最新评级";
            this.Column6.HeaderText = "最新评级";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "上次评级";
            this.Column7.HeaderText = "上次评级";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "昨收盘价";
            this.Column8.HeaderText = "昨收盘价";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "目标价";
            this.Column9.HeaderText = "目标价";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "摘要";
            this.Column11.HeaderText = "resid";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            // 
            // detail
            // 
            this.detail.HeaderText = "摘要";
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Text = "查看";
            this.detail.UseColumnTextForLinkValue = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "添加下载";
            this.Column13.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column13.MinimumWidth = 60;
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column13.Width = 60;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "trade_mkt_ref";
            this.Column12.HeaderText = "trade_mkt_ref";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // InvestRatingUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "InvestRatingUp";
            this.Size = new System.Drawing.Size(623, 454);
            this.jTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InvestRatingUpView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private ORHotSearchBar orHotSearchBar1;
        private MultiDataGridView InvestRatingUpView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewLinkColumn detail;
        private System.Windows.Forms.DataGridViewImageColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    }
}
