namespace BRITEZA.XTrend.Modules
{
    partial class JSecurityIDs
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
            this.lstSecurityIDs = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurityIDs)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSecurityIDs
            // 
            this.lstSecurityIDs.AllowUserToAddRows = false;
            this.lstSecurityIDs.AllowUserToDeleteRows = false;
            this.lstSecurityIDs.AllowUserToResizeColumns = false;
            this.lstSecurityIDs.AllowUserToResizeRows = false;
            this.lstSecurityIDs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.lstSecurityIDs.BackgroundColor = System.Drawing.SystemColors.Control;
            this.lstSecurityIDs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lstSecurityIDs.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.lstSecurityIDs.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.lstSecurityIDs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstSecurityIDs.ColumnHeadersVisible = false;
            this.lstSecurityIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSecurityIDs.Location = new System.Drawing.Point(0, 0);
            this.lstSecurityIDs.MultiSelect = false;
            this.lstSecurityIDs.Name = "lstSecurityIDs";
            this.lstSecurityIDs.ReadOnly = true;
            this.lstSecurityIDs.RowHeadersVisible = false;
            this.lstSecurityIDs.RowTemplate.Height = 23;
            this.lstSecurityIDs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lstSecurityIDs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstSecurityIDs.Size = new System.Drawing.Size(150, 150);
            this.lstSecurityIDs.TabIndex = 3;
            this.lstSecurityIDs.DoubleClick += new System.EventHandler(this.lstSecurityIDs_DoubleClick);
            this.lstSecurityIDs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstSecurityIDs_KeyPress);
            // 
            // JSecurityIDs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstSecurityIDs);
            this.Name = "JSecurityIDs";
            ((System.ComponentModel.ISupportInitialize)(this.lstSecurityIDs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView lstSecurityIDs;
    }
}
