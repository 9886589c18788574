using BRITEZA.RENRILIN.MVC.EventBroker;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BRITEZA.XTrend.Modules
{
    partial class InvestRatingDown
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.InvestRatingDownView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orHotSearchBar1 = new BRITEZA.XTrend.Modules.ORHotSearchBar();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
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
            ((System.ComponentModel.ISupportInitialize)(this.InvestRatingDownView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // InvestRatingDownView
            // 
            this.InvestRatingDownView.AllowUserToAddRows = false;
            this.InvestRatingDownView.AllowUserToDeleteRows = false;
            this.InvestRatingDownView.AllowUserToResizeColumns = false;
            this.InvestRatingDownView.AllowUserToResizeRows = false;
            this.InvestRatingDownView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.InvestRatingDownView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvestRatingDownView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InvestRatingDownView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.InvestRatingDownView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.InvestRatingDownView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.InvestRatingDownView.ContextMenuStrip = this.contextMenuStrip;
            this.InvestRatingDownView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvestRatingDownView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.InvestRatingDownView.Location = new System.Drawing.Point(1, 36);
            this.InvestRatingDownView.Margin = new System.Windows.Forms.Padding(0);
            this.InvestRatingDownView.Name = "InvestRatingDownView";
            this.InvestRatingDownView.ReadOnly = true;
            this.InvestRatingDownView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.InvestRatingDownView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvestRatingDownView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.InvestRatingDownView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.InvestRatingDownView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.InvestRatingDownView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.InvestRatingDownView.RowTemplate.Height = 23;
            this.InvestRatingDownView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.InvestRatingDownView.Size = new System.Drawing.Size(707, 424);
            this.InvestRatingDownView.TabIndex = 11;
            this.InvestRatingDownView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingDownView_RowEnter);
            this.InvestRatingDownView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingDownView_CellDoubleClick);
            this.InvestRatingDownView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.InvestRatingDownView_CellMouseDown);
            this.InvestRatingDownView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.InvestRatingDownView_DataBindingComplete);
            this.InvestRatingDownView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvestRatingDownView_CellContentClick);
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
            this.orHotSearchBar1.Location = new System.Drawing.Point(4, 4);
            this.orHotSearchBar1.Name = "orHotSearchBar1";
            this.orHotSearchBar1.Size = new System.Drawing.Size(701, 29);
            this.orHotSearchBar1.TabIndex = 12;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.InvestRatingDownView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(709, 461);
            this.jTableLayoutPanel1.TabIndex = 13;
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
            // InvestRatingDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "InvestRatingDown";
            this.Size = new System.Drawing.Size(709, 461);
            ((System.ComponentModel.ISupportInitialize)(this.InvestRatingDownView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private BRITEZA.XTrend.Modules.MultiDataGridView InvestRatingDownView;
        private BRITEZA.XTrend.Modules.ORHotSearchBar orHotSearchBar1;
        private TableLayoutPanel jTableLayoutPanel1;
        private ContextMenuStrip contextMenuStrip;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewLinkColumn detail;
        private DataGridViewImageColumn Column13;
        private DataGridViewTextBoxColumn Column12;
    }
}
