namespace BRITEZA.XTrend.Modules
{
    partial class DynamicIndustryCombine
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
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jxmlBrowserItem = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jPanel2 = new System.Windows.Forms.Panel();
            this.jxmlBrowserCategory = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jPanel3 = new System.Windows.Forms.Panel();
            this.gridViewPagination2 = new GridViewPagination();
            this.jButtonToolbarCategory = new JButtonToolbar();
            this.jPanel4 = new System.Windows.Forms.Panel();
            this.jButtonToolbarTitle = new JButtonToolbar();
            this.jButtonToolbarIndustry = new JButtonToolbar();
            this.gridViewPagination1 = new GridViewPagination();
            this.jTableLayoutPanel.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.jPanel2.SuspendLayout();
            this.jPanel3.SuspendLayout();
            this.jPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jPanel1, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.jPanel2, 0, 5);
            this.jTableLayoutPanel.Controls.Add(this.jPanel3, 0, 4);
            this.jTableLayoutPanel.Controls.Add(this.jPanel4, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbarIndustry, 0, 3);
            this.jTableLayoutPanel.Controls.Add(this.gridViewPagination1, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 6;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(938, 600);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.jxmlBrowserItem);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(1, 59);
            this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(936, 289);
            this.jPanel1.TabIndex = 5;
            // 
            // jxmlBrowserItem
            // 
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).BackColor = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).Name = "jxmlBrowserItem";
            this.jxmlBrowserItem.ScrollBarsEnabled = true;
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).Size = new System.Drawing.Size(936, 289);
            ((System.Windows.Forms.Control)this.jxmlBrowserItem).TabIndex = 0;
            // 
            // jPanel2
            // 
            this.jPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel2.Controls.Add(this.jxmlBrowserCategory);
            this.jPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel2.Location = new System.Drawing.Point(1, 405);
            this.jPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new System.Drawing.Size(936, 194);
            this.jPanel2.TabIndex = 6;
            // 
            // jxmlBrowserCategory
            // 
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).BackColor = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).Name = "jxmlBrowserCategory";
            this.jxmlBrowserCategory.ScrollBarsEnabled = true;
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).Size = new System.Drawing.Size(936, 194);
            ((System.Windows.Forms.Control)this.jxmlBrowserCategory).TabIndex = 0;
            // 
            // jPanel3
            // 
            this.jPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel3.Controls.Add(this.gridViewPagination2);
            this.jPanel3.Controls.Add(this.jButtonToolbarCategory);
            this.jPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel3.Location = new System.Drawing.Point(1, 377);
            this.jPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel3.Name = "jPanel3";
            this.jPanel3.Size = new System.Drawing.Size(936, 27);
            this.jPanel3.TabIndex = 8;
            // 
            // gridViewPagination2
            // 
            this.gridViewPagination2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination2.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination2.Location = new System.Drawing.Point(586, 1);
            this.gridViewPagination2.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination2.Name = "gridViewPagination2";
            this.gridViewPagination2.NMax = 0;
            this.gridViewPagination2.PageSize = 0;
            this.gridViewPagination2.Size = new System.Drawing.Size(344, 30);
            this.gridViewPagination2.TabIndex = 1;
            // 
            // jButtonToolbarCategory
            // 
            this.jButtonToolbarCategory.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbarCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jButtonToolbarCategory.AutoSize = true;
            this.jButtonToolbarCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbarCategory.Items = null;
            this.jButtonToolbarCategory.Location = new System.Drawing.Point(2, 9);
            this.jButtonToolbarCategory.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbarCategory.Name = "jButtonToolbarCategory";
            this.jButtonToolbarCategory.Size = new System.Drawing.Size(584, 19);
            this.jButtonToolbarCategory.TabIndex = 2;
            this.jButtonToolbarCategory.Tags = null;
            // 
            // jPanel4
            // 
            this.jPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel4.Controls.Add(this.jButtonToolbarTitle);
            this.jPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel4.Location = new System.Drawing.Point(1, 1);
            this.jPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel4.Name = "jPanel4";
            this.jPanel4.Size = new System.Drawing.Size(936, 29);
            this.jPanel4.TabIndex = 9;
            // 
            // jButtonToolbarTitle
            // 
            this.jButtonToolbarTitle.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbarTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jButtonToolbarTitle.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbarTitle.Items = null;
            this.jButtonToolbarTitle.Location = new System.Drawing.Point(2, 11);
            this.jButtonToolbarTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbarTitle.Name = "jButtonToolbarTitle";
            this.jButtonToolbarTitle.Size = new System.Drawing.Size(673, 19);
            this.jButtonToolbarTitle.TabIndex = 7;
            this.jButtonToolbarTitle.Tags = null;
            // 
            // jButtonToolbarIndustry
            // 
            this.jButtonToolbarIndustry.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbarIndustry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jButtonToolbarIndustry.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbarIndustry.Items = null;
            this.jButtonToolbarIndustry.Location = new System.Drawing.Point(1, 357);
            this.jButtonToolbarIndustry.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbarIndustry.Name = "jButtonToolbarIndustry";
            this.jButtonToolbarIndustry.Size = new System.Drawing.Size(792, 19);
            this.jButtonToolbarIndustry.TabIndex = 1;
            this.jButtonToolbarIndustry.Tags = null;
            // 
            // gridViewPagination1
            // 
            this.gridViewPagination1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewPagination1.BackColor = System.Drawing.SystemColors.Control;
            this.gridViewPagination1.Location = new System.Drawing.Point(593, 31);
            this.gridViewPagination1.Margin = new System.Windows.Forms.Padding(0);
            this.gridViewPagination1.Name = "gridViewPagination1";
            this.gridViewPagination1.NMax = 0;
            this.gridViewPagination1.PageSize = 0;
            this.gridViewPagination1.Size = new System.Drawing.Size(344, 27);
            this.gridViewPagination1.TabIndex = 1;
            // 
            // DynamicIndustryCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "DynamicIndustryCombine";
            this.Size = new System.Drawing.Size(938, 600);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel2.ResumeLayout(false);
            this.jPanel3.ResumeLayout(false);
            this.jPanel3.PerformLayout();
            this.jPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private JButtonToolbar jButtonToolbarIndustry;
        private JButtonToolbar jButtonToolbarCategory;
        private System.Windows.Forms.Panel jPanel1;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowserItem;
        private GridViewPagination gridViewPagination1;
        private System.Windows.Forms.Panel jPanel2;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowserCategory;
        private GridViewPagination gridViewPagination2;
        private JButtonToolbar jButtonToolbarTitle;
        private System.Windows.Forms.Panel jPanel3;
        private System.Windows.Forms.Panel jPanel4;
    }
}
