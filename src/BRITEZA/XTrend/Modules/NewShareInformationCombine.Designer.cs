namespace BRITEZA.XTrend.Modules
{
    partial class NewShareInformationCombine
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
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.gridViewPagination1 = new GridViewPagination();
            this.jButtonToolbar = new JButtonToolbar();
            this.SuspendLayout();
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Location = new System.Drawing.Point(1, 39);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(917, 462);
            this.jxmlBrowser.TabIndex = 17;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(572, 11);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(344, 26);
            this.gridViewPagination1.TabIndex = 19;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(2, 19);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(580, 19);
            this.jButtonToolbar.TabIndex = 18;
            this.jButtonToolbar.Tags = null;
            // 
            // NewShareInformationCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gridViewPagination1);
            this.Controls.Add(this.jButtonToolbar);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "NewShareInformationCombine";
            this.Size = new System.Drawing.Size(918, 500);
            this.ResumeLayout(false);
        }

        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser;
        private JButtonToolbar jButtonToolbar;
        private GridViewPagination gridViewPagination1;
    }
}
