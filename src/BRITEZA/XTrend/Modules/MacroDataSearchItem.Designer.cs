namespace BRITEZA.XTrend.Modules
{
    partial class MacroDataSearchItem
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
            this.jLabel1 = new System.Windows.Forms.Label();
            this.mocroDataComboBox = new System.Windows.Forms.ComboBox();
            this.chkGrid = new System.Windows.Forms.CheckBox();
            this.txtMa = new System.Windows.Forms.TextBox();
            this.chkMa = new System.Windows.Forms.CheckBox();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblBegin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // jLabel1
            // 
            this.jLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(488, 9);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(41, 12);
            this.jLabel1.TabIndex = 9;
            this.jLabel1.Text = "类别：";
            // 
            // mocroDataComboBox
            // 
            this.mocroDataComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mocroDataComboBox.FormattingEnabled = true;
            this.mocroDataComboBox.Location = new System.Drawing.Point(532, 5);
            this.mocroDataComboBox.Name = "mocroDataComboBox";
            this.mocroDataComboBox.Size = new System.Drawing.Size(71, 20);
            this.mocroDataComboBox.TabIndex = 8;
            this.mocroDataComboBox.SelectedIndexChanged += new System.EventHandler(this.comBox_indexChanged);
            // 
            // chkGrid
            // 
            this.chkGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGrid.AutoSize = true;
            this.chkGrid.BackColor = System.Drawing.SystemColors.Control;
            this.chkGrid.Checked = true;
            this.chkGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGrid.Location = new System.Drawing.Point(734, 7);
            this.chkGrid.Name = "chkGrid";
            this.chkGrid.Size = new System.Drawing.Size(48, 16);
            this.chkGrid.TabIndex = 7;
            this.chkGrid.Text = "网格";
            this.chkGrid.UseVisualStyleBackColor = false;
            this.chkGrid.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtMa
            // 
            this.txtMa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMa.Location = new System.Drawing.Point(692, 3);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(30, 21);
            this.txtMa.TabIndex = 6;
            this.txtMa.Text = "5";
            this.txtMa.TextChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkMa
            // 
            this.chkMa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMa.AutoSize = true;
            this.chkMa.BackColor = System.Drawing.SystemColors.Control;
            this.chkMa.Checked = true;
            this.chkMa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMa.Location = new System.Drawing.Point(610, 7);
            this.chkMa.Name = "chkMa";
            this.chkMa.Size = new System.Drawing.Size(84, 16);
            this.chkMa.TabIndex = 5;
            this.chkMa.Text = "移动平均：";
            this.chkMa.UseVisualStyleBackColor = false;
            this.chkMa.CheckStateChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // dateEnd
            // 
            this.dateEnd.CustomFormat = "请选择日期";
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(253, 5);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(113, 21);
            this.dateEnd.TabIndex = 3;
            this.dateEnd.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnd.Location = new System.Drawing.Point(192, 9);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(65, 12);
            this.lblEnd.TabIndex = 2;
            this.lblEnd.Text = "结束日期：";
            // 
            // dateBegin
            // 
            this.dateBegin.CustomFormat = "请选择日期";
            this.dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBegin.Location = new System.Drawing.Point(64, 5);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(113, 21);
            this.dateBegin.TabIndex = 1;
            this.dateBegin.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateBegin.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.BackColor = System.Drawing.SystemColors.Control;
            this.lblBegin.Location = new System.Drawing.Point(3, 9);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(65, 12);
            this.lblBegin.TabIndex = 0;
            this.lblBegin.Text = "开始日期：";
            // 
            // MacroDataSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.mocroDataComboBox);
            this.Controls.Add(this.chkGrid);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.chkMa);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.lblBegin);
            this.Name = "MacroDataSearchItem";
            this.Size = new System.Drawing.Size(785, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.CheckBox chkMa;
        private System.Windows.Forms.TextBox txtMa;
        private System.Windows.Forms.CheckBox chkGrid;
        private System.Windows.Forms.ComboBox mocroDataComboBox;
        private System.Windows.Forms.Label jLabel1;
    }
}
