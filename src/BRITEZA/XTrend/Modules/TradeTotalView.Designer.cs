namespace BRITEZA.XTrend.Modules
{
    partial class TradeTotalView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeTotalView));
            this.tbTotal = new BRITEZA.XTrend.GDI.JToolbar();
            this.totalWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.SuspendLayout();
            // 
            // tbTotal
            // 
            this.tbTotal.Alignment = BRITEZA.XTrend.GDI.Orientation.Horizontal;
            this.tbTotal.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.tbTotal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTotal.BackgroundImage")));
            this.tbTotal.Current = 0;
            this.tbTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbTotal.Items = new string[] {
        "成交",
        "大单"};
            this.tbTotal.Location = new System.Drawing.Point(0, 0);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(200, 16);
            this.tbTotal.TabIndex = 8;
            this.tbTotal.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbTotal_ItemChanged);
            // 
            // totalWorkspace
            // 
            this.totalWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalWorkspace.Location = new System.Drawing.Point(0, 16);
            this.totalWorkspace.Name = "totalWorkspace";
            this.totalWorkspace.Size = new System.Drawing.Size(200, 134);
            this.totalWorkspace.TabIndex = 9;
            // 
            // TradeTotalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalWorkspace);
            this.Controls.Add(this.tbTotal);
            this.Name = "TradeTotalView";
            this.Size = new System.Drawing.Size(200, 150);
            this.ResumeLayout(false);
        }

        private BRITEZA.XTrend.GDI.JToolbar tbTotal;
        private BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace totalWorkspace;
    }
}
