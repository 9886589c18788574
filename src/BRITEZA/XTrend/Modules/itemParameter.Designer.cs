namespace BRITEZA.XTrend.Modules
{
    partial class itemParameter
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
            this.bntColor = new System.Windows.Forms.Button();
            this.lineTypeControl1 = new LineTypeControl();
            this.formulaParmsControl = new FormulaParmsControl();
            this.LParameterName = new System.Windows.Forms.Label();
            this.jButton1 = new System.Windows.Forms.Button();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bntColor
            // 
            this.bntColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bntColor.Location = new System.Drawing.Point(176, 1);
            this.bntColor.Name = "bntColor";
            this.bntColor.Size = new System.Drawing.Size(34, 20);
            this.bntColor.TabIndex = 3;
            this.bntColor.UseVisualStyleBackColor = true;
            this.bntColor.Click += new System.EventHandler(this.bntColor_Click_1);
            // 
            // lineTypeControl1
            // 
            this.lineTypeControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineTypeControl1.LineType = "曲折线";
            this.lineTypeControl1.Location = new System.Drawing.Point(96, 1);
            this.lineTypeControl1.Name = "lineTypeControl1";
            this.lineTypeControl1.Size = new System.Drawing.Size(75, 20);
            this.lineTypeControl1.TabIndex = 4;
            // 
            // formulaParmsControl
            // 
            this.formulaParmsControl.AutoSize = true;
            this.formulaParmsControl.Location = new System.Drawing.Point(216, 1);
            this.formulaParmsControl.Name = "formulaParmsControl";
            this.formulaParmsControl.Size = new System.Drawing.Size(44, 20);
            this.formulaParmsControl.TabIndex = 1;
            // 
            // LParameterName
            // 
            this.LParameterName.AutoSize = true;
            this.LParameterName.BackColor = System.Drawing.Color.Transparent;
            this.LParameterName.Location = new System.Drawing.Point(0, 4);
            this.LParameterName.Name = "LParameterName";
            this.LParameterName.Size = new System.Drawing.Size(0, 12);
            this.LParameterName.TabIndex = 0;
            // 
            // jButton1
            // 
            this.jButton1.BackColor = System.Drawing.Color.Transparent;
            this.jButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButton1.Location = new System.Drawing.Point(0, 0);
            this.jButton1.Name = "jButton1";
            this.jButton1.Size = new System.Drawing.Size(75, 20);
            this.jButton1.TabIndex = 0;
            this.jButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jLabel1
            // 
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(0, 0);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(100, 20);
            this.jLabel1.Text = "";
            this.jLabel1.TabIndex = 0;
            // 
            // itemParameter
            // 
            this.Controls.Add(this.lineTypeControl1);
            this.Controls.Add(this.formulaParmsControl);
            this.Controls.Add(this.LParameterName);
            this.Controls.Add(this.bntColor);
            this.Name = "itemParameter";
            this.Size = new System.Drawing.Size(274, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LParameterName;
        private FormulaParmsControl formulaParmsControl;
        private System.Windows.Forms.Button bntColor;
        private System.Windows.Forms.Button jButton1;
        private System.Windows.Forms.Label jLabel1;
        private LineTypeControl lineTypeControl1;
    }
}
