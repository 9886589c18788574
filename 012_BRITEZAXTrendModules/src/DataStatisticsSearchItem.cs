using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据统计的搜索条：统计最近 1 至 5 个交易日，SelectedIndex 为所选项的序号（0 为 1 日）。
    /// 控件靠右排列。
    /// </summary>
    public class DataStatisticsSearchItem : UserControl
    {
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Button btnSearch;

        public event EventHandler OnSearchButtonClick;

        public DataStatisticsSearchItem()
        {
            InitializeComponent();
            this.cboPeriod.Items.AddRange(new object[] { "1日", "2日", "3日", "4日", "5日" });
            this.cboPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选统计天数的序号：0 为 1 日，4 为 5 日
        /// </summary>
        public int SelectedIndex
        {
            get { return this.cboPeriod.SelectedIndex; }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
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
            this.lblPeriod.Location = new System.Drawing.Point(100, 6);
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
            this.cboPeriod.Location = new System.Drawing.Point(168, 2);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPeriod.Size = new System.Drawing.Size(70, 20);
            this.cboPeriod.TabIndex = 1;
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
            // DataStatisticsSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cboPeriod);
            this.Controls.Add(this.btnSearch);
            this.Name = "DataStatisticsSearchItem";
            this.Size = new System.Drawing.Size(300, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
