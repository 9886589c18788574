namespace BRITEZA.XTrend.Modules
{
    partial class KLineProgress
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
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.jLabelMessage = new System.Windows.Forms.Label();
            this.labelCurrentItem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarCurrent
            // 
            this.progressBarCurrent.Location = new System.Drawing.Point(6, 22);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(317, 15);
            this.progressBarCurrent.Step = 1;
            this.progressBarCurrent.TabIndex = 2;
            // 
            // jLabelMessage
            // 
            this.jLabelMessage.AutoSize = true;
            this.jLabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.jLabelMessage.Location = new System.Drawing.Point(3, 3);
            this.jLabelMessage.Name = "jLabelMessage";
            this.jLabelMessage.Size = new System.Drawing.Size(0, 12);
            this.jLabelMessage.TabIndex = 3;
            // 
            // labelCurrentItem
            // 
            this.labelCurrentItem.AutoSize = true;
            this.labelCurrentItem.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentItem.Location = new System.Drawing.Point(252, 3);
            this.labelCurrentItem.Name = "labelCurrentItem";
            this.labelCurrentItem.Size = new System.Drawing.Size(0, 12);
            this.labelCurrentItem.TabIndex = 4;
            // 
            // KLineProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelCurrentItem);
            this.Controls.Add(this.jLabelMessage);
            this.Controls.Add(this.progressBarCurrent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "KLineProgress";
            this.Size = new System.Drawing.Size(328, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBarCurrent;
        private System.Windows.Forms.Label jLabelMessage;
        private System.Windows.Forms.Label labelCurrentItem;
    }
}
