namespace BRITEZA.XTrend.Modules
{
    partial class HomePageSearchItem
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
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jLabel_secName = new System.Windows.Forms.Label();
            this.jLabel_secId = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblSD = new System.Windows.Forms.Label();
            this.jButton1 = new System.Windows.Forms.Button();
            this.stockCodesListView = new StockCodesListView();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 6;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.jTableLayoutPanel1.Controls.Add(this.jLabel_secName, 4, 0);
            this.jTableLayoutPanel1.Controls.Add(this.stockCodesListView, 1, 0);
            this.jTableLayoutPanel1.Controls.Add(this.jLabel_secId, 3, 0);
            this.jTableLayoutPanel1.Controls.Add(this.btnSearch, 2, 0);
            this.jTableLayoutPanel1.Controls.Add(this.lblSD, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.jButton1, 5, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(1020, 34);
            this.jTableLayoutPanel1.TabIndex = 15;
            // 
            // jLabel_secName
            // 
            this.jLabel_secName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.jLabel_secName.AutoSize = true;
            this.jLabel_secName.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel_secName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel_secName.Location = new System.Drawing.Point(822, 14);
            this.jLabel_secName.Margin = new System.Windows.Forms.Padding(3, 7, 45, 0);
            this.jLabel_secName.MinimumSize = new System.Drawing.Size(90, 0);
            this.jLabel_secName.Name = "jLabel_secName";
            this.jLabel_secName.Size = new System.Drawing.Size(90, 12);
            this.jLabel_secName.TabIndex = 14;
            this.jLabel_secName.Text = "jLabel1";
            // 
            // jLabel_secId
            // 
            this.jLabel_secId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.jLabel_secId.AutoSize = true;
            this.jLabel_secId.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel_secId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel_secId.Location = new System.Drawing.Point(762, 14);
            this.jLabel_secId.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.jLabel_secId.MinimumSize = new System.Drawing.Size(50, 0);
            this.jLabel_secId.Name = "jLabel_secId";
            this.jLabel_secId.Size = new System.Drawing.Size(54, 12);
            this.jLabel_secId.TabIndex = 13;
            this.jLabel_secId.Text = "jLabel1";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Location = new System.Drawing.Point(292, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "代码查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSD
            // 
            this.lblSD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSD.AutoSize = true;
            this.lblSD.BackColor = System.Drawing.SystemColors.Control;
            this.lblSD.Location = new System.Drawing.Point(16, 10);
            this.lblSD.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.lblSD.Name = "lblSD";
            this.lblSD.Size = new System.Drawing.Size(89, 12);
            this.lblSD.TabIndex = 9;
            this.lblSD.Text = "输入股票代码：";
            // 
            // jButton1
            // 
            this.jButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jButton1.BackColor = System.Drawing.SystemColors.Control;
            this.jButton1.Location = new System.Drawing.Point(937, 5);
            this.jButton1.Name = "jButton1";
            this.jButton1.Size = new System.Drawing.Size(75, 23);
            this.jButton1.TabIndex = 15;
            this.jButton1.Text = "高速行情";
            this.jButton1.UseVisualStyleBackColor = false;
            this.jButton1.Click += new System.EventHandler(this.jButton1_Click);
            // 
            // stockCodesListView
            // 
            this.stockCodesListView.Location = new System.Drawing.Point(115, 7);
            this.stockCodesListView.Margin = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.stockCodesListView.Name = "stockCodesListView";
            this.stockCodesListView.Size = new System.Drawing.Size(165, 20);
            this.stockCodesListView.TabIndex = 12;
            // 
            // HomePageSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "HomePageSearchItem";
            this.Size = new System.Drawing.Size(1020, 34);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblSD;
        private StockCodesListView stockCodesListView;
        private System.Windows.Forms.Label jLabel_secId;
        private System.Windows.Forms.Label jLabel_secName;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private System.Windows.Forms.Button jButton1;
    }
}
