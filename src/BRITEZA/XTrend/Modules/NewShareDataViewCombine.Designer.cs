namespace BRITEZA.XTrend.Modules
{
    partial class NewShareDataViewCombine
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
            this.stockDataViewControl1 = new StockDataViewControl();
            this.SuspendLayout();
            // 
            // stockDataViewControl1
            // 
            this.stockDataViewControl1.CompanyIntroduce = "";
            this.stockDataViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockDataViewControl1.Location = new System.Drawing.Point(0, 0);
            this.stockDataViewControl1.Margin = new System.Windows.Forms.Padding(0);
            this.stockDataViewControl1.Name = "stockDataViewControl1";
            this.stockDataViewControl1.RunAnalysy = "";
            this.stockDataViewControl1.Section = "";
            this.stockDataViewControl1.SecurityId = "";
            this.stockDataViewControl1.SecurityName = "";
            this.stockDataViewControl1.Size = new System.Drawing.Size(714, 548);
            this.stockDataViewControl1.TabIndex = 0;
            this.stockDataViewControl1.Title = "新股资料速览";
            // 
            // NewShareDataViewCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stockDataViewControl1);
            this.Name = "NewShareDataViewCombine";
            this.Size = new System.Drawing.Size(714, 548);
            this.ResumeLayout(false);
        }

        private StockDataViewControl stockDataViewControl1;
    }
}
