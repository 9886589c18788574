namespace BRITEZA.XTrend.GDI
{
    partial class FrmNewsMine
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewsMine));
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.Controls.Add(this.btnGoBack);
            this.jPanel1.Controls.Add(this.jLabel1);
            this.jPanel1.Controls.Add(this.webBrowser1);
            this.jPanel1.Location = new System.Drawing.Point(5, 154);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(598, 307);
            this.jPanel1.TabIndex = 1;
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoBack.Enabled = false;
            this.btnGoBack.Location = new System.Drawing.Point(6, 16);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(48, 22);
            this.btnGoBack.TabIndex = 2;
            this.btnGoBack.Text = "返回";
            this.btnGoBack.UseVisualStyleBackColor = false;
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.ForeColor = System.Drawing.Color.Purple;
            this.jLabel1.Location = new System.Drawing.Point(499, 27);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(47, 12);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "jLabel1";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(6, 42);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(586, 255);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // FrmNewsMine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 464);
            this.Controls.Add(this.jPanel1);
            this.Icon = BRITEZA.XTrend.GDI.Properties.Resources.SHico;
            this.Name = "FrmNewsMine";
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Button btnGoBack;
    }
}
