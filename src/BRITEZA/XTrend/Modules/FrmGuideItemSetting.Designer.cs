namespace BRITEZA.XTrend.Modules
{
    partial class FrmGuideItemSetting
    {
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
            this.bntLock = new System.Windows.Forms.Button();
            this.bntUnlock = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.jLabel4 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.guideSettingControl1 = new GuideSettingControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.guideSettingControl2 = new GuideSettingControl();
            this.jLabel5 = new System.Windows.Forms.Label();
            this.jLabel8 = new System.Windows.Forms.Label();
            this.jLabel6 = new System.Windows.Forms.Label();
            this.jLabel7 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.guideSettingControl3 = new GuideSettingControl();
            this.jLabel9 = new System.Windows.Forms.Label();
            this.jLabel12 = new System.Windows.Forms.Label();
            this.jLabel10 = new System.Windows.Forms.Label();
            this.jLabel11 = new System.Windows.Forms.Label();
            this.bntDefault = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bntLock
            // 
            this.bntLock.BackColor = System.Drawing.Color.Transparent;
            this.bntLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntLock.Location = new System.Drawing.Point(46, 246);
            this.bntLock.Name = "bntLock";
            this.bntLock.Size = new System.Drawing.Size(75, 23);
            this.bntLock.TabIndex = 1;
            this.bntLock.Text = "锁定";
            this.bntLock.UseVisualStyleBackColor = false;
            this.bntLock.Click += new System.EventHandler(this.bntLock_Click);
            // 
            // bntUnlock
            // 
            this.bntUnlock.BackColor = System.Drawing.Color.Transparent;
            this.bntUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntUnlock.Location = new System.Drawing.Point(139, 246);
            this.bntUnlock.Name = "bntUnlock";
            this.bntUnlock.Size = new System.Drawing.Size(75, 23);
            this.bntUnlock.TabIndex = 2;
            this.bntUnlock.Text = "解锁";
            this.bntUnlock.UseVisualStyleBackColor = false;
            this.bntUnlock.Click += new System.EventHandler(this.bntUnlock_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.BackColor = System.Drawing.Color.Transparent;
            this.bntCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntCancel.Location = new System.Drawing.Point(324, 245);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(75, 23);
            this.bntCancel.TabIndex = 4;
            this.bntCancel.Text = "关闭";
            this.bntCancel.UseVisualStyleBackColor = false;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(229, 22);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(29, 12);
            this.jLabel1.TabIndex = 5;
            this.jLabel1.Text = "参数";
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(187, 22);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(29, 12);
            this.jLabel2.TabIndex = 6;
            this.jLabel2.Text = "颜色";
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Location = new System.Drawing.Point(123, 22);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(29, 12);
            this.jLabel3.TabIndex = 8;
            this.jLabel3.Text = "线型";
            // 
            // jLabel4
            // 
            this.jLabel4.AutoSize = true;
            this.jLabel4.BackColor = System.Drawing.Color.Transparent;
            this.jLabel4.Location = new System.Drawing.Point(6, 22);
            this.jLabel4.Name = "jLabel4";
            this.jLabel4.Size = new System.Drawing.Size(41, 12);
            this.jLabel4.TabIndex = 9;
            this.jLabel4.Text = "参数名";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(449, 231);
            this.tabControl1.TabIndex = 11;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.jLabel1);
            this.tabPage1.Controls.Add(this.jLabel2);
            this.tabPage1.Controls.Add(this.jLabel4);
            this.tabPage1.Controls.Add(this.jLabel3);
            this.tabPage1.Controls.Add(this.guideSettingControl1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(441, 206);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "价格指标";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // guideSettingControl1
            // 
            this.guideSettingControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.guideSettingControl1.AutoSize = true;
            this.guideSettingControl1.Location = new System.Drawing.Point(6, 43);
            this.guideSettingControl1.Margin = new System.Windows.Forms.Padding(0);
            this.guideSettingControl1.Name = "guideSettingControl1";
            this.guideSettingControl1.Size = new System.Drawing.Size(438, 163);
            this.guideSettingControl1.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.guideSettingControl2);
            this.tabPage2.Controls.Add(this.jLabel5);
            this.tabPage2.Controls.Add(this.jLabel8);
            this.tabPage2.Controls.Add(this.jLabel6);
            this.tabPage2.Controls.Add(this.jLabel7);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(441, 206);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "成交量指标";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // guideSettingControl2
            // 
            this.guideSettingControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.guideSettingControl2.AutoSize = true;
            this.guideSettingControl2.Location = new System.Drawing.Point(6, 43);
            this.guideSettingControl2.Margin = new System.Windows.Forms.Padding(0);
            this.guideSettingControl2.Name = "guideSettingControl2";
            this.guideSettingControl2.Size = new System.Drawing.Size(438, 163);
            this.guideSettingControl2.TabIndex = 7;
            this.guideSettingControl2.Load += new System.EventHandler(this.guideSettingControl2_Load);
            // 
            // jLabel5
            // 
            this.jLabel5.AutoSize = true;
            this.jLabel5.BackColor = System.Drawing.Color.Transparent;
            this.jLabel5.Location = new System.Drawing.Point(6, 22);
            this.jLabel5.Name = "jLabel5";
            this.jLabel5.Size = new System.Drawing.Size(41, 12);
            this.jLabel5.TabIndex = 9;
            this.jLabel5.Text = "参数名";
            // 
            // jLabel8
            // 
            this.jLabel8.AutoSize = true;
            this.jLabel8.BackColor = System.Drawing.Color.Transparent;
            this.jLabel8.Location = new System.Drawing.Point(229, 22);
            this.jLabel8.Name = "jLabel8";
            this.jLabel8.Size = new System.Drawing.Size(29, 12);
            this.jLabel8.TabIndex = 5;
            this.jLabel8.Text = "参数";
            // 
            // jLabel6
            // 
            this.jLabel6.AutoSize = true;
            this.jLabel6.BackColor = System.Drawing.Color.Transparent;
            this.jLabel6.Location = new System.Drawing.Point(187, 22);
            this.jLabel6.Name = "jLabel6";
            this.jLabel6.Size = new System.Drawing.Size(29, 12);
            this.jLabel6.TabIndex = 6;
            this.jLabel6.Text = "颜色";
            // 
            // jLabel7
            // 
            this.jLabel7.AutoSize = true;
            this.jLabel7.BackColor = System.Drawing.Color.Transparent;
            this.jLabel7.Location = new System.Drawing.Point(123, 22);
            this.jLabel7.Name = "jLabel7";
            this.jLabel7.Size = new System.Drawing.Size(29, 12);
            this.jLabel7.TabIndex = 8;
            this.jLabel7.Text = "线型";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.guideSettingControl3);
            this.tabPage3.Controls.Add(this.jLabel9);
            this.tabPage3.Controls.Add(this.jLabel12);
            this.tabPage3.Controls.Add(this.jLabel10);
            this.tabPage3.Controls.Add(this.jLabel11);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(441, 206);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "画线指标";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // guideSettingControl3
            // 
            this.guideSettingControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.guideSettingControl3.AutoSize = true;
            this.guideSettingControl3.Location = new System.Drawing.Point(6, 43);
            this.guideSettingControl3.Margin = new System.Windows.Forms.Padding(0);
            this.guideSettingControl3.Name = "guideSettingControl3";
            this.guideSettingControl3.Size = new System.Drawing.Size(438, 163);
            this.guideSettingControl3.TabIndex = 7;
            // 
            // jLabel9
            // 
            this.jLabel9.AutoSize = true;
            this.jLabel9.BackColor = System.Drawing.Color.Transparent;
            this.jLabel9.Location = new System.Drawing.Point(6, 22);
            this.jLabel9.Name = "jLabel9";
            this.jLabel9.Size = new System.Drawing.Size(41, 12);
            this.jLabel9.TabIndex = 9;
            this.jLabel9.Text = "参数名";
            // 
            // jLabel12
            // 
            this.jLabel12.AutoSize = true;
            this.jLabel12.BackColor = System.Drawing.Color.Transparent;
            this.jLabel12.Location = new System.Drawing.Point(229, 22);
            this.jLabel12.Name = "jLabel12";
            this.jLabel12.Size = new System.Drawing.Size(29, 12);
            this.jLabel12.TabIndex = 5;
            this.jLabel12.Text = "参数";
            // 
            // jLabel10
            // 
            this.jLabel10.AutoSize = true;
            this.jLabel10.BackColor = System.Drawing.Color.Transparent;
            this.jLabel10.Location = new System.Drawing.Point(187, 22);
            this.jLabel10.Name = "jLabel10";
            this.jLabel10.Size = new System.Drawing.Size(29, 12);
            this.jLabel10.TabIndex = 6;
            this.jLabel10.Text = "颜色";
            // 
            // jLabel11
            // 
            this.jLabel11.AutoSize = true;
            this.jLabel11.BackColor = System.Drawing.Color.Transparent;
            this.jLabel11.Location = new System.Drawing.Point(123, 22);
            this.jLabel11.Name = "jLabel11";
            this.jLabel11.Size = new System.Drawing.Size(29, 12);
            this.jLabel11.TabIndex = 8;
            this.jLabel11.Text = "线型";
            // 
            // bntDefault
            // 
            this.bntDefault.BackColor = System.Drawing.Color.Transparent;
            this.bntDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntDefault.Location = new System.Drawing.Point(232, 246);
            this.bntDefault.Name = "bntDefault";
            this.bntDefault.Size = new System.Drawing.Size(73, 23);
            this.bntDefault.TabIndex = 12;
            this.bntDefault.Text = "默认值";
            this.bntDefault.UseVisualStyleBackColor = false;
            this.bntDefault.Click += new System.EventHandler(this.bntDefault_Click);
            // 
            // FrmGuideItemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(449, 282);
            this.Controls.Add(this.bntDefault);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.bntUnlock);
            this.Controls.Add(this.bntLock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(9, 26);
            this.Name = "FrmGuideItemSetting";
            this.Text = "FrmGuideItemSetting";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bntUnlock;
        private System.Windows.Forms.Button bntLock;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.Label jLabel1;
        private GuideSettingControl guideSettingControl1;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.Label jLabel4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label jLabel5;
        private GuideSettingControl guideSettingControl2;
        private System.Windows.Forms.Label jLabel6;
        private System.Windows.Forms.Label jLabel7;
        private System.Windows.Forms.Label jLabel8;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label jLabel9;
        private GuideSettingControl guideSettingControl3;
        private System.Windows.Forms.Label jLabel10;
        private System.Windows.Forms.Label jLabel11;
        private System.Windows.Forms.Label jLabel12;
        private System.Windows.Forms.Button bntDefault;
    }
}
