namespace BRITEZA.XTrend.Modules {    
    partial class KeyWizardView {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.txtMatch = new System.Windows.Forms.TextBox();
            this.keyWizardListView = new BRITEZA.XTrend.Modules.KeyWizardListView();
            this.SuspendLayout();
            // 
            // txtMatch
            // 
            this.txtMatch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMatch.Location = new System.Drawing.Point(13, 13);
            this.txtMatch.MaxLength = 10;
            this.txtMatch.Name = "txtMatch";
            this.txtMatch.Size = new System.Drawing.Size(201, 21);
            this.txtMatch.TabIndex = 0;
            this.txtMatch.TextChanged += new System.EventHandler(this.txtMatch_TextChanged);
            this.txtMatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMatch_KeyDown);
            // 
            // keyWizardListView
            // 
            this.keyWizardListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyWizardListView.Location = new System.Drawing.Point(12, 40);
            this.keyWizardListView.Name = "keyWizardListView";
            this.keyWizardListView.Size = new System.Drawing.Size(202, 185);
            this.keyWizardListView.TabIndex = 1;
            // 
            // FrmKeyWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(226, 237);
            this.Controls.Add(this.keyWizardListView);
            this.Controls.Add(this.txtMatch);
            this.Name = "FrmKeyWizard";
            this.ShowIcon = false;
            this.Text = "请输入拼音或代码";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMatch;
        private KeyWizardListView keyWizardListView;
    }
}
