namespace BRITEZA.XTrend.Modules
{
    partial class DynamicPEList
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // britezaGraphControl1
            // 
            this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.britezaGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.britezaGraphControl1.Name = "britezaGraphControl1";
            this.britezaGraphControl1.ScrollGrace = 0D;
            this.britezaGraphControl1.ScrollMaxX = 0D;
            this.britezaGraphControl1.ScrollMaxY = 0D;
            this.britezaGraphControl1.ScrollMaxY2 = 0D;
            this.britezaGraphControl1.ScrollMinX = 0D;
            this.britezaGraphControl1.ScrollMinY = 0D;
            this.britezaGraphControl1.ScrollMinY2 = 0D;
            this.britezaGraphControl1.Size = new System.Drawing.Size(276, 187);
            this.britezaGraphControl1.TabIndex = 0;
            this.britezaGraphControl1.IsEnableZoom = false;
            this.britezaGraphControl1.IsShowContextMenu = false;
            // 
            // DynamicPEList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.britezaGraphControl1);
            this.Name = "DynamicPEList";
            this.Size = new System.Drawing.Size(276, 187);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
