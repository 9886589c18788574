using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    partial class SeatAnalysisSeachItem
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSeatSearch = new Button();
            this.txtSeatName = new TextBox();
            this.lblSeatName = new Label();
            this.SuspendLayout();
            // 
            // btnSeatSearch
            // 
            this.btnSeatSearch.Location = new Point(429, 2);
            this.btnSeatSearch.Name = "btnSeatSearch";
            this.btnSeatSearch.Size = new Size(75, 23);
            this.btnSeatSearch.TabIndex = 8;
            this.btnSeatSearch.Text = "查询";
            this.btnSeatSearch.UseVisualStyleBackColor = true;
            this.btnSeatSearch.Click += new System.EventHandler(this.btnSeatSearch_Click);
            // 
            // txtSeatName
            // 
            this.txtSeatName.Location = new Point(76, 2);
            this.txtSeatName.Name = "txtSeatName";
            this.txtSeatName.Size = new Size(347, 21);
            this.txtSeatName.TabIndex = 7;
            // 
            // lblSeatName
            // 
            this.lblSeatName.AutoSize = true;
            this.lblSeatName.BackColor = Color.FromArgb(236, 233, 216);
            this.lblSeatName.Location = new Point(5, 7);
            this.lblSeatName.Name = "lblSeatName";
            this.lblSeatName.Size = new Size(65, 12);
            this.lblSeatName.TabIndex = 6;
            this.lblSeatName.Text = "席位名称：";
            // 
            // SeatAnalysisSeachItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnSeatSearch);
            this.Controls.Add(this.txtSeatName);
            this.Controls.Add(this.lblSeatName);
            this.Name = "SeatAnalysisSeachItem";
            this.Size = new Size(700, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btnSeatSearch;
        private TextBox txtSeatName;
        private Label lblSeatName;
    }
}
