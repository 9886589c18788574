namespace BRITEZA.XTrend.Plugs
{
    partial class FrmGuidePicker
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private BRITEZA.XTrend.Modules.GuideTypeList guideTypeList;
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.guideTypeList = new BRITEZA.XTrend.Modules.GuideTypeList();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(123, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(201, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // guideTypeList
            // 
            this.guideTypeList.BackColor = System.Drawing.Color.Transparent;
            this.guideTypeList.Location = new System.Drawing.Point(3, 3);
            this.guideTypeList.Name = "guideTypeList";
            this.guideTypeList.Size = new System.Drawing.Size(273, 275);
            this.guideTypeList.TabIndex = 3;
            // 
            // FrmGuidePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 311);
            this.Controls.Add(this.guideTypeList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = true;
            this.MaximumSize = new System.Drawing.Size(284, 335);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(284, 335);
            this.Name = "FrmGuidePicker";
            this.Text = "选择指标";
            this.ResumeLayout(false);
        }
    }
}
