using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 综合评级的搜索条：评级周期列表（键为周期代码，值为显示的名称），SelectedPeriod 为所选周期的
    /// 代码。控件靠右排列。
    /// </summary>
    public class SumGradeSearchItem : UserControl
    {
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Button btnSearch;

        public event EventHandler OnSearchButtonClick;

        public SumGradeSearchItem()
        {
            InitializeComponent();
        }

        private SortedList<string, string> items = new SortedList<string, string>();

        /// <summary>
        /// 评级周期（代码 -> 名称）；设置后选中第一项
        /// </summary>
        public SortedList<string, string> Items
        {
            set
            {
                this.items = value ?? new SortedList<string, string>();
                this.cboPeriod.Items.Clear();
                foreach (string name in this.items.Values)
                {
                    this.cboPeriod.Items.Add(name);
                }
                if (this.cboPeriod.Items.Count > 0)
                {
                    this.cboPeriod.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 所选评级周期的代码（没有周期时为空串）
        /// </summary>
        public string SelectedPeriod
        {
            get
            {
                int index = this.cboPeriod.SelectedIndex;
                return index >= 0 && index < this.items.Count ? this.items.Keys[index] : string.Empty;
            }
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
            this.lblPeriod.Location = new System.Drawing.Point(100, 7);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPeriod.Size = new System.Drawing.Size(65, 12);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "评级周期：";
            // 
            // cboPeriod
            // 
            this.cboPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(168, 3);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPeriod.Size = new System.Drawing.Size(70, 20);
            this.cboPeriod.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(244, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSearch.Size = new System.Drawing.Size(53, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // SumGradeSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.cboPeriod);
            this.Controls.Add(this.btnSearch);
            this.Name = "SumGradeSearchItem";
            this.Size = new System.Drawing.Size(300, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
