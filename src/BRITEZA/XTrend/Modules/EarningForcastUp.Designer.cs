namespace BRITEZA.XTrend.Modules
{
    partial class EarningForcastUp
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.EarningForcastUpView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orHotSearchBar1 = new BRITEZA.XTrend.Modules.ORHotSearchBar();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.writedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEC_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEC_SNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CF_INDU_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVEST_RATING = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRE_EPS_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tiaozhengfudu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RES_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.EarningForcastUpView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // EarningForcastUpView
            // 
            this.EarningForcastUpView.AllowUserToAddRows = false;
            this.EarningForcastUpView.AllowUserToDeleteRows = false;
            this.EarningForcastUpView.AllowUserToResizeColumns = false;
            this.EarningForcastUpView.AllowUserToResizeRows = false;
            this.EarningForcastUpView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EarningForcastUpView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.EarningForcastUpView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EarningForcastUpView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EarningForcastUpView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.EarningForcastUpView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EarningForcastUpView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.writedate,
            this.SEC_CODE,
            this.SEC_SNAME,
            this.CF_INDU_NAME,
            this.CSNAME,
            this.INVEST_RATING,
            this.Column1,
            this.EPS_P1,
            this.PRE_EPS_P1,
            this.tiaozhengfudu,
            this.RES_ID,
            this.detail,
            this.Column3,
            this.Column2});
            this.EarningForcastUpView.ContextMenuStrip = this.contextMenuStrip;
            this.EarningForcastUpView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EarningForcastUpView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.EarningForcastUpView.Location = new System.Drawing.Point(0, 35);
            this.EarningForcastUpView.Margin = new System.Windows.Forms.Padding(0);
            this.EarningForcastUpView.Name = "EarningForcastUpView";
            this.EarningForcastUpView.ReadOnly = true;
            this.EarningForcastUpView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.EarningForcastUpView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EarningForcastUpView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.EarningForcastUpView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.EarningForcastUpView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.EarningForcastUpView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.EarningForcastUpView.RowTemplate.Height = 23;
            this.EarningForcastUpView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EarningForcastUpView.Size = new System.Drawing.Size(905, 506);
            this.EarningForcastUpView.TabIndex = 4;
            this.EarningForcastUpView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.EarningForcastUpView_RowEnter);
            this.EarningForcastUpView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EarningForcastUpView_CellDoubleClick);
            this.EarningForcastUpView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.EarningForcastUpView_CellMouseDown);
            this.EarningForcastUpView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.EarningForcastUpView_DataBindingComplete);
            this.EarningForcastUpView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EarningForcastUpView_CellContentClick);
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
            this.orHotSearchBar1.Size = new System.Drawing.Size(899, 29);
            this.orHotSearchBar1.TabIndex = 5;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.EarningForcastUpView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(905, 541);
            this.jTableLayoutPanel1.TabIndex = 6;
            // 
            // writedate
            // 
            this.writedate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.writedate.DataPropertyName = "发布日期";
            this.writedate.Frozen = true;
            this.writedate.HeaderText = "发布日期";
            this.writedate.MinimumWidth = 100;
            this.writedate.Name = "writedate";
            this.writedate.ReadOnly = true;
            // 
            // SEC_CODE
            // 
            this.SEC_CODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SEC_CODE.DataPropertyName = "证券代码";
            this.SEC_CODE.Frozen = true;
            this.SEC_CODE.HeaderText = "证券代码";
            this.SEC_CODE.MinimumWidth = 100;
            this.SEC_CODE.Name = "SEC_CODE";
            this.SEC_CODE.ReadOnly = true;
            // 
            // SEC_SNAME
            // 
            this.SEC_SNAME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SEC_SNAME.DataPropertyName = "证券简称";
            this.SEC_SNAME.Frozen = true;
            this.SEC_SNAME.HeaderText = "证券简称";
            this.SEC_SNAME.MinimumWidth = 100;
            this.SEC_SNAME.Name = "SEC_SNAME";
            this.SEC_SNAME.ReadOnly = true;
            // 
            // CF_INDU_NAME
            // 
            this.CF_INDU_NAME.DataPropertyName = "所属行业";
            this.CF_INDU_NAME.HeaderText = "所属行业";
            this.CF_INDU_NAME.MinimumWidth = 100;
            this.CF_INDU_NAME.Name = "CF_INDU_NAME";
            this.CF_INDU_NAME.ReadOnly = true;
            // 
            // CSNAME
            // 
            this.CSNAME.DataPropertyName = "研究机构";
            this.CSNAME.HeaderText = "研究机构";
            this.CSNAME.MinimumWidth = 100;
            this.CSNAME.Name = "CSNAME";
            this.CSNAME.ReadOnly = true;
            // 
            // INVEST_RATING
            // 
            this.INVEST_RATING.DataPropertyName = "最新评级";
            this.INVEST_RATING.HeaderText = "最新评级";
            this.INVEST_RATING.MinimumWidth = 100;
            this.INVEST_RATING.Name = "INVEST_RATING";
            this.INVEST_RATING.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "预测年份";
            this.Column1.HeaderText = "预测年份";
            this.Column1.MinimumWidth = 80;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // EPS_P1
            // 
            this.EPS_P1.DataPropertyName = "最新每股收益预测";
            this.EPS_P1.HeaderText = "最新每股收益预测";
            this.EPS_P1.MinimumWidth = 120;
            this.EPS_P1.Name = "EPS_P1";
            this.EPS_P1.ReadOnly = true;
            // 
            // PRE_EPS_P1
            // 
            this.PRE_EPS_P1.DataPropertyName = "前次每股收益预测";
            this.PRE_EPS_P1.HeaderText = "前次每股收益预测";
            this.PRE_EPS_P1.MinimumWidth = 120;
            this.PRE_EPS_P1.Name = "PRE_EPS_P1";
            this.PRE_EPS_P1.ReadOnly = true;
            // 
            // tiaozhengfudu
            // 
            this.tiaozhengfudu.DataPropertyName = "调整幅度%";
            this.tiaozhengfudu.HeaderText = "调整幅度(%)";
            this.tiaozhengfudu.MinimumWidth = 100;
            this.tiaozhengfudu.Name = "tiaozhengfudu";
            this.tiaozhengfudu.ReadOnly = true;
            // 
            // RES_ID
            // 
            this.RES_ID.DataPropertyName = "摘要";
            this.RES_ID.HeaderText = "resid";
            this.RES_ID.Name = "RES_ID";
            this.RES_ID.ReadOnly = true;
            this.RES_ID.Visible = false;
            // 
            // detail
            // 
            this.detail.HeaderText = "摘要";
            this.detail.MinimumWidth = 50;
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Text = "查看";
            this.detail.TrackVisitedState = false;
            this.detail.UseColumnTextForLinkValue = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "添加下载";
            this.Column3.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column3.MinimumWidth = 60;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "trade_mkt_ref";
            this.Column2.HeaderText = "trade_mkt_ref";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // EarningForcastUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "EarningForcastUp";
            this.Size = new System.Drawing.Size(905, 541);
            ((System.ComponentModel.ISupportInitialize)(this.EarningForcastUpView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XTrend.Modules.ORHotSearchBar orHotSearchBar1;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private MultiDataGridView EarningForcastUpView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn writedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEC_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEC_SNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CF_INDU_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn INVEST_RATING;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS_P1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRE_EPS_P1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tiaozhengfudu;
        private System.Windows.Forms.DataGridViewTextBoxColumn RES_ID;
        private System.Windows.Forms.DataGridViewLinkColumn detail;
        private System.Windows.Forms.DataGridViewImageColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

    }
}
