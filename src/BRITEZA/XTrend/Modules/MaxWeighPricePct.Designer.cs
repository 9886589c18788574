using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    partial class MaxWeighPricePct
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.MaxWeighPricePctView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MaxWeighPricePctDetailView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.orHotSearchBar1 = new BRITEZA.XTrend.Modules.ORHotSearchBar();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANALYST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WRITEDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVEST_RATING = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LAST_RATING = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LATEST_PRICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXPECT_PRICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPSp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS_P2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.res_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MaxWeighPricePctView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxWeighPricePctDetailView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaxWeighPricePctView
            // 
            this.MaxWeighPricePctView.AllowUserToAddRows = false;
            this.MaxWeighPricePctView.AllowUserToDeleteRows = false;
            this.MaxWeighPricePctView.AllowUserToResizeColumns = false;
            this.MaxWeighPricePctView.AllowUserToResizeRows = false;
            this.MaxWeighPricePctView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.MaxWeighPricePctView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MaxWeighPricePctView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MaxWeighPricePctView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.MaxWeighPricePctView.ColumnHeadersHeight = 46;
            this.MaxWeighPricePctView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MaxWeighPricePctView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15});
            this.MaxWeighPricePctView.ContextMenuStrip = this.contextMenuStrip;
            this.MaxWeighPricePctView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxWeighPricePctView.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.MaxWeighPricePctView.Location = new System.Drawing.Point(1, 36);
            this.MaxWeighPricePctView.Margin = new System.Windows.Forms.Padding(1);
            this.MaxWeighPricePctView.Name = "MaxWeighPricePctView";
            this.MaxWeighPricePctView.ReadOnly = true;
            this.MaxWeighPricePctView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.MaxWeighPricePctView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxWeighPricePctView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.MaxWeighPricePctView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.MaxWeighPricePctView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.MaxWeighPricePctView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxWeighPricePctView.RowTemplate.Height = 23;
            this.MaxWeighPricePctView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MaxWeighPricePctView.Size = new System.Drawing.Size(872, 279);
            this.MaxWeighPricePctView.TabIndex = 4;
            this.MaxWeighPricePctView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxWeighPricePctView_RowEnter);
            this.MaxWeighPricePctView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxWeighPricePctView_CellDoubleClick);
            this.MaxWeighPricePctView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MaxWeighPricePctView_CellMouseDown);
            this.MaxWeighPricePctView.SelectionChanged += new System.EventHandler(this.MaxWeighPricePctView_SelectionChanged);
            this.MaxWeighPricePctView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxWeighPricePctView_CellContentClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // MaxWeighPricePctDetailView
            // 
            this.MaxWeighPricePctDetailView.AllowUserToAddRows = false;
            this.MaxWeighPricePctDetailView.AllowUserToDeleteRows = false;
            this.MaxWeighPricePctDetailView.AllowUserToResizeColumns = false;
            this.MaxWeighPricePctDetailView.AllowUserToResizeRows = false;
            this.MaxWeighPricePctDetailView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.MaxWeighPricePctDetailView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.MaxWeighPricePctDetailView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MaxWeighPricePctDetailView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MaxWeighPricePctDetailView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.MaxWeighPricePctDetailView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MaxWeighPricePctDetailView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CSNAME,
            this.ANALYST,
            this.WRITEDATE,
            this.INVEST_RATING,
            this.LAST_RATING,
            this.LATEST_PRICE,
            this.EXPECT_PRICE,
            this.EPSp,
            this.EPS_P1,
            this.EPS_P2,
            this.res_id,
            this.detail,
            this.Column16});
            this.MaxWeighPricePctDetailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxWeighPricePctDetailView.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.MaxWeighPricePctDetailView.Location = new System.Drawing.Point(0, 351);
            this.MaxWeighPricePctDetailView.Margin = new System.Windows.Forms.Padding(0);
            this.MaxWeighPricePctDetailView.Name = "MaxWeighPricePctDetailView";
            this.MaxWeighPricePctDetailView.ReadOnly = true;
            this.MaxWeighPricePctDetailView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.MaxWeighPricePctDetailView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxWeighPricePctDetailView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.MaxWeighPricePctDetailView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.MaxWeighPricePctDetailView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.MaxWeighPricePctDetailView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxWeighPricePctDetailView.RowTemplate.Height = 23;
            this.MaxWeighPricePctDetailView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MaxWeighPricePctDetailView.Size = new System.Drawing.Size(874, 281);
            this.MaxWeighPricePctDetailView.TabIndex = 5;
            this.MaxWeighPricePctDetailView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxWeighPricePctDetailView_CellDoubleClick);
            this.MaxWeighPricePctDetailView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxWeighPricePctDetailView_CellContentClick);
            // 
            // orHotSearchBar1
            // 
            this.orHotSearchBar1.BackColor = System.Drawing.SystemColors.Control;
            this.orHotSearchBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orHotSearchBar1.Location = new System.Drawing.Point(3, 3);
            this.orHotSearchBar1.Name = "orHotSearchBar1";
            this.orHotSearchBar1.Size = new System.Drawing.Size(868, 29);
            this.orHotSearchBar1.TabIndex = 8;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.MaxWeighPricePctDetailView, 0, 3);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.MaxWeighPricePctView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.jWebBrowser1, 0, 4);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 2);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 5;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(874, 633);
            this.jTableLayoutPanel1.TabIndex = 9;
            // 
            // jWebBrowser1
            // 
            this.jWebBrowser1.BackColor = System.Drawing.SystemColors.Control;
            this.jWebBrowser1.Location = new System.Drawing.Point(3, 635);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(403, 1);
            this.jWebBrowser1.TabIndex = 9;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.jLabel1);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(3, 319);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(868, 29);
            this.jPanel1.TabIndex = 10;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(4, 9);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(47, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "明细表 ";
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
            this.Column4.DataPropertyName = "昨收盘价";
            this.Column4.HeaderText = "昨收盘价";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "目标价";
            this.Column5.HeaderText = "目标价";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "目标涨幅";
            this.Column6.HeaderText = "目标涨幅%";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "EPS0";
            this.Column7.HeaderText = "(09)";
            this.Column7.MinimumWidth = 100;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "EPS1";
            this.Column8.HeaderText = "(10)";
            this.Column8.MinimumWidth = 100;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "EPS2";
            this.Column9.HeaderText = "(11)";
            this.Column9.MinimumWidth = 100;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "PE0";
            this.Column10.HeaderText = "(09)";
            this.Column10.MinimumWidth = 85;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "PE1";
            this.Column11.HeaderText = "(10)";
            this.Column11.MinimumWidth = 85;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "PE2";
            this.Column12.HeaderText = "(11)";
            this.Column12.MinimumWidth = 85;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "PB0";
            this.Column13.HeaderText = "市净率";
            this.Column13.MinimumWidth = 85;
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "投资热点";
            this.Column14.HeaderText = "投资热点";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "trade_mkt_ref";
            this.Column15.HeaderText = "trade_mkt_ref";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Visible = false;
            // 
            // CSNAME
            // 
            this.CSNAME.DataPropertyName = "研究机构";
            this.CSNAME.HeaderText = "研究机构";
            this.CSNAME.MinimumWidth = 100;
            this.CSNAME.Name = "CSNAME";
            this.CSNAME.ReadOnly = true;
            // 
            // ANALYST
            // 
            this.ANALYST.DataPropertyName = "分析师";
            this.ANALYST.HeaderText = "分析师";
            this.ANALYST.MinimumWidth = 100;
            this.ANALYST.Name = "ANALYST";
            this.ANALYST.ReadOnly = true;
            // 
            // WRITEDATE
            // 
            this.WRITEDATE.DataPropertyName = "研究日期";
            this.WRITEDATE.HeaderText = "研究日期";
            this.WRITEDATE.MinimumWidth = 100;
            this.WRITEDATE.Name = "WRITEDATE";
            this.WRITEDATE.ReadOnly = true;
            // 
            // INVEST_RATING
            // 
            this.INVEST_RATING.DataPropertyName = "最新评级";
            this.INVEST_RATING.HeaderText = "最新评级";
            this.INVEST_RATING.MinimumWidth = 100;
            this.INVEST_RATING.Name = "INVEST_RATING";
            this.INVEST_RATING.ReadOnly = true;
            // 
            // LAST_RATING
            // 
            this.LAST_RATING.DataPropertyName = "上次评级";
            this.LAST_RATING.HeaderText = "上次评级";
            this.LAST_RATING.MinimumWidth = 100;
            this.LAST_RATING.Name = "LAST_RATING";
            this.LAST_RATING.ReadOnly = true;
            // 
            // LATEST_PRICE
            // 
            this.LATEST_PRICE.DataPropertyName = "昨收盘价";
            this.LATEST_PRICE.HeaderText = "昨收盘价";
            this.LATEST_PRICE.MinimumWidth = 100;
            this.LATEST_PRICE.Name = "LATEST_PRICE";
            this.LATEST_PRICE.ReadOnly = true;
            // 
            // EXPECT_PRICE
            // 
            this.EXPECT_PRICE.DataPropertyName = "目标价";
            this.EXPECT_PRICE.HeaderText = "目标价";
            this.EXPECT_PRICE.MinimumWidth = 100;
            this.EXPECT_PRICE.Name = "EXPECT_PRICE";
            this.EXPECT_PRICE.ReadOnly = true;
            // 
            // EPSp
            // 
            this.EPSp.DataPropertyName = "EPS0";
            this.EPSp.HeaderText = "每股收益(09)";
            this.EPSp.MinimumWidth = 100;
            this.EPSp.Name = "EPSp";
            this.EPSp.ReadOnly = true;
            this.EPSp.Width = 102;
            // 
            // EPS_P1
            // 
            this.EPS_P1.DataPropertyName = "EPS1";
            this.EPS_P1.HeaderText = "每股收益(10)";
            this.EPS_P1.MinimumWidth = 100;
            this.EPS_P1.Name = "EPS_P1";
            this.EPS_P1.ReadOnly = true;
            this.EPS_P1.Width = 102;
            // 
            // EPS_P2
            // 
            this.EPS_P2.DataPropertyName = "EPS2";
            this.EPS_P2.HeaderText = "每股收益(11)";
            this.EPS_P2.MinimumWidth = 100;
            this.EPS_P2.Name = "EPS_P2";
            this.EPS_P2.ReadOnly = true;
            this.EPS_P2.Width = 102;
            // 
            // res_id
            // 
            this.res_id.DataPropertyName = "摘要";
            this.res_id.HeaderText = "redid";
            this.res_id.Name = "res_id";
            this.res_id.ReadOnly = true;
            this.res_id.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.res_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.res_id.Visible = false;
            this.res_id.Width = 41;
            // 
            // detail
            // 
            dataGridViewCellStyle3.NullValue = "查看";
            this.detail.DefaultCellStyle = dataGridViewCellStyle3;
            this.detail.HeaderText = "摘要";
            this.detail.MinimumWidth = 50;
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Text = "查看";
            this.detail.UseColumnTextForLinkValue = true;
            this.detail.Width = 50;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "添加下载";
            this.Column16.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column16.MinimumWidth = 60;
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 60;
            // 
            // MaxWeighPricePct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "MaxWeighPricePct";
            this.Size = new System.Drawing.Size(874, 633);
            ((System.ComponentModel.ISupportInitialize)(this.MaxWeighPricePctView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxWeighPricePctDetailView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private MultiDataGridView MaxWeighPricePctView;
        private MultiDataGridView MaxWeighPricePctDetailView;
        private ContextMenuStrip contextMenuStrip;
        private BRITEZA.XTrend.Controls.JWebBrowser jWebBrowser1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewLinkColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private Panel jPanel1;
        private Label jLabel1;
        private ORHotSearchBar orHotSearchBar1;
        private DataGridViewTextBoxColumn CSNAME;
        private DataGridViewTextBoxColumn ANALYST;
        private DataGridViewTextBoxColumn WRITEDATE;
        private DataGridViewTextBoxColumn INVEST_RATING;
        private DataGridViewTextBoxColumn LAST_RATING;
        private DataGridViewTextBoxColumn LATEST_PRICE;
        private DataGridViewTextBoxColumn EXPECT_PRICE;
        private DataGridViewTextBoxColumn EPSp;
        private DataGridViewTextBoxColumn EPS_P1;
        private DataGridViewTextBoxColumn EPS_P2;
        private DataGridViewTextBoxColumn res_id;
        private DataGridViewLinkColumn detail;
        private DataGridViewImageColumn Column16;
        private TableLayoutPanel jTableLayoutPanel1;
    }
}
