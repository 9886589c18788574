namespace BRITEZA.XTrend.Plugs
{
    partial class LineTypeControl
    {
        private System.Windows.Forms.ComboBox guideLineTypeList;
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
            this.guideLineTypeList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // guideLineTypeList
            // 
            this.guideLineTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guideLineTypeList.FormattingEnabled = true;
            this.guideLineTypeList.Location = new System.Drawing.Point(0, 0);
            this.guideLineTypeList.Name = "guideLineTypeList";
            this.guideLineTypeList.Size = new System.Drawing.Size(150, 20);
            this.guideLineTypeList.TabIndex = 0;
            // 
            // LineTypeControl
            // 
            this.Controls.Add(this.guideLineTypeList);
            this.Name = "LineTypeControl";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
        }
    }
}
