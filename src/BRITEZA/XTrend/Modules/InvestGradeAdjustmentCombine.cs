/*
 * A Windows Forms panel that lays out a grid of securities with grade, price and report columns,
 * plus period and organization combo boxes and a title bar. The AdjustType string property stores
 * a numeric mode in adjustType, and OnWaken or OnAffect later turns that mode into the title text.
 * The setter does not change the title itself, so the mode must be set before either hook runs.
 * Data is not loaded into the grid or the combo boxes anywhere here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("机构研究 -- 投资机会 -- 投资评级调整")]
    public class InvestGradeAdjustmentCombine : BRITEZA.XTrend.Controls.JUserControl
    {
        private ComboBox cboOrganization;
        private ComboBox cboPeriod;
        private Label lblPeriod;
        private Label lblOrganization;
        private DataGridViewLinkColumn SecurityId;
        private DataGridViewTextBoxColumn SecurityName;
        private DataGridViewTextBoxColumn Industry;
        private DataGridViewTextBoxColumn Organization;
        private DataGridViewLinkColumn ReportSummary;
        private DataGridViewLinkColumn ReportLink;
        private DataGridViewTextBoxColumn OrganizationPeople;
        private DataGridViewTextBoxColumn LatestGrade;
        private DataGridViewTextBoxColumn LastGrade;
        private DataGridViewTextBoxColumn GradeAdjustment;
        private JDataGridView jDataGridView;
        /// <summary>
        /// Mode 0 picks the raised-grade title and 1 the lowered-grade title; any other value
        /// leaves the title as it was, initially "Title".
        /// </summary>
        private int adjustType = 0;
        private IContainer components = null;

        public InvestGradeAdjustmentCombine()
        {
            InitializeComponent();
        }

        #region IHotComponent 成员

        /// <summary>
        /// 调入时执行
        /// </summary>
        protected void OnWaken()
        {
            // The default branch makes no change, so an out-of-range mode keeps whatever title was
            // shown before.
            switch (adjustType)
            {
                case 0:
                    this.navTitle.Title = "投资评级调高";
                    break;
                case 1:
                    this.navTitle.Title = "投资评级调低";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 数据影响时执行
        /// </summary>
        protected void OnAffect()
        {
            switch (adjustType)
            {
                case 0:
                    this.navTitle.Title = "投资评级调高";
                    break;
                case 1:
                    this.navTitle.Title = "投资评级调低";
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 投资评级调整
        /// </summary>
        [TargetParameter("投资评级调整 调高(0) 调低(1)")]
        public string AdjustType
        {
            get { return this.adjustType.ToString(); }
            set
            {
                if (null != value)
                {
                    // For example, "1" gives 1, and the next hook then shows 投资评级调低; non-numeric
                    // text such as "up" makes int.Parse throw and leaves adjustType unchanged.
                    adjustType = int.Parse(value);
                }
                else
                {
                    // Null falls back to the raised-grade mode.
                    adjustType = 0;//调高
                }
            }
        }

        private DataGridViewTextBoxColumn NowPrice;
        private DataGridViewTextBoxColumn GoalPrice;
        private DataGridViewTextBoxColumn GradeDate;
        private NavTitle navTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Null cells show "--" through the row template. The first five columns are frozen, so
        /// they stay visible during horizontal scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.cboOrganization = new ComboBox();
            this.cboPeriod = new ComboBox();
            this.lblPeriod = new Label();
            this.lblOrganization = new Label();
            this.jDataGridView = new JDataGridView();
            this.SecurityId = new DataGridViewLinkColumn();
            this.SecurityName = new DataGridViewTextBoxColumn();
            this.Industry = new DataGridViewTextBoxColumn();
            this.Organization = new DataGridViewTextBoxColumn();
            this.OrganizationPeople = new DataGridViewTextBoxColumn();
            this.LatestGrade = new DataGridViewTextBoxColumn();
            this.LastGrade = new DataGridViewTextBoxColumn();
            this.GradeAdjustment = new DataGridViewTextBoxColumn();
            this.NowPrice = new DataGridViewTextBoxColumn();
            this.GoalPrice = new DataGridViewTextBoxColumn();
            this.GradeDate = new DataGridViewTextBoxColumn();
            this.ReportSummary = new DataGridViewLinkColumn();
            this.ReportLink = new DataGridViewLinkColumn();
            this.navTitle = new NavTitle();
            ((ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // cboOrganization
            // 
            this.cboOrganization.FormattingEnabled = true;
            this.cboOrganization.Location = new Point(245, 37);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new Size(158, 20);
            this.cboOrganization.TabIndex = 20;
            // 
            // cboPeriod
            // 
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new Point(70, 37);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new Size(108, 20);
            this.cboPeriod.TabIndex = 16;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = Color.FromArgb(236, 233, 216);
            this.lblPeriod.Location = new Point(3, 41);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(65, 12);
            this.lblPeriod.TabIndex = 17;
            this.lblPeriod.Text = "统计时段：";
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.BackColor = Color.FromArgb(236, 233, 216);
            this.lblOrganization.Location = new Point(184, 40);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new Size(65, 12);
            this.lblOrganization.TabIndex = 18;
            this.lblOrganization.Text = "机构选择：";
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.jDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.SecurityId,
                this.SecurityName,
                this.Industry,
                this.Organization,
                this.OrganizationPeople,
                this.LatestGrade,
                this.LastGrade,
                this.GradeAdjustment,
                this.NowPrice,
                this.GoalPrice,
                this.GradeDate,
                this.ReportSummary,
                this.ReportLink});
            this.jDataGridView.Location = new Point(-1, 63);
            this.jDataGridView.MultiSelect = false;
            this.jDataGridView.Name = "jDataGridView";
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.jDataGridView.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.jDataGridView.RowHeadersVisible = false;
            this.jDataGridView.RowHeadersWidth = 4;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowsDefaultCellStyle = rowsCellStyle;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new Size(782, 503);
            this.jDataGridView.TabIndex = 21;
            // 
            // SecurityId
            // 
            this.SecurityId.Frozen = true;
            this.SecurityId.HeaderText = "证券代码";
            this.SecurityId.Name = "SecurityId";
            this.SecurityId.Resizable = DataGridViewTriState.True;
            this.SecurityId.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // SecurityName
            // 
            this.SecurityName.Frozen = true;
            this.SecurityName.HeaderText = "证券名称";
            this.SecurityName.Name = "SecurityName";
            // 
            // Industry
            // 
            this.Industry.Frozen = true;
            this.Industry.HeaderText = "所属行业";
            this.Industry.Name = "Industry";
            // 
            // Organization
            // 
            this.Organization.Frozen = true;
            this.Organization.HeaderText = "研究机构";
            this.Organization.Name = "Organization";
            // 
            // OrganizationPeople
            // 
            this.OrganizationPeople.Frozen = true;
            this.OrganizationPeople.HeaderText = "研究员";
            this.OrganizationPeople.Name = "OrganizationPeople";
            // 
            // LatestGrade
            // 
            this.LatestGrade.HeaderText = "最新评级";
            this.LatestGrade.Name = "LatestGrade";
            // 
            // LastGrade
            // 
            this.LastGrade.HeaderText = "上次评级";
            this.LastGrade.Name = "LastGrade";
            // 
            // GradeAdjustment
            // 
            this.GradeAdjustment.HeaderText = "评级调整";
            this.GradeAdjustment.Name = "GradeAdjustment";
            // 
            // NowPrice
            // 
            this.NowPrice.HeaderText = "当前价";
            this.NowPrice.Name = "NowPrice";
            // 
            // GoalPrice
            // 
            this.GoalPrice.HeaderText = "目标价";
            this.GoalPrice.Name = "GoalPrice";
            // 
            // GradeDate
            // 
            this.GradeDate.HeaderText = "评级时间";
            this.GradeDate.Name = "GradeDate";
            // 
            // ReportSummary
            // 
            this.ReportSummary.HeaderText = "报告摘要";
            this.ReportSummary.Name = "ReportSummary";
            // 
            // ReportLink
            // 
            this.ReportLink.HeaderText = "报告链接";
            this.ReportLink.Name = "ReportLink";
            // 
            // navTitle
            // 
            this.navTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.navTitle.Location = new Point(260, 2);
            this.navTitle.Name = "navTitle";
            this.navTitle.Size = new Size(266, 30);
            this.navTitle.TabIndex = 22;
            this.navTitle.Title = "Title";
            // 
            // InvestGradeAdjustmentCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.navTitle);
            this.Controls.Add(this.jDataGridView);
            this.Controls.Add(this.cboOrganization);
            this.Controls.Add(this.lblOrganization);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cboPeriod);
            this.Name = "InvestGradeAdjustmentCombine";
            this.Size = new Size(784, 565);
            ((ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
