namespace BRITEZA.XTrend.Modules
{
    partial class StarAnalystCombine
    {
        private System.ComponentModel.IContainer components = null;

        private MultiDataGridView multiDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblAnalyst;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cboAnalyst;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.ComboBox cbograde;
        private System.Windows.Forms.DataGridViewLinkColumn SecurityAbbreviation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Industry;
        private System.Windows.Forms.DataGridViewLinkColumn ResearchOrganization;
        private System.Windows.Forms.DataGridViewTextBoxColumn Analyst;
        private System.Windows.Forms.DataGridViewTextBoxColumn NowPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoalRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS07;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS08;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPS09;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE07;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE08;
        private System.Windows.Forms.DataGridViewTextBoxColumn PE09;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriginalGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReportDate;
        private NavTitle navTitle;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.multiDataGridView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityAbbreviation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResearchOrganization = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Analyst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NowPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoalRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPS09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PE09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginalGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblAnalyst = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cboAnalyst = new System.Windows.Forms.ComboBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblGrade = new System.Windows.Forms.Label();
            this.cbograde = new System.Windows.Forms.ComboBox();
            this.navTitle = new BRITEZA.XTrend.Modules.NavTitle();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // multiDataGridView
            // 
            this.multiDataGridView.AllowUserToAddRows = false;
            this.multiDataGridView.AllowUserToDeleteRows = false;
            this.multiDataGridView.AllowUserToResizeColumns = false;
            this.multiDataGridView.AllowUserToResizeRows = false;
            this.multiDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.multiDataGridView.ColumnHeadersHeight = 40;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityId,
            this.SecurityName,
            this.SecurityAbbreviation,
            this.Industry,
            this.ResearchOrganization,
            this.Analyst,
            this.NowPrice,
            this.GoalPrice,
            this.GoalRange,
            this.EPS07,
            this.EPS08,
            this.EPS09,
            this.PE07,
            this.PE08,
            this.PE09,
            this.OriginalGrade,
            this.GradeCategory,
            this.LastGrade,
            this.ReportDate});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.multiDataGridView.DefaultCellStyle = dataGridViewCellStyle10;
            this.multiDataGridView.Location = new System.Drawing.Point(-1, 63);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.RowHeadersVisible = false;
            this.multiDataGridView.RowHeadersWidth = 4;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(782, 501);
            this.multiDataGridView.TabIndex = 13;
            // 
            // SecurityId
            // 
            this.SecurityId.Frozen = true;
            this.SecurityId.HeaderText = "证券代码";
            this.SecurityId.Name = "SecurityId";
            // 
            // SecurityName
            // 
            this.SecurityName.Frozen = true;
            this.SecurityName.HeaderText = "证券名称";
            this.SecurityName.Name = "SecurityName";
            // 
            // SecurityAbbreviation
            // 
            this.SecurityAbbreviation.Frozen = true;
            this.SecurityAbbreviation.HeaderText = "证券简称";
            this.SecurityAbbreviation.Name = "SecurityAbbreviation";
            this.SecurityAbbreviation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SecurityAbbreviation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Industry
            // 
            this.Industry.Frozen = true;
            this.Industry.HeaderText = "所属行业";
            this.Industry.Name = "Industry";
            // 
            // ResearchOrganization
            // 
            this.ResearchOrganization.Frozen = true;
            this.ResearchOrganization.HeaderText = "研究机构";
            this.ResearchOrganization.Name = "ResearchOrganization";
            this.ResearchOrganization.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ResearchOrganization.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Analyst
            // 
            this.Analyst.Frozen = true;
            this.Analyst.HeaderText = "分析师";
            this.Analyst.Name = "Analyst";
            // 
            // NowPrice
            // 
            this.NowPrice.Frozen = true;
            this.NowPrice.HeaderText = "当前价";
            this.NowPrice.Name = "NowPrice";
            // 
            // GoalPrice
            // 
            this.GoalPrice.HeaderText = "目标价";
            this.GoalPrice.Name = "GoalPrice";
            // 
            // GoalRange
            // 
            this.GoalRange.HeaderText = "目标涨幅";
            this.GoalRange.Name = "GoalRange";
            // 
            // EPS07
            // 
            this.EPS07.HeaderText = "08";
            this.EPS07.Name = "EPS08";
            // 
            // EPS08
            // 
            this.EPS08.HeaderText = "09";
            this.EPS08.Name = "EPS09";
            // 
            // EPS09
            // 
            this.EPS09.HeaderText = "10";
            this.EPS09.Name = "EPS10";
            // 
            // PE07
            // 
            this.PE07.HeaderText = "08";
            this.PE07.Name = "PE08";
            // 
            // PE08
            // 
            this.PE08.HeaderText = "09";
            this.PE08.Name = "PE09";
            // 
            // PE09
            // 
            this.PE09.HeaderText = "10";
            this.PE09.Name = "PE10";
            // 
            // OriginalGrade
            // 
            this.OriginalGrade.HeaderText = "原始评级";
            this.OriginalGrade.Name = "OriginalGrade";
            // 
            // GradeCategory
            // 
            this.GradeCategory.HeaderText = "评级类别";
            this.GradeCategory.Name = "GradeCategory";
            // 
            // LastGrade
            // 
            this.LastGrade.HeaderText = "上次评级";
            this.LastGrade.Name = "LastGrade";
            // 
            // ReportDate
            // 
            this.ReportDate.HeaderText = "报告日期";
            this.ReportDate.Name = "ReportDate";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblDate.Location = new System.Drawing.Point(383, 42);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(41, 12);
            this.lblDate.TabIndex = 11;
            this.lblDate.Text = "日期：";
            // 
            // lblAnalyst
            // 
            this.lblAnalyst.AutoSize = true;
            this.lblAnalyst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblAnalyst.Location = new System.Drawing.Point(3, 42);
            this.lblAnalyst.Name = "lblAnalyst";
            this.lblAnalyst.Size = new System.Drawing.Size(77, 12);
            this.lblAnalyst.TabIndex = 10;
            this.lblAnalyst.Text = "最佳分析师：";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(545, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // cboAnalyst
            // 
            this.cboAnalyst.FormattingEnabled = true;
            this.cboAnalyst.Location = new System.Drawing.Point(81, 37);
            this.cboAnalyst.Name = "cboAnalyst";
            this.cboAnalyst.Size = new System.Drawing.Size(128, 20);
            this.cboAnalyst.TabIndex = 8;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(424, 38);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(115, 21);
            this.dateTimePicker.TabIndex = 12;
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblGrade.Location = new System.Drawing.Point(215, 42);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(65, 12);
            this.lblGrade.TabIndex = 14;
            this.lblGrade.Text = "评定级别：";
            // 
            // cbograde
            // 
            this.cbograde.FormattingEnabled = true;
            this.cbograde.Location = new System.Drawing.Point(286, 37);
            this.cbograde.Name = "cbograde";
            this.cbograde.Size = new System.Drawing.Size(91, 20);
            this.cbograde.TabIndex = 15;
            // 
            // navTitle
            // 
            this.navTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navTitle.Location = new System.Drawing.Point(276, 2);
            this.navTitle.Name = "navTitle";
            this.navTitle.Size = new System.Drawing.Size(266, 30);
            this.navTitle.TabIndex = 23;
            this.navTitle.Title = "Title";
            // 
            // StarAnalystCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.navTitle);
            this.Controls.Add(this.cbograde);
            this.Controls.Add(this.lblGrade);
            this.Controls.Add(this.multiDataGridView);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblAnalyst);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cboAnalyst);
            this.Controls.Add(this.dateTimePicker);
            this.Name = "StarAnalystCombine";
            this.Size = new System.Drawing.Size(784, 565);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
