namespace BRITEZA.XTrend.Modules
{
    partial class GuideSettingControl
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
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.formulaParmsControl1 = new FormulaParmsControl();
            this.labelParameter = new System.Windows.Forms.Label();
            this.GuidePanel = new System.Windows.Forms.Panel();
            this.itemParameter = new itemParameter();
            this.formulaParmsControl = new FormulaParmsControl();
            this.jPanel1.SuspendLayout();
            this.GuidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPanel1
            // 
            this.jPanel1.AutoSize = true;
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.Controls.Add(this.formulaParmsControl1);
            this.jPanel1.Controls.Add(this.labelParameter);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jPanel1.Location = new System.Drawing.Point(0, 56);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(315, 28);
            this.jPanel1.TabIndex = 5;
            // 
            // formulaParmsControl1
            // 
            this.formulaParmsControl1.AutoSize = true;
            this.formulaParmsControl1.Location = new System.Drawing.Point(55, 3);
            this.formulaParmsControl1.Name = "formulaParmsControl1";
            this.formulaParmsControl1.Size = new System.Drawing.Size(62, 22);
            this.formulaParmsControl1.TabIndex = 5;
            // 
            // labelParameter
            // 
            this.labelParameter.AutoSize = true;
            this.labelParameter.BackColor = System.Drawing.Color.Transparent;
            this.labelParameter.Location = new System.Drawing.Point(-2, 8);
            this.labelParameter.Name = "labelParameter";
            this.labelParameter.Size = new System.Drawing.Size(47, 12);
            this.labelParameter.TabIndex = 4;
            this.labelParameter.Text = "";
            // 
            // GuidePanel
            // 
            this.GuidePanel.AutoSize = true;
            this.GuidePanel.BackColor = System.Drawing.Color.Transparent;
            this.GuidePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GuidePanel.Controls.Add(this.itemParameter);
            this.GuidePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GuidePanel.Location = new System.Drawing.Point(0, 0);
            this.GuidePanel.Name = "GuidePanel";
            this.GuidePanel.Size = new System.Drawing.Size(315, 30);
            this.GuidePanel.TabIndex = 0;
            // 
            // itemParameter
            // 
            this.itemParameter.AutoSize = true;
            this.itemParameter.color = System.Drawing.Color.Transparent;
            this.itemParameter.LineType = "曲折线";
            this.itemParameter.Location = new System.Drawing.Point(7, 3);
            this.itemParameter.Name = "itemParameter";
            this.itemParameter.parameterName = "";
            this.itemParameter.Size = new System.Drawing.Size(302, 24);
            this.itemParameter.TabIndex = 2;
            // 
            // formulaParmsControl
            // 
            this.formulaParmsControl.AutoSize = true;
            this.formulaParmsControl.Location = new System.Drawing.Point(309, 0);
            this.formulaParmsControl.Name = "formulaParmsControl";
            this.formulaParmsControl.Size = new System.Drawing.Size(0, 28);
            this.formulaParmsControl.TabIndex = 3;
            // 
            // GuideSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.GuidePanel);
            this.Name = "GuideSettingControl";
            this.Size = new System.Drawing.Size(315, 84);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.GuidePanel.ResumeLayout(false);
            this.GuidePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel GuidePanel;
        private itemParameter itemParameter;
        private FormulaParmsControl formulaParmsControl;
        private System.Windows.Forms.Label labelParameter;
        private System.Windows.Forms.Panel jPanel1;
        private FormulaParmsControl formulaParmsControl1;
    }
}
