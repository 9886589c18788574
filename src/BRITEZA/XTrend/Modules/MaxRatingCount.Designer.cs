namespace BRITEZA.XTrend.Modules
{
    partial class MaxRatingCount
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MaxRatingCountView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MaxRatingCountDetailView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.orHotSearchBar1 = new BRITEZA.XTrend.Modules.ORHotSearchBar();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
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
            this.Column12 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRatingCountView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRatingCountDetailView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaxRatingCountView
            // 
            this.MaxRatingCountView.AllowUserToAddRows = false;
            this.MaxRatingCountView.AllowUserToDeleteRows = false;
            this.MaxRatingCountView.AllowUserToResizeColumns = false;
            this.MaxRatingCountView.AllowUserToResizeRows = false;
            this.MaxRatingCountView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.MaxRatingCountView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MaxRatingCountView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MaxRatingCountView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.MaxRatingCountView.ColumnHeadersHeight = 46;
            this.MaxRatingCountView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MaxRatingCountView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29});
            this.MaxRatingCountView.ContextMenuStrip = this.contextMenuStrip;
            this.MaxRatingCountView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxRatingCountView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.MaxRatingCountView.Location = new System.Drawing.Point(0, 35);
            this.MaxRatingCountView.Margin = new System.Windows.Forms.Padding(0);
            this.MaxRatingCountView.Name = "MaxRatingCountView";
            this.MaxRatingCountView.ReadOnly = true;
            this.MaxRatingCountView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.MaxRatingCountView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxRatingCountView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.MaxRatingCountView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.MaxRatingCountView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.MaxRatingCountView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxRatingCountView.RowTemplate.Height = 23;
            this.MaxRatingCountView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MaxRatingCountView.Size = new System.Drawing.Size(929, 364);
            this.MaxRatingCountView.TabIndex = 4;
            this.MaxRatingCountView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxRatingCountView_RowEnter);
            this.MaxRatingCountView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxRatingCountView_CellDoubleClick);
            this.MaxRatingCountView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MaxRatingCountView_CellMouseDown);
            this.MaxRatingCountView.SelectionChanged += new System.EventHandler(this.MaxRatingCountView_SelectionChanged);
            this.MaxRatingCountView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxRatingCountView_CellContentClick);
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "证券代码";
            this.Column13.Frozen = true;
            this.Column13.HeaderText = "证券代码";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "证券简称";
            this.Column14.Frozen = true;
            this.Column14.HeaderText = "证券简称";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "所属行业";
            this.Column15.HeaderText = "所属行业";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "机构关注度";
            this.Column16.HeaderText = "机构关注度";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "昨收盘价";
            this.Column17.HeaderText = "昨收盘价";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "目标价";
            this.Column18.HeaderText = "目标价";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "目标涨幅%";
            this.Column19.HeaderText = "目标涨幅%";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "综合评级";
            this.Column20.HeaderText = "综合评级";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "EPS0";
            this.Column21.HeaderText = "(09)";
            this.Column21.MinimumWidth = 100;
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "EPS1";
            this.Column22.HeaderText = "(10)";
            this.Column22.MinimumWidth = 100;
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column23
            // 
            this.Column23.DataPropertyName = "EPS2";
            this.Column23.HeaderText = "(11)";
            this.Column23.MinimumWidth = 100;
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            // 
            // Column24
            // 
            this.Column24.DataPropertyName = "PE0";
            this.Column24.HeaderText = "(09)";
            this.Column24.MinimumWidth = 85;
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            // 
            // Column25
            // 
            this.Column25.DataPropertyName = "PE1";
            this.Column25.HeaderText = "(10)";
            this.Column25.MinimumWidth = 85;
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            // 
            // Column26
            // 
            this.Column26.DataPropertyName = "PE2";
            this.Column26.HeaderText = "(11)";
            this.Column26.MinimumWidth = 85;
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            // 
            // Column27
            // 
            this.Column27.DataPropertyName = "PB0";
            this.Column27.HeaderText = "市净率";
            this.Column27.MinimumWidth = 85;
            this.Column27.Name = "Column27";
            this.Column27.ReadOnly = true;
            // 
            // Column28
            // 
            this.Column28.DataPropertyName = "投资热点";
            this.Column28.HeaderText = "投资热点";
            this.Column28.MinimumWidth = 50;
            this.Column28.Name = "Column28";
            this.Column28.ReadOnly = true;
            // 
            // Column29
            // 
            this.Column29.DataPropertyName = "trade_mkt_ref";
            this.Column29.HeaderText = "trade_mkt_ref";
            this.Column29.Name = "Column29";
            this.Column29.ReadOnly = true;
            this.Column29.Visible = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // MaxRatingCountDetailView
            // 
            this.MaxRatingCountDetailView.AllowUserToAddRows = false;
            this.MaxRatingCountDetailView.AllowUserToDeleteRows = false;
            this.MaxRatingCountDetailView.AllowUserToResizeColumns = false;
            this.MaxRatingCountDetailView.AllowUserToResizeRows = false;
            this.MaxRatingCountDetailView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.MaxRatingCountDetailView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MaxRatingCountDetailView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MaxRatingCountDetailView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            this.MaxRatingCountDetailView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MaxRatingCountDetailView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.Column30});
            this.MaxRatingCountDetailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxRatingCountDetailView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.MaxRatingCountDetailView.Location = new System.Drawing.Point(0, 435);
            this.MaxRatingCountDetailView.Margin = new System.Windows.Forms.Padding(0);
            this.MaxRatingCountDetailView.Name = "MaxRatingCountDetailView";
            this.MaxRatingCountDetailView.ReadOnly = true;
            this.MaxRatingCountDetailView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.MaxRatingCountDetailView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxRatingCountDetailView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.MaxRatingCountDetailView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.MaxRatingCountDetailView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.MaxRatingCountDetailView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxRatingCountDetailView.RowTemplate.Height = 23;
            this.MaxRatingCountDetailView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MaxRatingCountDetailView.Size = new System.Drawing.Size(929, 365);
            this.MaxRatingCountDetailView.TabIndex = 5;
            this.MaxRatingCountDetailView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxRatingCountDetailView_CellDoubleClick);
            this.MaxRatingCountDetailView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MaxRatingCountDetailView_CellContentClick);
            // 
            // orHotSearchBar1
            // 
            this.orHotSearchBar1.BackColor = System.Drawing.SystemColors.Control;
            this.orHotSearchBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orHotSearchBar1.Location = new System.Drawing.Point(3, 3);
            this.orHotSearchBar1.Name = "orHotSearchBar1";
            this.orHotSearchBar1.Size = new System.Drawing.Size(923, 29);
            this.orHotSearchBar1.TabIndex = 7;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.MaxRatingCountDetailView, 0, 3);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.MaxRatingCountView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 2);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 4;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(929, 800);
            this.jTableLayoutPanel1.TabIndex = 8;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.jLabel1);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(3, 402);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(923, 30);
            this.jPanel1.TabIndex = 8;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(6, 9);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(41, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "明细表";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "研究机构";
            this.Column1.HeaderText = "研究机构";
            this.Column1.MinimumWidth = 100;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "分析师";
            this.Column2.HeaderText = "分析师";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "研究日期";
            this.Column3.HeaderText = "研究日期";
            this.Column3.MinimumWidth = 100;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "最新评级";
            this.Column4.HeaderText = "最新评级";
            this.Column4.MinimumWidth = 100;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "上次评级";
            this.Column5.HeaderText = "上次评级";
            this.Column5.MinimumWidth = 100;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "昨收盘价";
            this.Column6.HeaderText = "昨收盘价";
            this.Column6.MinimumWidth = 100;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "目标价";
            this.Column7.HeaderText = "目标价";
            this.Column7.MinimumWidth = 100;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "EPS0";
            this.Column8.HeaderText = "每股收益(09)";
            this.Column8.MinimumWidth = 100;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "EPS1";
            this.Column9.HeaderText = "每股收益(10)";
            this.Column9.MinimumWidth = 100;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "EPS2";
            this.Column10.HeaderText = "每股收益(11)";
            this.Column10.MinimumWidth = 100;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "摘要";
            this.Column11.HeaderText = "resid";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "摘要";
            this.Column12.MinimumWidth = 50;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Text = "查看";
            this.Column12.UseColumnTextForLinkValue = true;
            // 
            // Column30
            // 
            this.Column30.HeaderText = "添加下载";
            this.Column30.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column30.MinimumWidth = 60;
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            this.Column30.Width = 60;
            // 
            // MaxRatingCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "MaxRatingCount";
            this.Size = new System.Drawing.Size(929, 800);
            ((System.ComponentModel.ISupportInitialize)(this.MaxRatingCountView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRatingCountDetailView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MultiDataGridView MaxRatingCountView;
        private MultiDataGridView MaxRatingCountDetailView;
        private ORHotSearchBar orHotSearchBar1;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewLinkColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewLinkColumn Column12;
        private System.Windows.Forms.DataGridViewImageColumn Column30;

    }
}
