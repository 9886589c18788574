namespace BRITEZA.XTrend.Modules
{
    partial class ExpertSearchItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblBegin = new System.Windows.Forms.Label();
            this.jGroupBox = new System.Windows.Forms.GroupBox();
            this.rbtQFII = new System.Windows.Forms.RadioButton();
            this.btnCommon = new System.Windows.Forms.RadioButton();
            this.btnLegalPerson = new System.Windows.Forms.RadioButton();
            this.rbtOrganization = new System.Windows.Forms.RadioButton();
            this.jGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateBegin
            // 
            this.dateBegin.Location = new System.Drawing.Point(62, 5);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(110, 21);
            this.dateBegin.TabIndex = 33;
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(237, 5);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(110, 21);
            this.dateEnd.TabIndex = 32;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnd.Location = new System.Drawing.Point(178, 10);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(53, 12);
            this.lblEnd.TabIndex = 31;
            this.lblEnd.Text = "截止时间";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(353, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(69, 23);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.BackColor = System.Drawing.SystemColors.Control;
            this.lblBegin.Location = new System.Drawing.Point(3, 11);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(53, 12);
            this.lblBegin.TabIndex = 29;
            this.lblBegin.Text = "开始时间";
            this.lblBegin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jGroupBox
            // 
            this.jGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.jGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.jGroupBox.Controls.Add(this.rbtQFII);
            this.jGroupBox.Controls.Add(this.btnCommon);
            this.jGroupBox.Controls.Add(this.btnLegalPerson);
            this.jGroupBox.Controls.Add(this.rbtOrganization);
            this.jGroupBox.Location = new System.Drawing.Point(578, 0);
            this.jGroupBox.Name = "jGroupBox";
            this.jGroupBox.Size = new System.Drawing.Size(219, 33);
            this.jGroupBox.TabIndex = 34;
            this.jGroupBox.TabStop = false;
            this.jGroupBox.Text = "帐户类型";
            // 
            // rbtQFII
            // 
            this.rbtQFII.AutoSize = true;
            this.rbtQFII.BackColor = System.Drawing.SystemColors.Control;
            this.rbtQFII.Location = new System.Drawing.Point(166, 15);
            this.rbtQFII.Name = "rbtQFII";
            this.rbtQFII.Size = new System.Drawing.Size(47, 16);
            this.rbtQFII.TabIndex = 3;
            this.rbtQFII.TabStop = true;
            this.rbtQFII.Text = "QFII";
            this.rbtQFII.UseVisualStyleBackColor = false;
            this.rbtQFII.Click += new System.EventHandler(this.rbtAccountType_CheckedChanged);
            // 
            // btnCommon
            // 
            this.btnCommon.AutoSize = true;
            this.btnCommon.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommon.Location = new System.Drawing.Point(113, 15);
            this.btnCommon.Name = "btnCommon";
            this.btnCommon.Size = new System.Drawing.Size(47, 16);
            this.btnCommon.TabIndex = 2;
            this.btnCommon.TabStop = true;
            this.btnCommon.Text = "普通";
            this.btnCommon.UseVisualStyleBackColor = false;
            this.btnCommon.CheckedChanged += new System.EventHandler(this.rbtAccountType_CheckedChanged);
            // 
            // btnLegalPerson
            // 
            this.btnLegalPerson.AutoSize = true;
            this.btnLegalPerson.BackColor = System.Drawing.SystemColors.Control;
            this.btnLegalPerson.Location = new System.Drawing.Point(60, 15);
            this.btnLegalPerson.Name = "btnLegalPerson";
            this.btnLegalPerson.Size = new System.Drawing.Size(47, 16);
            this.btnLegalPerson.TabIndex = 1;
            this.btnLegalPerson.TabStop = true;
            this.btnLegalPerson.Text = "法人";
            this.btnLegalPerson.UseVisualStyleBackColor = false;
            this.btnLegalPerson.CheckedChanged += new System.EventHandler(this.rbtAccountType_CheckedChanged);
            // 
            // rbtOrganization
            // 
            this.rbtOrganization.AutoSize = true;
            this.rbtOrganization.BackColor = System.Drawing.SystemColors.Control;
            this.rbtOrganization.Checked = true;
            this.rbtOrganization.Location = new System.Drawing.Point(7, 15);
            this.rbtOrganization.Name = "rbtOrganization";
            this.rbtOrganization.Size = new System.Drawing.Size(47, 16);
            this.rbtOrganization.TabIndex = 0;
            this.rbtOrganization.TabStop = true;
            this.rbtOrganization.Text = "机构";
            this.rbtOrganization.UseVisualStyleBackColor = false;
            this.rbtOrganization.CheckedChanged += new System.EventHandler(this.rbtAccountType_CheckedChanged);
            // 
            // ExpertSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jGroupBox);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblBegin);
            this.Name = "ExpertSearchItem";
            this.Size = new System.Drawing.Size(800, 38);
            this.jGroupBox.ResumeLayout(false);
            this.jGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.GroupBox jGroupBox;
        private System.Windows.Forms.RadioButton rbtQFII;
        private System.Windows.Forms.RadioButton btnCommon;
        private System.Windows.Forms.RadioButton btnLegalPerson;
        private System.Windows.Forms.RadioButton rbtOrganization;
    }
}
