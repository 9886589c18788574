/*
 * A search strip for analyst rankings: an editable analyst box with suggestions, an editable
 * rating box, a fixed-choice period drop-down and a query button. Callers fill the lists item by
 * item or, for analysts, through a bound list, preselect entries by index, and read the trimmed
 * texts when OnSearchButtonClick fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public class StarAnalystBar : UserControl
    {
        public event EventHandler OnSearchButtonClick;

        private System.Windows.Forms.ComboBox jComboBox_period;
        private System.Windows.Forms.ComboBox jComboBox_rating;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.ComboBox jComboBox_analyst;
        private System.Windows.Forms.Button jButton_search;
        private System.ComponentModel.IContainer components = null;

        public StarAnalystBar()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Forwards the click with this control as sender and empty args; with no subscribers
        /// nothing happens.
        /// </summary>
        private void jButton_search_Click(object sender, System.EventArgs e)
        {
            if (OnSearchButtonClick != null)
            {
                OnSearchButtonClick(this, System.EventArgs.Empty);
            }
        }

        public string SelectedAnalyst
        {
            get { return jComboBox_analyst.Text.Trim(); }
        }

        public string SelectedPeriod
        {
            get { return jComboBox_period.Text.Trim(); }
        }

        /// <summary>
        /// Text is read, so a rating typed into the editable box is returned even if it is not in
        /// the list.
        /// </summary>
        public string SelectedRating
        {
            get { return jComboBox_rating.Text.Trim(); }
        }

        /// <summary>
        /// -1 passes the bound check and clears the selection; an index at or past the count is
        /// ignored.
        /// </summary>
        public void SetRatingIndex(int index)
        {
            if (index < jComboBox_rating.Items.Count)
            {
                jComboBox_rating.SelectedIndex = index;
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
        /// Inserts 全部 at the front of the caller's own list before binding it, so the caller sees
        /// the list change and index 0 becomes that entry. An empty list is neither changed nor
        /// bound.
        /// </summary>
        public void SetAnalystDataSource(IList<string> namelist)
        {
            if (namelist.Count > 0)
            {
                namelist.Insert(0, "全部");
                jComboBox_analyst.DataSource = namelist;
            }
        }

        public void SetAnalystIndex(int index)
        {
            if (index < jComboBox_analyst.Items.Count)
            {
                jComboBox_analyst.SelectedIndex = index;
            }
        }

        public void AddPeriodItem(string period)
        {
            if (!string.IsNullOrEmpty(period))
            {
                jComboBox_period.Items.Add(period);
            }
        }

        public void AddRatingItem(string rating)
        {
            if (!string.IsNullOrEmpty(rating))
            {
                jComboBox_rating.Items.Add(rating);
            }
        }

        /// <summary>
        /// Use either this or SetAnalystDataSource: once DataSource is set, WinForms rejects
        /// changes to Items and this Add throws.
        /// </summary>
        public void AddAnalystItem(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                jComboBox_analyst.Items.Add(name);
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
            this.jComboBox_rating = new System.Windows.Forms.ComboBox();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jComboBox_analyst = new System.Windows.Forms.ComboBox();
            this.jButton_search = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jComboBox_period
            // 
            this.jComboBox_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jComboBox_period.FormattingEnabled = true;
            this.jComboBox_period.Location = new System.Drawing.Point(518, 3);
            this.jComboBox_period.Name = "jComboBox_period";
            this.jComboBox_period.Size = new System.Drawing.Size(121, 20);
            this.jComboBox_period.TabIndex = 14;
            // 
            // jComboBox_rating
            // 
            this.jComboBox_rating.FormattingEnabled = true;
            this.jComboBox_rating.Location = new System.Drawing.Point(315, 3);
            this.jComboBox_rating.Name = "jComboBox_rating";
            this.jComboBox_rating.Size = new System.Drawing.Size(121, 20);
            this.jComboBox_rating.TabIndex = 13;
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel3.Location = new System.Drawing.Point(465, 6);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(47, 12);
            this.jLabel3.TabIndex = 12;
            this.jLabel3.Text = "时间 ：";
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel2.Location = new System.Drawing.Point(234, 6);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(71, 12);
            this.jLabel2.TabIndex = 11;
            this.jLabel2.Text = "评级级别 ：";
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(6, 6);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(83, 12);
            this.jLabel1.TabIndex = 10;
            this.jLabel1.Text = "最佳分析师 ：";
            // 
            // jComboBox_analyst
            // 
            this.jComboBox_analyst.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.jComboBox_analyst.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.jComboBox_analyst.FormattingEnabled = true;
            this.jComboBox_analyst.Location = new System.Drawing.Point(95, 3);
            this.jComboBox_analyst.Name = "jComboBox_analyst";
            this.jComboBox_analyst.Size = new System.Drawing.Size(120, 20);
            this.jComboBox_analyst.TabIndex = 9;
            // 
            // jButton_search
            // 
            this.jButton_search.Location = new System.Drawing.Point(645, 1);
            this.jButton_search.Name = "jButton_search";
            this.jButton_search.Size = new System.Drawing.Size(56, 23);
            this.jButton_search.TabIndex = 8;
            this.jButton_search.Text = "查询";
            this.jButton_search.UseVisualStyleBackColor = true;
            this.jButton_search.Click += new System.EventHandler(this.jButton_search_Click);
            // 
            // StarAnalystBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jComboBox_period);
            this.Controls.Add(this.jComboBox_rating);
            this.Controls.Add(this.jLabel3);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.jComboBox_analyst);
            this.Controls.Add(this.jButton_search);
            this.Name = "StarAnalystBar";
            this.Size = new System.Drawing.Size(707, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
