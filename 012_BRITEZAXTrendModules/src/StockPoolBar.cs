using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 机构股票池的搜索条：研究机构、评级、时间三项条件和查询按钮。机构框可输入，
    /// 所以 Institute 也可能是列表中没有的文字。
    /// </summary>
    public class StockPoolBar : UserControl
    {
        public event EventHandler OnSearchButtonClick;

        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.ComboBox jComboBox_institute;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.ComboBox jComboBox_rating;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.ComboBox jComboBox_period;
        private System.Windows.Forms.Button jButton_search;

        public StockPoolBar()
        {
            InitializeComponent();
        }

        private void jButton_search_Click(object sender, System.EventArgs e)
        {
            if (OnSearchButtonClick != null)
            {
                OnSearchButtonClick(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// 研究机构（去掉首尾空格）
        /// </summary>
        public string Institute
        {
            get { return jComboBox_institute.Text.Trim(); }
        }

        public string SelectedRating
        {
            get { return jComboBox_rating.Text.Trim(); }
        }

        public string SelectedPeriod
        {
            get { return jComboBox_period.Text.Trim(); }
        }

        public void AddInstitute(string institute)
        {
            if (!string.IsNullOrEmpty(institute))
            {
                jComboBox_institute.Items.Add(institute);
            }
        }

        public void AddRatingItem(string rating)
        {
            if (!string.IsNullOrEmpty(rating))
            {
                jComboBox_rating.Items.Add(rating);
            }
        }

        public void AddPeriodItem(string period)
        {
            if (!string.IsNullOrEmpty(period))
            {
                jComboBox_period.Items.Add(period);
            }
        }

        /// <summary>
        /// 换成服务器的机构列表，"全部"排在最前
        /// </summary>
        public void SetInstituteNameList(IList<string> nameList)
        {
            jComboBox_institute.Items.Clear();
            jComboBox_institute.Items.Add("全部");
            foreach (string name in nameList)
            {
                jComboBox_institute.Items.Add(name);
            }
        }

        /// <summary>
        /// Indexes at or above the item count are ignored; -1 also clears the typed text.
        /// </summary>
        public void SetInstituteIndex(int index)
        {
            if (index < jComboBox_institute.Items.Count)
            {
                jComboBox_institute.SelectedIndex = index;
                if (index == -1)
                {
                    jComboBox_institute.Text = string.Empty;
                }
            }
        }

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

        private void InitializeComponent()
        {
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jComboBox_institute = new System.Windows.Forms.ComboBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jComboBox_rating = new System.Windows.Forms.ComboBox();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.jComboBox_period = new System.Windows.Forms.ComboBox();
            this.jButton_search = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.Location = new System.Drawing.Point(6, 6);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(71, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "研究机构 ：";
            // 
            // jComboBox_institute
            // 
            this.jComboBox_institute.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.jComboBox_institute.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.jComboBox_institute.FormattingEnabled = true;
            this.jComboBox_institute.Location = new System.Drawing.Point(83, 3);
            this.jComboBox_institute.Name = "jComboBox_institute";
            this.jComboBox_institute.Size = new System.Drawing.Size(150, 20);
            this.jComboBox_institute.TabIndex = 1;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.Location = new System.Drawing.Point(250, 6);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(71, 12);
            this.jLabel2.TabIndex = 2;
            this.jLabel2.Text = "评级级别 ：";
            // 
            // jComboBox_rating
            // 
            this.jComboBox_rating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jComboBox_rating.FormattingEnabled = true;
            this.jComboBox_rating.Location = new System.Drawing.Point(327, 3);
            this.jComboBox_rating.Name = "jComboBox_rating";
            this.jComboBox_rating.Size = new System.Drawing.Size(100, 20);
            this.jComboBox_rating.TabIndex = 3;
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.Location = new System.Drawing.Point(444, 6);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(47, 12);
            this.jLabel3.TabIndex = 4;
            this.jLabel3.Text = "时间 ：";
            // 
            // jComboBox_period
            // 
            this.jComboBox_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jComboBox_period.FormattingEnabled = true;
            this.jComboBox_period.Location = new System.Drawing.Point(497, 3);
            this.jComboBox_period.Name = "jComboBox_period";
            this.jComboBox_period.Size = new System.Drawing.Size(100, 20);
            this.jComboBox_period.TabIndex = 5;
            // 
            // jButton_search
            // 
            this.jButton_search.Location = new System.Drawing.Point(612, 1);
            this.jButton_search.Name = "jButton_search";
            this.jButton_search.Size = new System.Drawing.Size(56, 23);
            this.jButton_search.TabIndex = 6;
            this.jButton_search.Text = "查询";
            this.jButton_search.UseVisualStyleBackColor = true;
            this.jButton_search.Click += new System.EventHandler(this.jButton_search_Click);
            // 
            // StockPoolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.jComboBox_institute);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jComboBox_rating);
            this.Controls.Add(this.jLabel3);
            this.Controls.Add(this.jComboBox_period);
            this.Controls.Add(this.jButton_search);
            this.Name = "StockPoolBar";
            this.Size = new System.Drawing.Size(707, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
