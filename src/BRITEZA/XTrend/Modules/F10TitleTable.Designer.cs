namespace BRITEZA.XTrend.Modules
{
    partial class F10TitleTable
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
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLPChangeStocks = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelLogo = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.Color.Black;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.Controls.Add(this.jTextBoxContent);
            this.jPanel1.Controls.Add(this.tableLPChangeStocks);
            this.jPanel1.Controls.Add(this.tableLayoutPanelLogo);
            this.jPanel1.Controls.Add(this.tableLayoutPanelTitle);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel1.Location = new System.Drawing.Point(0, 0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(1023, 719);
            this.jPanel1.TabIndex = 0;
            this.jPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.jPanel1_Paint);
            // 
            // jTextBoxContent
            // 
            this.jTextBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jTextBoxContent.BackColor = System.Drawing.Color.Black;
            this.jTextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jTextBoxContent.ContextMenuStrip = this.contextMenuStrip;
            this.jTextBoxContent.DetectUrls = false;
            this.jTextBoxContent.ForeColor = System.Drawing.Color.Yellow;
            this.jTextBoxContent.Location = new System.Drawing.Point(0, 80);
            this.jTextBoxContent.Name = "jTextBoxContent";
            this.jTextBoxContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.jTextBoxContent.ShortcutsEnabled = false;
            this.jTextBoxContent.Size = new System.Drawing.Size(1023, 636);
            this.jTextBoxContent.TabIndex = 3;
            this.jTextBoxContent.Text = "";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // tableLPChangeStocks
            // 
            this.tableLPChangeStocks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLPChangeStocks.ColumnCount = 1;
            this.tableLPChangeStocks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.Location = new System.Drawing.Point(924, 4);
            this.tableLPChangeStocks.Name = "tableLPChangeStocks";
            this.tableLPChangeStocks.RowCount = 2;
            this.tableLPChangeStocks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPChangeStocks.Size = new System.Drawing.Size(95, 50);
            this.tableLPChangeStocks.TabIndex = 5;
            // 
            // tableLayoutPanelLogo
            // 
            this.tableLayoutPanelLogo.ColumnCount = 1;
            this.tableLayoutPanelLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLogo.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelLogo.Name = "tableLayoutPanelLogo";
            this.tableLayoutPanelLogo.RowCount = 2;
            this.tableLayoutPanelLogo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLogo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLogo.Size = new System.Drawing.Size(80, 50);
            this.tableLayoutPanelLogo.TabIndex = 4;
            // 
            // tableLayoutPanelTitle
            // 
            this.tableLayoutPanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTitle.ColumnCount = 8;
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelTitle.Location = new System.Drawing.Point(161, 4);
            this.tableLayoutPanelTitle.Name = "tableLayoutPanelTitle";
            this.tableLayoutPanelTitle.RowCount = 2;
            this.tableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTitle.Size = new System.Drawing.Size(665, 50);
            this.tableLayoutPanelTitle.TabIndex = 0;
            // 
            // F10TitleTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.jPanel1);
            this.Name = "F10TitleTable";
            this.Size = new System.Drawing.Size(1023, 719);
            this.jPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTitle;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLogo;
        private System.Windows.Forms.TableLayoutPanel tableLPChangeStocks;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.RichTextBox jTextBoxContent;
    }
}
