/*
 * A search strip with a fixed-choice period drop-down, an editable institute box that suggests
 * from its own list, and a search button. Callers fill both lists, may preselect entries by index,
 * and on OnSearchButtonClick read the trimmed Institute and SelectedPeriod texts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public class FirstConcernSearchBar : UserControl
    {
        public event EventHandler OnSearchButtonClick;

        private System.Windows.Forms.ComboBox jComboBox_period;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.ComboBox jComboBox_institute;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Button jButton_search;
        private System.ComponentModel.IContainer components = null;

        public FirstConcernSearchBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards the click with this control as sender and empty args; with no subscribers a
        /// click does nothing.
        /// </summary>
        private void jButton_search_Click(object sender, System.EventArgs e)
        {
            if (OnSearchButtonClick != null)
            {
                OnSearchButtonClick(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads Text rather than the selected item, so a name typed into the editable box is
        /// returned even if it is not in the list.
        /// </summary>
        public string Institute
        {
            get { return jComboBox_institute.Text.Trim(); }
        }

        public string SelectedPeriod
        {
            get { return jComboBox_period.Text.Trim(); }
        }

        /// <summary>
        /// Only the upper bound is checked: an index at or past the item count is ignored, while -1
        /// passes and clears the selection.
        /// </summary>
        public void SetInstituteIndex(int index)
        {
            if (index < jComboBox_institute.Items.Count)
            {
                jComboBox_institute.SelectedIndex = index;
            }
        }

        public void SetPeriodIndex(int index)
        {
            if (index < jComboBox_period.Items.Count)
            {
                jComboBox_period.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Null and empty strings are skipped; a duplicate is added again as a second entry.
        /// </summary>
        public void AddPeriodItem(string period)
        {
            if (!string.IsNullOrEmpty(period))
            {
                jComboBox_period.Items.Add(period);
            }
        }

        public void AddInstituteItem(string institute)
        {
            if (!string.IsNullOrEmpty(institute))
            {
                jComboBox_institute.Items.Add(institute);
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
            this.jComboBox_period = new System.Windows.Forms.ComboBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jComboBox_institute = new System.Windows.Forms.ComboBox();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jButton_search = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jComboBox_period
            // 
            this.jComboBox_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jComboBox_period.FormattingEnabled = true;
            this.jComboBox_period.Location = new System.Drawing.Point(80, 5);
            this.jComboBox_period.Name = "jComboBox_period";
            this.jComboBox_period.Size = new System.Drawing.Size(121, 20);
            this.jComboBox_period.TabIndex = 15;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel2.Location = new System.Drawing.Point(3, 8);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(71, 12);
            this.jLabel2.TabIndex = 14;
            this.jLabel2.Text = "统计时段 ：";
            // 
            // jComboBox_institute
            // 
            this.jComboBox_institute.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.jComboBox_institute.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.jComboBox_institute.BackColor = System.Drawing.SystemColors.Window;
            this.jComboBox_institute.FormattingEnabled = true;
            this.jComboBox_institute.Location = new System.Drawing.Point(294, 5);
            this.jComboBox_institute.Name = "jComboBox_institute";
            this.jComboBox_institute.Size = new System.Drawing.Size(150, 20);
            this.jComboBox_institute.TabIndex = 17;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(217, 8);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(71, 12);
            this.jLabel1.TabIndex = 16;
            this.jLabel1.Text = "研究机构 ：";
            // 
            // jButton_search
            // 
            this.jButton_search.Location = new System.Drawing.Point(450, 3);
            this.jButton_search.Name = "jButton_search";
            this.jButton_search.Size = new System.Drawing.Size(58, 23);
            this.jButton_search.TabIndex = 18;
            this.jButton_search.Text = "搜索";
            this.jButton_search.UseVisualStyleBackColor = true;
            this.jButton_search.Click += new System.EventHandler(this.jButton_search_Click);
            // 
            // FirstConcernSearchBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jButton_search);
            this.Controls.Add(this.jComboBox_institute);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.jComboBox_period);
            this.Controls.Add(this.jLabel2);
            this.Name = "FirstConcernSearchBar";
            this.Size = new System.Drawing.Size(511, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
