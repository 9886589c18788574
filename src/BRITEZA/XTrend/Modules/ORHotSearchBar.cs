/*
 * A small search bar with a caption, a drop-down list of period strings and a query button; it
 * runs no query itself. Callers fill the list with AddPeriodItem and may preselect an entry with
 * SetIndex. When OnSearchButtonClick fires, they read SelectedPeriod.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public class ORHotSearchBar : UserControl
    {
        public event EventHandler OnSearchButtonClick;

        /// <summary>
        /// 增加查询时段
        /// </summary>
        /// <param name="period"></param>
        public void AddPeriodItem(string period)
        {
            // Null and empty strings are skipped, but whitespace-only strings and duplicates are
            // added as given.
            if (!string.IsNullOrEmpty(period))
            {
                this.jComboBox_periods.Items.Add(period);
            }
        }

        private void jButton_search_Click(object sender, EventArgs e)
        {
            if (OnSearchButtonClick != null)
            {
                // Raised with this control as sender and shared empty args, only when a handler is
                // attached.
                OnSearchButtonClick(this, System.EventArgs.Empty);
            }
        }

        private global::System.ComponentModel.IContainer components = null;

        public ORHotSearchBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获得当前查询时段
        /// </summary>
        public string SelectedPeriod
        {
            get
            {
                // With DropDownList style, Text is the selected item's string, or empty when
                // nothing is selected; trimming removes any padding the item was added with.
                return this.jComboBox_periods.Text.Trim();
            }
        }

        /// <summary>
        /// 设置指定下标时段被选中
        /// </summary>
        /// <param name="index"></param>
        public void SetIndex(int index)
        {
            // Only the upper bound is checked: an index at or past Count is ignored and the
            // current selection is kept, -1 clears the selection, and anything below -1 makes
            // ComboBox throw ArgumentOutOfRangeException.
            if (index < this.jComboBox_periods.Items.Count)
            {
                this.jComboBox_periods.SelectedIndex = index;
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

        private void InitializeComponent()
        {
            this.jButton_search = new Button();
            this.jLabel_title = new Label();
            this.jComboBox_periods = new ComboBox();
            this.SuspendLayout();
            // 
            // jButton_search
            // 
            this.jButton_search.Location = new Point(207, 2);
            this.jButton_search.Name = "jButton_search";
            this.jButton_search.Size = new Size(47, 23);
            this.jButton_search.TabIndex = 0;
            this.jButton_search.Text = "查询";
            this.jButton_search.UseVisualStyleBackColor = true;
            this.jButton_search.Click += new EventHandler(this.jButton_search_Click);
            // 
            // jLabel_title
            // 
            this.jLabel_title.AutoSize = true;
            this.jLabel_title.BackColor = SystemColors.Control;
            this.jLabel_title.Location = new Point(3, 9);
            this.jLabel_title.Name = "jLabel_title";
            this.jLabel_title.Size = new Size(71, 12);
            this.jLabel_title.TabIndex = 1;
            this.jLabel_title.Text = "统计时段 ：";
            // 
            // jComboBox_periods
            // 
            this.jComboBox_periods.DropDownStyle = ComboBoxStyle.DropDownList;
            this.jComboBox_periods.FormattingEnabled = true;
            this.jComboBox_periods.Location = new Point(80, 4);
            this.jComboBox_periods.Name = "jComboBox_periods";
            this.jComboBox_periods.Size = new Size(121, 20);
            this.jComboBox_periods.TabIndex = 2;
            // 
            // ORHotSearchBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.jComboBox_periods);
            this.Controls.Add(this.jLabel_title);
            this.Controls.Add(this.jButton_search);
            this.Name = "ORHotSearchBar";
            this.Size = new Size(263, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button jButton_search;
        private Label jLabel_title;
        private ComboBox jComboBox_periods;
    }
}
