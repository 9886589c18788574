/*
 * Date search bar. The search button raises OnSearchButtonClick, and the handler is expected to
 * read SelectDate to get the chosen day as an integer.
 */
using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 技术指标的搜索条：选择交易日（SelectDate，yyyyMMdd）后查询。控件靠右排列。
    /// </summary>
    public class TechniqueSearchItem : UserControl
    {
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dateSelect;
        private System.Windows.Forms.Button btnSearch;

        public event EventHandler OnSearchButtonClick;

        public TechniqueSearchItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选日期（yyyyMMdd）
        /// </summary>
        public int SelectDate
        {
            get
            {
                DateTime date = this.dateSelect.Value;
                // Packs the date part as yyyyMMdd and drops the time of day. For year Y, month 3
                // and day 7, the result is Y*10000 + 300 + 7, so the last four digits read 0307.
                return date.Year * 10000 + date.Month * 100 + date.Day;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (null != OnSearchButtonClick) OnSearchButtonClick(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.dateSelect = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(60, 6);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDate.Size = new System.Drawing.Size(65, 12);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "交易日期：";
            // 
            // dateSelect
            // 
            this.dateSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dateSelect.Location = new System.Drawing.Point(128, 2);
            this.dateSelect.Name = "dateSelect";
            this.dateSelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateSelect.Size = new System.Drawing.Size(110, 21);
            this.dateSelect.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(244, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSearch.Size = new System.Drawing.Size(53, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // TechniqueSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateSelect);
            this.Controls.Add(this.btnSearch);
            this.Name = "TechniqueSearchItem";
            this.Size = new System.Drawing.Size(300, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
