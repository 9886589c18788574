namespace BRITEZA.XTrend.Modules
{
    partial class ProfitForecastCombine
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jCategory = new JNavCategory();
            this.multiDataGridView = new MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProfitSecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitSecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitSecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitIndustry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitEPS08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitEPS09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitEPS10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitM08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitM09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitM10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitMR08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitMR09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitMR10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitSTATDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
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
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(700, 425);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = 1;
            this.jCategory.Location = new System.Drawing.Point(3, 408);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 10;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView.ColumnHeadersHeight = 46;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProfitSecurityId,
            this.ProfitSecurityExchange,
            this.ProfitSecurityName,
            this.ProfitIndustry,
            this.ProfitEPS08,
            this.ProfitEPS09,
            this.ProfitEPS10,
            this.ProfitM08,
            this.ProfitM09,
            this.ProfitM10,
            this.ProfitMR08,
            this.ProfitMR09,
            this.ProfitMR10,
            this.ProfitTotal,
            this.ProfitSTATDATE});
            this.multiDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.EnableHeadersVisualStyles = false;
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.ReadOnly = true;
            this.multiDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(697, 402);
            this.multiDataGridView.TabIndex = 1;
            this.multiDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_RowEnter);
            this.multiDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_CellDoubleClick);
            this.multiDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.multiDataGridView_CellMouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // ProfitSecurityId
            // 
            this.ProfitSecurityId.Frozen = true;
            this.ProfitSecurityId.HeaderText = "股票代码";
            this.ProfitSecurityId.MinimumWidth = 100;
            this.ProfitSecurityId.Name = "ProfitSecurityId";
            this.ProfitSecurityId.ReadOnly = true;
            // 
            // ProfitSecurityExchange
            // 
            this.ProfitSecurityExchange.Frozen = true;
            this.ProfitSecurityExchange.HeaderText = "交易所";
            this.ProfitSecurityExchange.Name = "ProfitSecurityExchange";
            this.ProfitSecurityExchange.ReadOnly = true;
            this.ProfitSecurityExchange.Visible = false;
            // 
            // ProfitSecurityName
            // 
            this.ProfitSecurityName.Frozen = true;
            this.ProfitSecurityName.HeaderText = "股票名称";
            this.ProfitSecurityName.MinimumWidth = 100;
            this.ProfitSecurityName.Name = "ProfitSecurityName";
            this.ProfitSecurityName.ReadOnly = true;
            // 
            // ProfitIndustry
            // 
            this.ProfitIndustry.Frozen = true;
            this.ProfitIndustry.HeaderText = "所属行业";
            this.ProfitIndustry.MinimumWidth = 220;
            this.ProfitIndustry.Name = "ProfitIndustry";
            this.ProfitIndustry.ReadOnly = true;
            this.ProfitIndustry.Width = 220;
            // 
            // ProfitEPS08
            // 
            this.ProfitEPS08.HeaderText = "EPS09";
            this.ProfitEPS08.MinimumWidth = 120;
            this.ProfitEPS08.Name = "ProfitEPS09";
            this.ProfitEPS08.ReadOnly = true;
            this.ProfitEPS08.Width = 120;
            // 
            // ProfitEPS09
            // 
            this.ProfitEPS09.HeaderText = "EPS10";
            this.ProfitEPS09.MinimumWidth = 120;
            this.ProfitEPS09.Name = "ProfitEPS10";
            this.ProfitEPS09.ReadOnly = true;
            this.ProfitEPS09.Width = 120;
            // 
            // ProfitEPS10
            // 
            this.ProfitEPS10.HeaderText = "EPS11";
            this.ProfitEPS10.MinimumWidth = 120;
            this.ProfitEPS10.Name = "ProfitEPS11";
            this.ProfitEPS10.ReadOnly = true;
            this.ProfitEPS10.Width = 120;
            // 
            // ProfitM08
            // 
            this.ProfitM08.HeaderText = "M09";
            this.ProfitM08.MinimumWidth = 120;
            this.ProfitM08.Name = "ProfitM09";
            this.ProfitM08.ReadOnly = true;
            this.ProfitM08.Width = 120;
            // 
            // ProfitM09
            // 
            this.ProfitM09.HeaderText = "M10";
            this.ProfitM09.MinimumWidth = 120;
            this.ProfitM09.Name = "ProfitM10";
            this.ProfitM09.ReadOnly = true;
            this.ProfitM09.Width = 120;
            // 
            // ProfitM10
            // 
            this.ProfitM10.HeaderText = "M11";
            this.ProfitM10.MinimumWidth = 120;
            this.ProfitM10.Name = "ProfitM11";
            this.ProfitM10.ReadOnly = true;
            this.ProfitM10.Width = 120;
            // 
            // ProfitMR08
            // 
            this.ProfitMR08.HeaderText = "MR09";
            this.ProfitMR08.MinimumWidth = 120;
            this.ProfitMR08.Name = "ProfitMR09";
            this.ProfitMR08.ReadOnly = true;
            this.ProfitMR08.Width = 120;
            // 
            // ProfitMR09
            // 
            this.ProfitMR09.HeaderText = "MR10";
            this.ProfitMR09.MinimumWidth = 120;
            this.ProfitMR09.Name = "ProfitMR10";
            this.ProfitMR09.ReadOnly = true;
            this.ProfitMR09.Width = 120;
            // 
            // ProfitMR10
            // 
            this.ProfitMR10.HeaderText = "MR11";
            this.ProfitMR10.MinimumWidth = 120;
            this.ProfitMR10.Name = "ProfitMR11";
            this.ProfitMR10.ReadOnly = true;
            this.ProfitMR10.Width = 120;
            // 
            // ProfitTotal
            // 
            this.ProfitTotal.HeaderText = "机构关注度";
            this.ProfitTotal.MinimumWidth = 100;
            this.ProfitTotal.Name = "ProfitTotal";
            this.ProfitTotal.ReadOnly = true;
            // 
            // ProfitSTATDATE
            // 
            this.ProfitSTATDATE.HeaderText = "日期";
            this.ProfitSTATDATE.MinimumWidth = 150;
            this.ProfitSTATDATE.Name = "ProfitSTATDATE";
            this.ProfitSTATDATE.ReadOnly = true;
            this.ProfitSTATDATE.Width = 150;
            // 
            // ProfitForecastCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProfitForecastCombine";
            this.Size = new System.Drawing.Size(700, 425);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private MultiDataGridView multiDataGridView;
        private JNavCategory jCategory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitSecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitSecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitSecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitIndustry;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitEPS08;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitEPS09;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitEPS10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitM08;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitM09;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitM10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitMR08;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitMR09;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitMR10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitSTATDATE;
    }
}
