using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    partial class MarketShareGridView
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jCategory = new JNavCategory();
            this.multiDataGridView = new MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.jTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.multiDataGridView, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(700, 330);
            this.jTableLayoutPanel.TabIndex = 1;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = 0;
            this.jCategory.Location = new System.Drawing.Point(0, 310);
            this.jCategory.Margin = new System.Windows.Forms.Padding(0);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 7;
            // 
            // multiDataGridView
            // 
            this.multiDataGridView.AllowUserToAddRows = false;
            this.multiDataGridView.AllowUserToDeleteRows = false;
            this.multiDataGridView.AllowUserToResizeColumns = false;
            this.multiDataGridView.AllowUserToResizeRows = false;
            this.multiDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.multiDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.multiDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.multiDataGridView.ColumnHeadersHeight = 46;
            this.multiDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.EnableHeadersVisualStyles = false;
            this.multiDataGridView.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.ReadOnly = true;
            this.multiDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(700, 310);
            this.multiDataGridView.TabIndex = 8;
            this.multiDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_RowEnter);
            this.multiDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_CellDoubleClick);
            this.multiDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.multiDataGridView_CellMouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // MarketShareGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MarketShareGridView";
            this.Size = new System.Drawing.Size(700, 330);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private JNavCategory jCategory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private MultiDataGridView multiDataGridView;
    }
}
