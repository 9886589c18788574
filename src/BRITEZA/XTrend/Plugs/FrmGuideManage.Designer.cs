namespace BRITEZA.XTrend.Plugs
{
    partial class FrmGuideManage
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label jLRemark;
        private System.Windows.Forms.Label jLDescription;
        private System.Windows.Forms.Label Lcolor;
        private System.Windows.Forms.Label Llinetype;
        private System.Windows.Forms.Label Lparameter;
        private System.Windows.Forms.Label LformulaName;
        private GuideSettingControl guideSettingControl1;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.GroupBox jGroupBox1;
        private System.ComponentModel.IContainer components = null;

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
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.jLDescription = new System.Windows.Forms.Label();
            this.jLRemark = new System.Windows.Forms.Label();
            this.LformulaName = new System.Windows.Forms.Label();
            this.Lparameter = new System.Windows.Forms.Label();
            this.Llinetype = new System.Windows.Forms.Label();
            this.Lcolor = new System.Windows.Forms.Label();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.guideTypeList = new BRITEZA.XTrend.Modules.GuideTypeList();
            this.guideSettingControl1 = new GuideSettingControl();
            this.jGroupBox1 = new System.Windows.Forms.GroupBox();
            this.jPanel1.SuspendLayout();
            this.jGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(54, 28);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(376, 81);
            this.txtRemark.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(54, 3);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(376, 21);
            this.txtDescription.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(135, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(228, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // jLDescription
            // 
            this.jLDescription.AutoSize = true;
            this.jLDescription.BackColor = System.Drawing.Color.Transparent;
            this.jLDescription.Location = new System.Drawing.Point(2, 11);
            this.jLDescription.Name = "jLDescription";
            this.jLDescription.Size = new System.Drawing.Size(53, 12);
            this.jLDescription.TabIndex = 7;
            this.jLDescription.Text = "指标描述";
            // 
            // jLRemark
            // 
            this.jLRemark.AutoSize = true;
            this.jLRemark.BackColor = System.Drawing.Color.Transparent;
            this.jLRemark.Location = new System.Drawing.Point(2, 61);
            this.jLRemark.Name = "jLRemark";
            this.jLRemark.Size = new System.Drawing.Size(53, 12);
            this.jLRemark.TabIndex = 8;
            this.jLRemark.Text = "用法注释";
            // 
            // LformulaName
            // 
            this.LformulaName.AutoSize = true;
            this.LformulaName.BackColor = System.Drawing.Color.Transparent;
            this.LformulaName.Location = new System.Drawing.Point(5, 26);
            this.LformulaName.Name = "LformulaName";
            this.LformulaName.Size = new System.Drawing.Size(41, 12);
            this.LformulaName.TabIndex = 9;
            this.LformulaName.Text = "参数名";
            // 
            // Lparameter
            // 
            this.Lparameter.AutoSize = true;
            this.Lparameter.BackColor = System.Drawing.Color.Transparent;
            this.Lparameter.Location = new System.Drawing.Point(231, 26);
            this.Lparameter.Name = "Lparameter";
            this.Lparameter.Size = new System.Drawing.Size(29, 12);
            this.Lparameter.TabIndex = 10;
            this.Lparameter.Text = "参数";
            // 
            // Llinetype
            // 
            this.Llinetype.AutoSize = true;
            this.Llinetype.BackColor = System.Drawing.Color.Transparent;
            this.Llinetype.Location = new System.Drawing.Point(123, 26);
            this.Llinetype.Name = "Llinetype";
            this.Llinetype.Size = new System.Drawing.Size(29, 12);
            this.Llinetype.TabIndex = 11;
            this.Llinetype.Text = "线型";
            // 
            // Lcolor
            // 
            this.Lcolor.AutoSize = true;
            this.Lcolor.BackColor = System.Drawing.Color.Transparent;
            this.Lcolor.Location = new System.Drawing.Point(184, 26);
            this.Lcolor.Name = "Lcolor";
            this.Lcolor.Size = new System.Drawing.Size(29, 12);
            this.Lcolor.TabIndex = 12;
            this.Lcolor.Text = "颜色";
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.Controls.Add(this.txtDescription);
            this.jPanel1.Controls.Add(this.btnCancel);
            this.jPanel1.Controls.Add(this.txtRemark);
            this.jPanel1.Controls.Add(this.btnOK);
            this.jPanel1.Controls.Add(this.jLRemark);
            this.jPanel1.Controls.Add(this.jLDescription);
            this.jPanel1.Location = new System.Drawing.Point(185, 196);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(433, 137);
            this.jPanel1.TabIndex = 15;
            // 
            // guideTypeList
            // 
            this.guideTypeList.BackColor = System.Drawing.Color.Transparent;
            this.guideTypeList.Location = new System.Drawing.Point(0, 0);
            this.guideTypeList.Name = "guideTypeList";
            this.guideTypeList.Size = new System.Drawing.Size(179, 333);
            this.guideTypeList.TabIndex = 0;
            this.guideTypeList.GuideSelected += new System.EventHandler<BRITEZA.XTrend.Data.JEventArgs<string>>(this.guideTypeList_GuideSelected);
            // 
            // guideSettingControl1
            // 
            this.guideSettingControl1.AutoSize = true;
            this.guideSettingControl1.Location = new System.Drawing.Point(6, 41);
            this.guideSettingControl1.Name = "guideSettingControl1";
            this.guideSettingControl1.Size = new System.Drawing.Size(361, 140);
            this.guideSettingControl1.TabIndex = 13;
            // 
            // jGroupBox1
            // 
            this.jGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.jGroupBox1.Controls.Add(this.guideSettingControl1);
            this.jGroupBox1.Controls.Add(this.Lparameter);
            this.jGroupBox1.Controls.Add(this.LformulaName);
            this.jGroupBox1.Controls.Add(this.Llinetype);
            this.jGroupBox1.Controls.Add(this.Lcolor);
            this.jGroupBox1.Location = new System.Drawing.Point(239, 9);
            this.jGroupBox1.Name = "jGroupBox1";
            this.jGroupBox1.Size = new System.Drawing.Size(376, 184);
            this.jGroupBox1.TabIndex = 16;
            this.jGroupBox1.TabStop = false;
            // 
            // FrmGuideManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(621, 336);
            this.Controls.Add(this.jGroupBox1);
            this.Controls.Add(this.jPanel1);
            this.Controls.Add(this.guideTypeList);
            this.Location = new System.Drawing.Point(3, 19);
            this.MaximizeBox = true;
            this.MaximumSize = new System.Drawing.Size(627, 360);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(627, 360);
            this.Name = "FrmGuideManage";
            this.Text = "FrmGuideConfig";
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.jGroupBox1.ResumeLayout(false);
            this.jGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
