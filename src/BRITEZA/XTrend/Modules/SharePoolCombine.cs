/*
 * A WinForms user control lays out a filter row (combo box, date picker, search button) and a
 * title above a grid of eighteen text columns. The constructor first runs InitializeComponent,
 * which adds the columns in a fixed order. Only then does it set the title and register two
 * spanned headers over column positions that this order fixes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Institution stock pool grid. The first six columns, through the current price, are frozen
    /// and stay visible while the rest scroll.
    /// </summary>
    [CombineInfo("机构研究 -- 投资机会 -- 机构股票池")]
    public class SharePoolCombine : JUserControl
    {
        private ComboBox cboPeriod;
        private Button btnSearch;
        private Label lblOranization;
        private Label lblDate;
        private DateTimePicker dateTimePicker;
        private MultiDataGridView multiDataGridView;
        private DataGridViewTextBoxColumn SecurityId;
        private DataGridViewTextBoxColumn SecurityName;
        private DataGridViewTextBoxColumn SecurityAbbreviation;
        private DataGridViewTextBoxColumn Industry;
        private DataGridViewTextBoxColumn ResearchOrganization;
        private DataGridViewTextBoxColumn NowPrice;
        private DataGridViewTextBoxColumn GoalPrice;
        private DataGridViewTextBoxColumn GoalRange;
        /// <summary>
        /// The EPS and PE columns' Name values run one year ahead of their field names: field EPS07
        /// is named "EPS08", so name lookups must use the Name strings.
        /// </summary>
        private DataGridViewTextBoxColumn EPS07;
        private DataGridViewTextBoxColumn EPS08;
        private DataGridViewTextBoxColumn EPS09;
        private DataGridViewTextBoxColumn PE07;
        private DataGridViewTextBoxColumn PE08;
        private DataGridViewTextBoxColumn PE09;
        private DataGridViewTextBoxColumn OriginalGrade;
        private DataGridViewTextBoxColumn GradeCategory;
        private DataGridViewTextBoxColumn LastGrade;
        private DataGridViewTextBoxColumn ReportDate;
        private NavTitle navTitle;
        private IContainer components = null;

        public SharePoolCombine()
        {
            // Must run before the lines below, which use navTitle and multiDataGridView, both
            // created here.
            InitializeComponent();

            // Replaces the designer's placeholder title.
            navTitle.Title = "机构股票池";

            //设置表头
            this.multiDataGridView.ClearSpanInfo();
            // Span start indices count from zero in AddRange order: 8-10 are the three EPS columns
            // and 11-13 the three PE columns. Moving or adding a column before them shifts both
            // groups.
            this.multiDataGridView.AddSpanHeader(8, 3, "EPS");
            this.multiDataGridView.AddSpanHeader(11, 3, "PE");
        }
        protected void OnWaken()
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout batch the grid and layout setup until EndInit and
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblOranization = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.multiDataGridView = new MultiDataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityAbbreviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResearchOrganization = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.navTitle = new BRITEZA.XTrend.Modules.NavTitle();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // cboPeriod
            // 
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(78, 39);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(128, 20);
            this.cboPeriod.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(372, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblOranization
            // 
            this.lblOranization.AutoSize = true;
            this.lblOranization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblOranization.Location = new System.Drawing.Point(11, 43);
            this.lblOranization.Name = "lblOranization";
            this.lblOranization.Size = new System.Drawing.Size(65, 12);
            this.lblOranization.TabIndex = 3;
            this.lblOranization.Text = "研究机构：";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblDate.Location = new System.Drawing.Point(216, 42);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(41, 12);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "日期：";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(251, 38);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(115, 21);
            this.dateTimePicker.TabIndex = 5;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView.ColumnHeadersHeight = 40;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityId,
            this.SecurityName,
            this.SecurityAbbreviation,
            this.Industry,
            this.ResearchOrganization,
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.multiDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.multiDataGridView.Location = new System.Drawing.Point(0, 65);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.RowHeadersVisible = false;
            this.multiDataGridView.RowHeadersWidth = 4;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(785, 501);
            this.multiDataGridView.TabIndex = 6;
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
            // navTitle
            // 
            this.navTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.navTitle.Location = new System.Drawing.Point(237, 2);
            this.navTitle.Name = "navTitle";
            this.navTitle.Size = new System.Drawing.Size(266, 30);
            this.navTitle.TabIndex = 24;
            this.navTitle.Title = "Title";
            // 
            // SharePoolCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.navTitle);
            this.Controls.Add(this.multiDataGridView);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblOranization);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cboPeriod);
            this.Name = "SharePoolCombine";
            this.Size = new System.Drawing.Size(784, 565);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
