/*
 * A WinForms control that shows a grid of securities with their previous and current forecasts and
 * the adjustment size for EPS, main business income and net profit, plus period and organization
 * combo boxes. The constructor builds the child controls and then groups the forecast columns
 * under spanned headers. The AdjustType parameter stores an integer that OnWaken and OnAffect read
 * to retitle the nav bar as raised (0) or lowered (1).
 */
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
    [CombineInfo("机构研究 -- 投资机会 -- 盈利预测调整")]
    public class ProfitPredictAdjustmentCombine : JUserControl
    {
        private MultiDataGridView multiDataGridView;
        private Label lblOrganization;
        private Label lblPeriod;
        private ComboBox cboPeriod;
        private ComboBox cboOrganization;
        private DataGridViewTextBoxColumn SecurityId;
        private DataGridViewTextBoxColumn SecurityName;
        private DataGridViewLinkColumn SecurityAbbreviation;
        private DataGridViewTextBoxColumn Industry;
        private DataGridViewTextBoxColumn ResearchOrganization;
        private DataGridViewTextBoxColumn OrganizationPeople;
        private DataGridViewTextBoxColumn LastEPS;
        private DataGridViewTextBoxColumn LastMainIncoming;
        private DataGridViewTextBoxColumn LastNetProfit;
        private DataGridViewTextBoxColumn NextEPS;
        private DataGridViewTextBoxColumn NextMainIncoming;
        private DataGridViewTextBoxColumn NextNetProfit;
        private DataGridViewTextBoxColumn AdjustEPS;
        private DataGridViewTextBoxColumn AdjustMainIncoming;
        private DataGridViewTextBoxColumn AdjustNetProfit;
        private DataGridViewLinkColumn ReportSummary;
        private DataGridViewLinkColumn ReportLink;
        private int adjustType = 0;
        private NavTitle navTitle;

        public ProfitPredictAdjustmentCombine()
        {
            // Must run first: navTitle and multiDataGridView are null until it creates them.
            InitializeComponent();

            navTitle.Title = "盈利预测调整";

            //设置表头
            this.multiDataGridView.ClearSpanInfo();
            // The start indices match column positions in InitializeComponent: 6, 9 and 12 are
            // LastEPS, NextEPS and AdjustEPS, each starting a group of three, so reordering the
            // AddRange list misaligns these headers.
            this.multiDataGridView.AddSpanHeader(6, 3, "前次预测值");
            this.multiDataGridView.AddSpanHeader(9, 3, "本次预测值");
            this.multiDataGridView.AddSpanHeader(12, 3, "调整幅度");
        }

        [TargetParameter("盈利预测调整 调高(0) 调低(1)")]
        public string AdjustType
        {
            get { return (adjustType).ToString(); }
            set
            {
                if (null != value)
                {
                    // Non-numeric text throws here; numbers other than 0 or 1 are stored but leave
                    // the title unchanged.
                    adjustType = int.Parse(value);
                }
                else
                {
                    adjustType = 0;
                }
            }

        }

        protected void OnWaken()
        {
            // Any value other than 0 or 1 keeps the current title, which starts as the
            // constructor's generic one.
            switch (adjustType)
            {
                case 0:
                    navTitle.Title = "盈利预测调高";
                    break;
                case 1:
                    navTitle.Title = "盈利预测调低";
                    break;
                default:
                    break;

            }
        }

        protected void OnAffect()
        {
            // Same mapping as OnWaken, so either entry point gives the same title.
            switch (adjustType)
            {
                case 0:
                    navTitle.Title = "盈利预测调高";
                    break;
                case 1:
                    navTitle.Title = "盈利预测调低";
                    break;
                default:
                    break;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        /// <summary>
        /// The first six columns are frozen, so security and researcher details stay visible when
        /// scrolling horizontally through the forecast groups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.multiDataGridView = new MultiDataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityAbbreviation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResearchOrganization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganizationPeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastEPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastMainIncoming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastNetProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextEPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextMainIncoming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextNetProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdjustEPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdjustMainIncoming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdjustNetProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReportSummary = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ReportLink = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.cboOrganization = new System.Windows.Forms.ComboBox();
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
            this.OrganizationPeople,
            this.LastEPS,
            this.LastMainIncoming,
            this.LastNetProfit,
            this.NextEPS,
            this.NextMainIncoming,
            this.NextNetProfit,
            this.AdjustEPS,
            this.AdjustMainIncoming,
            this.AdjustNetProfit,
            this.ReportSummary,
            this.ReportLink});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.multiDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.multiDataGridView.Location = new System.Drawing.Point(0, 63);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.RowHeadersVisible = false;
            this.multiDataGridView.RowHeadersWidth = 4;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(785, 500);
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
            // 
            // OrganizationPeople
            // 
            this.OrganizationPeople.Frozen = true;
            this.OrganizationPeople.HeaderText = "研究员";
            this.OrganizationPeople.Name = "OrganizationPeople";
            // 
            // LastEPS
            // 
            this.LastEPS.HeaderText = "EPS";
            this.LastEPS.Name = "LastEPS";
            // 
            // LastMainIncoming
            // 
            this.LastMainIncoming.HeaderText = "主营业务收入";
            this.LastMainIncoming.Name = "LastMainIncoming";
            // 
            // LastNetProfit
            // 
            this.LastNetProfit.HeaderText = "净利润";
            this.LastNetProfit.Name = "LastNetProfit";
            // 
            // NextEPS
            // 
            this.NextEPS.HeaderText = "EPS";
            this.NextEPS.Name = "NextEPS";
            // 
            // NextMainIncoming
            // 
            this.NextMainIncoming.HeaderText = "主营业务收入";
            this.NextMainIncoming.Name = "NextMainIncoming";
            // 
            // NextNetProfit
            // 
            this.NextNetProfit.HeaderText = "净利润";
            this.NextNetProfit.Name = "NextNetProfit";
            // 
            // AdjustEPS
            // 
            this.AdjustEPS.HeaderText = "EPS";
            this.AdjustEPS.Name = "AdjustEPS";
            // 
            // AdjustMainIncoming
            // 
            this.AdjustMainIncoming.HeaderText = "主营业务收入";
            this.AdjustMainIncoming.Name = "AdjustMainIncoming";
            // 
            // AdjustNetProfit
            // 
            this.AdjustNetProfit.HeaderText = "净利润";
            this.AdjustNetProfit.Name = "AdjustNetProfit";
            // 
            // ReportSummary
            // 
            this.ReportSummary.HeaderText = "报告摘要";
            this.ReportSummary.Name = "ReportSummary";
            this.ReportSummary.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReportSummary.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ReportLink
            // 
            this.ReportLink.HeaderText = "报告列表";
            this.ReportLink.Name = "ReportLink";
            this.ReportLink.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReportLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblOrganization.Location = new System.Drawing.Point(184, 40);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(65, 12);
            this.lblOrganization.TabIndex = 11;
            this.lblOrganization.Text = "机构选择：";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.lblPeriod.Location = new System.Drawing.Point(3, 41);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(65, 12);
            this.lblPeriod.TabIndex = 10;
            this.lblPeriod.Text = "统计时段：";
            // 
            // cboPeriod
            // 
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(70, 37);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(108, 20);
            this.cboPeriod.TabIndex = 8;
            // 
            // cboOrganization
            // 
            this.cboOrganization.FormattingEnabled = true;
            this.cboOrganization.Location = new System.Drawing.Point(245, 37);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(158, 20);
            this.cboOrganization.TabIndex = 14;
            // 
            // navTitle
            // 
            this.navTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.navTitle.Location = new System.Drawing.Point(263, 2);
            this.navTitle.Name = "navTitle";
            this.navTitle.Size = new System.Drawing.Size(266, 30);
            this.navTitle.TabIndex = 25;
            this.navTitle.Title = "Title";
            // 
            // ProfitPredictAdjustmentCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.navTitle);
            this.Controls.Add(this.cboOrganization);
            this.Controls.Add(this.multiDataGridView);
            this.Controls.Add(this.lblOrganization);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cboPeriod);
            this.Name = "ProfitPredictAdjustmentCombine";
            this.Size = new System.Drawing.Size(784, 565);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
