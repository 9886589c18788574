namespace BRITEZA.XTrend.Client
{
    partial class CommunicationSettingView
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingView));
            this.grpXTrend = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.comboProxyType = new System.Windows.Forms.ComboBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.chkUserAffirm = new System.Windows.Forms.CheckBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblProxyType = new System.Windows.Forms.Label();
            this.txtHQport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHQhost = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRemoting = new System.Windows.Forms.GroupBox();
            this.comboChannelType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemotingPort = new System.Windows.Forms.TextBox();
            this.lblRemotingPort = new System.Windows.Forms.Label();
            this.txtRemotingHost = new System.Windows.Forms.TextBox();
            this.lblRemotingHost = new System.Windows.Forms.Label();
            this.grpXTrend.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpRemoting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpXTrend
            // 
            this.grpXTrend.BackColor = System.Drawing.Color.Transparent;
            this.grpXTrend.Controls.Add(this.groupBox1);
            this.grpXTrend.Controls.Add(this.txtHQport);
            this.grpXTrend.Controls.Add(this.label2);
            this.grpXTrend.Controls.Add(this.txtHQhost);
            this.grpXTrend.Controls.Add(this.label3);
            this.grpXTrend.Location = new System.Drawing.Point(26, 99);
            this.grpXTrend.Name = "grpXTrend";
            this.grpXTrend.Size = new System.Drawing.Size(427, 193);
            this.grpXTrend.TabIndex = 7;
            this.grpXTrend.TabStop = false;
            this.grpXTrend.Text = "行情服务器设置";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPort);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.lblPort);
            this.groupBox1.Controls.Add(this.txtHost);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.comboProxyType);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.lblUserName);
            this.groupBox1.Controls.Add(this.chkUserAffirm);
            this.groupBox1.Controls.Add(this.lblHost);
            this.groupBox1.Controls.Add(this.lblProxyType);
            this.groupBox1.Location = new System.Drawing.Point(13, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 106);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "代理服务器";
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(252, 49);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(150, 21);
            this.txtPort.TabIndex = 16;
            this.txtPort.Text = "8080";
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(48, 76);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 21);
            this.txtUserName.TabIndex = 17;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Location = new System.Drawing.Point(215, 56);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 12);
            this.lblPort.TabIndex = 12;
            this.lblPort.Text = "端口";
            // 
            // txtHost
            // 
            this.txtHost.Enabled = false;
            this.txtHost.Location = new System.Drawing.Point(48, 49);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(150, 21);
            this.txtHost.TabIndex = 15;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Location = new System.Drawing.Point(215, 82);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(29, 12);
            this.lblPassword.TabIndex = 10;
            this.lblPassword.Text = "密码";
            // 
            // comboProxyType
            // 
            this.comboProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProxyType.FormattingEnabled = true;
            this.comboProxyType.Location = new System.Drawing.Point(48, 22);
            this.comboProxyType.Name = "comboProxyType";
            this.comboProxyType.Size = new System.Drawing.Size(150, 20);
            this.comboProxyType.TabIndex = 13;
            this.comboProxyType.SelectedIndexChanged += new System.EventHandler(this.comboProxyType_SelectedIndexChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new System.Drawing.Point(252, 79);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 21);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(3, 80);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(41, 12);
            this.lblUserName.TabIndex = 9;
            this.lblUserName.Text = "用户名";
            // 
            // chkUserAffirm
            // 
            this.chkUserAffirm.AutoSize = true;
            this.chkUserAffirm.BackColor = System.Drawing.Color.Transparent;
            this.chkUserAffirm.Location = new System.Drawing.Point(250, 24);
            this.chkUserAffirm.Name = "chkUserAffirm";
            this.chkUserAffirm.Size = new System.Drawing.Size(96, 16);
            this.chkUserAffirm.TabIndex = 14;
            this.chkUserAffirm.Text = "需要用户验证";
            this.chkUserAffirm.UseVisualStyleBackColor = true;
            this.chkUserAffirm.CheckedChanged += new System.EventHandler(this.chkUserAffirm_CheckedChanged);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.BackColor = System.Drawing.Color.Transparent;
            this.lblHost.Location = new System.Drawing.Point(4, 54);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(29, 12);
            this.lblHost.TabIndex = 11;
            this.lblHost.Text = "地址";
            // 
            // lblProxyType
            // 
            this.lblProxyType.AutoSize = true;
            this.lblProxyType.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyType.Location = new System.Drawing.Point(4, 27);
            this.lblProxyType.Name = "lblProxyType";
            this.lblProxyType.Size = new System.Drawing.Size(29, 12);
            this.lblProxyType.TabIndex = 8;
            this.lblProxyType.Text = "类型";
            // 
            // txtHQport
            // 
            this.txtHQport.Location = new System.Drawing.Point(60, 20);
            this.txtHQport.Name = "txtHQport";
            this.txtHQport.Size = new System.Drawing.Size(150, 21);
            this.txtHQport.TabIndex = 4;
            this.txtHQport.Text = "8080";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "端口";
            // 
            // txtHQhost
            // 
            this.txtHQhost.Location = new System.Drawing.Point(265, 20);
            this.txtHQhost.Name = "txtHQhost";
            this.txtHQhost.Size = new System.Drawing.Size(150, 21);
            this.txtHQhost.TabIndex = 2;
            this.txtHQhost.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(221, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "地址";
            this.label3.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTest.Location = new System.Drawing.Point(161, 298);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "通讯测试";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(290, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(365, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpRemoting
            // 
            this.grpRemoting.BackColor = System.Drawing.Color.Transparent;
            this.grpRemoting.Controls.Add(this.comboChannelType);
            this.grpRemoting.Controls.Add(this.label1);
            this.grpRemoting.Controls.Add(this.txtRemotingPort);
            this.grpRemoting.Controls.Add(this.lblRemotingPort);
            this.grpRemoting.Controls.Add(this.txtRemotingHost);
            this.grpRemoting.Controls.Add(this.lblRemotingHost);
            this.grpRemoting.Location = new System.Drawing.Point(26, 12);
            this.grpRemoting.Name = "grpRemoting";
            this.grpRemoting.Size = new System.Drawing.Size(427, 81);
            this.grpRemoting.TabIndex = 14;
            this.grpRemoting.TabStop = false;
            this.grpRemoting.Text = "常规设置";
            // 
            // comboChannelType
            // 
            this.comboChannelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannelType.FormattingEnabled = true;
            this.comboChannelType.Items.AddRange(new object[] {
            "TCP",
            "HTTP"});
            this.comboChannelType.Location = new System.Drawing.Point(60, 20);
            this.comboChannelType.Name = "comboChannelType";
            this.comboChannelType.Size = new System.Drawing.Size(150, 20);
            this.comboChannelType.TabIndex = 4;
            this.comboChannelType.SelectedIndexChanged += new System.EventHandler(this.comboChannelType_SelectedIndexChanged);
            this.comboChannelType.SelectedValueChanged += new System.EventHandler(this.comboChannelType_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "类型";
            // 
            // txtRemotingPort
            // 
            this.txtRemotingPort.Location = new System.Drawing.Point(264, 50);
            this.txtRemotingPort.Name = "txtRemotingPort";
            this.txtRemotingPort.Size = new System.Drawing.Size(150, 21);
            this.txtRemotingPort.TabIndex = 1;
            this.txtRemotingPort.Text = "8080";
            // 
            // lblRemotingPort
            // 
            this.lblRemotingPort.AutoSize = true;
            this.lblRemotingPort.BackColor = System.Drawing.Color.Transparent;
            this.lblRemotingPort.Location = new System.Drawing.Point(227, 57);
            this.lblRemotingPort.Name = "lblRemotingPort";
            this.lblRemotingPort.Size = new System.Drawing.Size(29, 12);
            this.lblRemotingPort.TabIndex = 1;
            this.lblRemotingPort.Text = "端口";
            // 
            // txtRemotingHost
            // 
            this.txtRemotingHost.Location = new System.Drawing.Point(60, 50);
            this.txtRemotingHost.Name = "txtRemotingHost";
            this.txtRemotingHost.ReadOnly = true;
            this.txtRemotingHost.Size = new System.Drawing.Size(150, 21);
            this.txtRemotingHost.TabIndex = 0;
            // 
            // lblRemotingHost
            // 
            this.lblRemotingHost.AutoSize = true;
            this.lblRemotingHost.BackColor = System.Drawing.Color.Transparent;
            this.lblRemotingHost.Location = new System.Drawing.Point(16, 55);
            this.lblRemotingHost.Name = "lblRemotingHost";
            this.lblRemotingHost.Size = new System.Drawing.Size(29, 12);
            this.lblRemotingHost.TabIndex = 1;
            this.lblRemotingHost.Text = "地址";
            // 
            // CommunicationSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 343);
            this.Controls.Add(this.grpRemoting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.grpXTrend);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CommunicationSettingView";
            this.Text = "通讯设置";
            this.grpXTrend.ResumeLayout(false);
            this.grpXTrend.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpRemoting.ResumeLayout(false);
            this.grpRemoting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpXTrend;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpRemoting;
        private System.Windows.Forms.TextBox txtRemotingPort;
        private System.Windows.Forms.Label lblRemotingPort;
        private System.Windows.Forms.TextBox txtRemotingHost;
        private System.Windows.Forms.Label lblRemotingHost;

        private System.Windows.Forms.ComboBox comboChannelType;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.ComboBox comboProxyType;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.CheckBox chkUserAffirm;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label lblProxyType;
        private System.Windows.Forms.TextBox txtHQport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHQhost;
        private System.Windows.Forms.Label label3;


    }
}
