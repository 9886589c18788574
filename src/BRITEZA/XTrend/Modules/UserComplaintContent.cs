/*
 * Shows a dialog where a user files a complaint or a suggestion with a contact phone or email, and
 * sends it through the remoting service's complaint call. The radio buttons set the feedback type
 * string and relabel the content box. Submitting checks a shared last-submit time, requires a
 * contact, sends an eight-item argument array, records the new time and closes the form. A form
 * timer clears the status label once it fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public class UserComplaintContent : BRITEZA.XTrend.Controls.FrmDialog
    {
        private System.Windows.Forms.GroupBox jGroupBox1;

        private System.Windows.Forms.Label ltishi;

        private System.Windows.Forms.Label jLabel6;
        private System.Windows.Forms.TextBox txtAcountName;
        private System.Windows.Forms.Label jLabel4;
        private System.Windows.Forms.TextBox txtComplaitRemark;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.GroupBox jGroupBox2;
        private System.Windows.Forms.RadioButton RSuggest;
        private System.Windows.Forms.RadioButton RComplaint;
        private System.Windows.Forms.Button bntCommit;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.Label jLabel9;
        private System.Windows.Forms.Label jLabel8;
        private System.Windows.Forms.Label jLabel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
     
        /// <summary>
        /// Supplies the UserID sent as the first argument of each submission.
        /// </summary>
        private BRITEZA.RENRILIN.Remoting.Identity id = null;
        private BRITEZA.XTrend.Services.RemotingService remoting = null;
        /// <summary>
        /// Sent as the last argument; the default matches RComplaint being checked at design time,
        /// so it is correct before any radio event fires.
        /// </summary>
        private string feedbackType = "投诉";
        /// <summary>
        /// Shared by submit, which starts it, and the radio handler, which stops it so a stale
        /// status text is cleared at once.
        /// </summary>
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer(); 
        private System.ComponentModel.IContainer components = null;
        public UserComplaintContent(BRITEZA.RENRILIN.Remoting.Identity id, BRITEZA.XTrend.Services.RemotingService remoting)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces the one loaded from resources
            // there.
            this.Icon = BRITEZA.XTrend.Common.Custom.GetFormIcon(); 
            this.id = id;
            this.remoting = remoting;
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntCommit_Click(object sender, EventArgs e)
        {
            //投诉时间小于10分钟
            long i = (System.DateTime.Now.Ticks - BRITEZA.XTrend.Common.Custom.DT.Ticks) / 10000000;
            // Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds since the last
            // submit stored in Custom.DT. For example, a submit at 10:00:00 followed by a click at
            // 10:09:59 gives 599, which is blocked; the cutoff is 600 seconds.
            if (i <= 600)
            {

                MessageBox.Show("您的投诉正在处理中，稍后会有客服人员与您联系！谢谢！");
                return;
            }
            string userId = id.UserID;
            string appTypeId = 10116.ToString();
            string appCompanyId = BRITEZA.Version.Company.XTrend.ToString();

            // Only an exactly empty string counts as missing, so text that is just spaces passes.
            if (txtPhone.Text == string.Empty && txtEmail.Text == string.Empty)
            {
                MessageBox.Show("请您填写有效联系方式！谢谢！");
                return;
            }

            // The service receives the values by position: user, app type, company, name, phone,
            // email, content, then type.
            object[] args = new object[]{userId, appTypeId, appCompanyId, txtAcountName.Text, txtPhone.Text, 
            txtEmail.Text, txtComplaitRemark.Text, feedbackType};
            remoting.GetUserComplaint().AddToComplait(args);
            ltishi.Text = " 提交成功!";
            // Recording the time here starts the 600-second block for any later submit from this
            // process.
            BRITEZA.XTrend.Common.Custom.DT = System.DateTime.Now;
            t.Start();
            t.Interval = 5000;
            t.Tick += new EventHandler(t_Tick);
            this.Close();

        }
        /// <summary>
        /// 提示文字显示5秒后消失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void t_Tick(object sender, EventArgs e)
        {
            // Clears the status text and stops the timer so it fires just once.
            ltishi.Text = string.Empty;
            t.Stop();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 单选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadionCheck_Change(object sender, EventArgs e)
        {

            // Both radios share this handler, so one switch raises it twice (uncheck, then check);
            // only the checked button's branch changes state.
            if (RSuggest.Checked)//建议
            {
                feedbackType = "建议";
                jLabel4.Text = "建议内容:";
                txtComplaitRemark.Text = string.Empty;
                if (t.Enabled) { t.Stop(); }
                ltishi.Text = string.Empty;
            }
            if (RComplaint.Checked)//投诉
            {
                feedbackType = "投诉";
                jLabel4.Text = "投诉内容:";
                txtComplaitRemark.Text = string.Empty;
                if (t.Enabled) { t.Stop(); }
                ltishi.Text = string.Empty;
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

        /// <summary>
        /// jPanel1 is hidden, so panel1, at nearly the same spot, is the contact block that shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserComplaintContent));
            this.jGroupBox1 = new System.Windows.Forms.GroupBox();
            this.jLabel6 = new System.Windows.Forms.Label();
            this.txtAcountName = new System.Windows.Forms.TextBox();
            this.jLabel4 = new System.Windows.Forms.Label();
            this.txtComplaitRemark = new System.Windows.Forms.TextBox();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.ltishi = new System.Windows.Forms.Label();
            this.jGroupBox2 = new System.Windows.Forms.GroupBox();
            this.RSuggest = new System.Windows.Forms.RadioButton();
            this.RComplaint = new System.Windows.Forms.RadioButton();
            this.bntCommit = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jLabel9 = new System.Windows.Forms.Label();
            this.jLabel8 = new System.Windows.Forms.Label();
            this.jLabel5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.jGroupBox1.SuspendLayout();
            this.jGroupBox2.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
          
            this.jGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.jGroupBox1.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.bj;
            this.jGroupBox1.Controls.Add(this.jLabel6);
            this.jGroupBox1.Controls.Add(this.txtAcountName);
            this.jGroupBox1.Controls.Add(this.jLabel4);
            this.jGroupBox1.Controls.Add(this.txtComplaitRemark);
            this.jGroupBox1.Controls.Add(this.jLabel3);
            this.jGroupBox1.Controls.Add(this.txtPhone);
            this.jGroupBox1.Controls.Add(this.jLabel2);
            this.jGroupBox1.Controls.Add(this.txtEmail);
            this.jGroupBox1.Controls.Add(this.jLabel1);
            this.jGroupBox1.Location = new System.Drawing.Point(77, 70);
            this.jGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.jGroupBox1.Name = "jGroupBox1";
            this.jGroupBox1.Size = new System.Drawing.Size(447, 322);
            this.jGroupBox1.TabIndex = 13;
            this.jGroupBox1.TabStop = false;
            this.jLabel6.AutoSize = true;
            this.jLabel6.BackColor = System.Drawing.Color.Transparent;
            this.jLabel6.ForeColor = System.Drawing.Color.Brown;
            this.jLabel6.Location = new System.Drawing.Point(67, 300);
            this.jLabel6.Name = "jLabel6";
            this.jLabel6.Size = new System.Drawing.Size(329, 12);
            this.jLabel6.TabIndex = 8;
            this.jLabel6.Text = "提示：请填写你的联系方式，我们会及时将处理结果反馈给你";
            this.txtAcountName.Location = new System.Drawing.Point(137, 31);
            this.txtAcountName.Name = "txtAcountName";
            this.txtAcountName.Size = new System.Drawing.Size(254, 21);
            this.txtAcountName.TabIndex = 4;
            this.jLabel4.AutoSize = true;
            this.jLabel4.BackColor = System.Drawing.Color.Transparent;
            this.jLabel4.Location = new System.Drawing.Point(50, 145);
            this.jLabel4.Name = "jLabel4";
            this.jLabel4.Size = new System.Drawing.Size(65, 12);
            this.jLabel4.TabIndex = 3;
            this.jLabel4.Text = "投诉内容：";
            this.txtComplaitRemark.Location = new System.Drawing.Point(137, 141);
            this.txtComplaitRemark.Multiline = true;
            this.txtComplaitRemark.Name = "txtComplaitRemark";
            this.txtComplaitRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtComplaitRemark.Size = new System.Drawing.Size(254, 144);
            this.txtComplaitRemark.TabIndex = 7;
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Location = new System.Drawing.Point(50, 111);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(65, 12);
            this.jLabel3.TabIndex = 2;
            this.jLabel3.Text = "邮    箱：";
            this.txtPhone.AcceptsReturn = true;
            this.txtPhone.Location = new System.Drawing.Point(137, 67);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(254, 21);
            this.txtPhone.TabIndex = 5;
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(50, 73);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(65, 12);
            this.jLabel2.TabIndex = 1;
            this.jLabel2.Text = "电    话：";
            this.txtEmail.Location = new System.Drawing.Point(137, 103);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(254, 21);
            this.txtEmail.TabIndex = 6;
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(50, 38);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(65, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "客户姓名：";
          
            this.ltishi.AutoSize = true;
            this.ltishi.BackColor = System.Drawing.Color.Transparent;
            this.ltishi.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ltishi.ForeColor = System.Drawing.Color.Brown;
            this.ltishi.Location = new System.Drawing.Point(309, 16);
            this.ltishi.Name = "ltishi";
            this.ltishi.Size = new System.Drawing.Size(0, 14);
            this.ltishi.TabIndex = 9;
            this.jGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.jGroupBox2.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.kf_02;
            this.jGroupBox2.Controls.Add(this.ltishi);
            this.jGroupBox2.Controls.Add(this.RSuggest);
            this.jGroupBox2.Controls.Add(this.RComplaint);
            this.jGroupBox2.Location = new System.Drawing.Point(77, 34);
            this.jGroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.jGroupBox2.Name = "jGroupBox2";
            this.jGroupBox2.Size = new System.Drawing.Size(447, 37);
            this.jGroupBox2.TabIndex = 13;
            this.jGroupBox2.TabStop = false;
            this.jGroupBox2.UseCompatibleTextRendering = true;

            this.RSuggest.AutoSize = true;
            this.RSuggest.BackColor = System.Drawing.Color.Transparent;
            this.RSuggest.ForeColor = System.Drawing.Color.Brown;
            this.RSuggest.Location = new System.Drawing.Point(75, 15);
            this.RSuggest.Name = "RSuggest";
            this.RSuggest.Size = new System.Drawing.Size(47, 16);
            this.RSuggest.TabIndex = 1;
            this.RSuggest.Text = "建议";
            this.RSuggest.UseVisualStyleBackColor = false;
            this.RSuggest.CheckedChanged += new System.EventHandler(this.RadionCheck_Change);
            this.RComplaint.AutoSize = true;
            this.RComplaint.BackColor = System.Drawing.Color.Transparent;
            this.RComplaint.Checked = true;
            this.RComplaint.ForeColor = System.Drawing.Color.Brown;
            this.RComplaint.Location = new System.Drawing.Point(22, 15);
            this.RComplaint.Name = "RComplaint";
            this.RComplaint.Size = new System.Drawing.Size(47, 16);
            this.RComplaint.TabIndex = 0;
            this.RComplaint.TabStop = true;
            this.RComplaint.Text = "投诉";
            this.RComplaint.UseVisualStyleBackColor = false;
            this.RComplaint.CheckedChanged += new System.EventHandler(this.RadionCheck_Change);

            this.bntCommit.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.btn_01;
            this.bntCommit.Location = new System.Drawing.Point(261, 406);
            this.bntCommit.Name = "bntCommit";
            this.bntCommit.Size = new System.Drawing.Size(75, 23);
            this.bntCommit.TabIndex = 14;
            this.bntCommit.Text = "提交";
            this.bntCommit.UseVisualStyleBackColor = true;
            this.bntCommit.Click += new System.EventHandler(this.bntCommit_Click);
         
            this.bntCancel.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.btn_01;
            this.bntCancel.Location = new System.Drawing.Point(379, 406);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(75, 23);
            this.bntCancel.TabIndex = 15;
            this.bntCancel.Text = "取消";
            this.bntCancel.UseVisualStyleBackColor = true;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
           
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.Controls.Add(this.jLabel9);
            this.jPanel1.Controls.Add(this.jLabel8);
            this.jPanel1.Controls.Add(this.jLabel5);
            this.jPanel1.Location = new System.Drawing.Point(77, 445);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(447, 76);
            this.jPanel1.TabIndex = 16;
            this.jPanel1.Visible = false;
            this.jLabel9.AutoSize = true;
            this.jLabel9.BackColor = System.Drawing.Color.Transparent;
            this.jLabel9.Location = new System.Drawing.Point(43, 55);
            this.jLabel9.Name = "jLabel9";
            this.jLabel9.Size = new System.Drawing.Size(179, 12);
            this.jLabel9.TabIndex = 3;
            this.jLabel9.Text = "投诉邮箱：services@contoso.example";
            this.jLabel8.AutoSize = true;
            this.jLabel8.BackColor = System.Drawing.Color.Transparent;
            this.jLabel8.Location = new System.Drawing.Point(42, 33);
            this.jLabel8.Name = "jLabel8";
            this.jLabel8.Size = new System.Drawing.Size(185, 12);
            this.jLabel8.TabIndex = 2;
            this.jLabel8.Text = "软件产品投诉电话：010-55500001";
            this.jLabel5.AutoSize = true;
            this.jLabel5.BackColor = System.Drawing.Color.Transparent;
            this.jLabel5.Location = new System.Drawing.Point(43, 13);
            this.jLabel5.Name = "jLabel5";
            this.jLabel5.Size = new System.Drawing.Size(203, 12);
            this.jLabel5.TabIndex = 0;
            this.jLabel5.Text = "客服电话：010-55500002           ";
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(77, 446);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 76);
            this.panel1.TabIndex = 17;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(43, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(365, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "公司地址：示例市示例区示例路1号示例大厦1层  100000";
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(42, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "客服邮箱：webmaster@contoso.example";
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(278, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "传真：010-55500003";
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(43, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "客服电话：010-55500002           ";
          
      
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BRITEZA.XTrend.Modules.Properties.Resources.bg_02;
            this.ClientSize = new System.Drawing.Size(614, 534);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.bntCommit);
            this.Controls.Add(this.jGroupBox2);
            this.Controls.Add(this.jGroupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.jPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserComplaintContent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "投诉与建议";
            this.jGroupBox1.ResumeLayout(false);
            this.jGroupBox1.PerformLayout();
            this.jGroupBox2.ResumeLayout(false);
            this.jGroupBox2.PerformLayout();
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
