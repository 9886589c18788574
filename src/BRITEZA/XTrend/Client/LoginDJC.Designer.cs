using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    partial class LoginDJC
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
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkRemember = new System.Windows.Forms.CheckBox();
            this.lnkXTrendConfig = new BRITEZA.XTrend.Controls.JLinkButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.jLinkbtnRegister = new BRITEZA.XTrend.Controls.JLinkButton();
            this.jLinkBtnFindPW = new BRITEZA.XTrend.Controls.JLinkButton();
            this.ckBReinit = new System.Windows.Forms.CheckBox();
            this.comboHost = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUserID.Location = new System.Drawing.Point(79, 133);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(53, 12);
            this.lblUserID.TabIndex = 1;
            this.lblUserID.Text = "用户名：";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPassword.Location = new System.Drawing.Point(80, 164);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 12);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "密  码：";
            // 
            // txtUserID
            // 
            this.txtUserID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUserID.Location = new System.Drawing.Point(139, 127);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(208, 21);
            this.txtUserID.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPassword.Location = new System.Drawing.Point(139, 159);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(208, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // chkRemember
            // 
            this.chkRemember.AutoSize = true;
            this.chkRemember.BackColor = System.Drawing.Color.Transparent;
            this.chkRemember.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkRemember.Location = new System.Drawing.Point(113, 230);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(78, 16);
            this.chkRemember.TabIndex = 4;
            this.chkRemember.Text = " 保存密码";
            this.chkRemember.UseVisualStyleBackColor = true;
            // 
            // lnkXTrendConfig
            // 
            this.lnkXTrendConfig.AutoSize = true;
            this.lnkXTrendConfig.BackColor = System.Drawing.Color.Transparent;
            this.lnkXTrendConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(42)))), ((int)(((byte)(176)))));
            this.lnkXTrendConfig.Location = new System.Drawing.Point(330, 231);
            this.lnkXTrendConfig.Name = "lnkXTrendConfig";
            this.lnkXTrendConfig.Size = new System.Drawing.Size(53, 12);
            this.lnkXTrendConfig.TabIndex = 6;
            this.lnkXTrendConfig.Text = "通讯设置";
            this.lnkXTrendConfig.Click += new System.EventHandler(this.lnkXTrendConfig_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMsg});
            this.statusStrip.Location = new System.Drawing.Point(0, 250);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(430, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 7;
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 17);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(138, 188);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 8;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(248, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // jLinkbtnRegister
            // 
            this.jLinkbtnRegister.AutoSize = true;
            this.jLinkbtnRegister.BackColor = System.Drawing.Color.Transparent;
            this.jLinkbtnRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(42)))), ((int)(((byte)(176)))));
            this.jLinkbtnRegister.Location = new System.Drawing.Point(325, 68);
            this.jLinkbtnRegister.Name = "jLinkbtnRegister";
            this.jLinkbtnRegister.Size = new System.Drawing.Size(53, 12);
            this.jLinkbtnRegister.TabIndex = 10;
            this.jLinkbtnRegister.Text = "免费注册";
            this.jLinkbtnRegister.Visible = false;
            this.jLinkbtnRegister.Click += new System.EventHandler(this.jLinkbtnRegister_Click);
            // 
            // jLinkBtnFindPW
            // 
            this.jLinkBtnFindPW.AutoSize = true;
            this.jLinkBtnFindPW.BackColor = System.Drawing.Color.Transparent;
            this.jLinkBtnFindPW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(42)))), ((int)(((byte)(176)))));
            this.jLinkBtnFindPW.Location = new System.Drawing.Point(330, 196);
            this.jLinkBtnFindPW.Name = "jLinkBtnFindPW";
            this.jLinkBtnFindPW.Size = new System.Drawing.Size(53, 12);
            this.jLinkBtnFindPW.TabIndex = 11;
            this.jLinkBtnFindPW.Text = "忘记密码";
            this.jLinkBtnFindPW.Click += new System.EventHandler(this.jLinkBtnFindPW_Click);
            // 
            // ckBReinit
            // 
            this.ckBReinit.AutoSize = true;
            this.ckBReinit.BackColor = System.Drawing.Color.Transparent;
            this.ckBReinit.Location = new System.Drawing.Point(210, 230);
            this.ckBReinit.Name = "ckBReinit";
            this.ckBReinit.Size = new System.Drawing.Size(114, 16);
            this.ckBReinit.TabIndex = 12;
            this.ckBReinit.Text = " 重新初始化数据";
            this.ckBReinit.UseVisualStyleBackColor = false;
            // 
            // comboHost
            // 
            this.comboHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHost.FormattingEnabled = true;
            this.comboHost.ItemHeight = 12;
            this.comboHost.Items.AddRange(new object[] {
            "北京服务器",
            "上海服务器"});
            this.comboHost.Location = new System.Drawing.Point(138, 97);
            this.comboHost.Name = "comboHost";
            this.comboHost.Size = new System.Drawing.Size(208, 20);
            this.comboHost.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(79, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "服务器：";
            // 
            // LoginDJC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::BRITEZA.XTrend.Client.Properties.Resources.DJC登陆;
            this.ClientSize = new System.Drawing.Size(430, 272);
            this.Controls.Add(this.comboHost);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ckBReinit);
            this.Controls.Add(this.jLinkBtnFindPW);
            this.Controls.Add(this.jLinkbtnRegister);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.lnkXTrendConfig);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkRemember);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::BRITEZA.XTrend.Client.Properties.Resources.djcico;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDJC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登录服务器";
            this.Load += new System.EventHandler(this.LoginDJC_Load);
            this.VisibleChanged += new System.EventHandler(this.LoginView_VisibleChanged);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblUserID;
        private Label lblPassword;
        private TextBox txtUserID;
        private TextBox txtPassword;
        private CheckBox chkRemember;
        private BRITEZA.XTrend.Controls.JLinkButton lnkXTrendConfig;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblMsg;
        private BRITEZA.XTrend.Controls.JLinkButton jLinkbtnRegister;
        private BRITEZA.XTrend.Controls.JLinkButton jLinkBtnFindPW;
        private CheckBox ckBReinit;
        private ComboBox comboHost;
        private Label label1;
        private Button btnLogin;
        private Button btnCancel;
    }
}
