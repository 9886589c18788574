using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 按周期查询的搜索条：周期下拉框与“查询”按钮，控件靠右排列。ClassificationSearchItem、
    /// DataStatisticsSearchItem、SumGradeSearchItem 的共同部分。
    /// </summary>
    public class PeriodSearchItem : UserControl
    {
        protected System.Windows.Forms.Label lblPeriod;
        /// <summary>
        /// DropDownList allows only listed items, and the list starts empty, so subclasses must
        /// fill it.
        /// </summary>
        protected System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Button btnSearch;

        public event EventHandler OnSearchButtonClick;

        public PeriodSearchItem()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The sender is this search bar.
            if (null != OnSearchButtonClick) OnSearchButtonClick(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(100, 9);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPeriod.Size = new System.Drawing.Size(65, 12);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "统计周期：";
            // 
            // cboPeriod
            // 
            this.cboPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(168, 5);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPeriod.Size = new System.Drawing.Size(70, 20);
            this.cboPeriod.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(244, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSearch.Size = new System.Drawing.Size(53, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // PeriodSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cboPeriod);
            this.Controls.Add(this.btnSearch);
            this.Name = "PeriodSearchItem";
            this.Size = new System.Drawing.Size(300, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
