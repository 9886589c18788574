/*
 * A modal dialog that asks for a colour-scheme name. OK and Cancel close it through their
 * DialogResult values, and Enter and Esc trigger them. After OK, the caller reads the trimmed
 * StyleName, which is limited to 20 characters.
 */
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 配色方案另存为：输入新方案的名称
    /// </summary>
    public class FrmSaveStyle : FrmDialog
    {
        private System.Windows.Forms.Label jLabel;
        private System.Windows.Forms.TextBox txtStyleName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FrmSaveStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 方案名称（去掉首尾空格；未输入时为空串）
        /// </summary>
        public string StyleName
        {
            get { return this.txtStyleName.Text.Trim(); }
        }

        private void InitializeComponent()
        {
            this.jLabel = new System.Windows.Forms.Label();
            this.txtStyleName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jLabel
            // 
            this.jLabel.AutoSize = true;
            this.jLabel.Location = new System.Drawing.Point(12, 18);
            this.jLabel.Name = "jLabel";
            this.jLabel.Size = new System.Drawing.Size(65, 12);
            this.jLabel.TabIndex = 0;
            this.jLabel.Text = "方案名称：";
            // 
            // txtStyleName
            // 
            this.txtStyleName.Location = new System.Drawing.Point(83, 14);
            this.txtStyleName.MaxLength = 20;
            this.txtStyleName.Name = "txtStyleName";
            this.txtStyleName.Size = new System.Drawing.Size(160, 21);
            this.txtStyleName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(87, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmSaveStyle
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 83);
            this.Controls.Add(this.jLabel);
            this.Controls.Add(this.txtStyleName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配色方案另存为";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
