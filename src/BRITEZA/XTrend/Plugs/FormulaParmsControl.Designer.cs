namespace BRITEZA.XTrend.Plugs
{
    partial class FormulaParmsControl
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
            this.SuspendLayout();
            // 
            // FormulaParmsControl
            // 
            this.AutoSize = true;
            this.Name = "FormulaParmsControl";
            this.Size = new System.Drawing.Size(100, 17);
            this.Load += new System.EventHandler(this.ParmsControl_Load_1);
            this.ResumeLayout(false);
        }
    }
}
