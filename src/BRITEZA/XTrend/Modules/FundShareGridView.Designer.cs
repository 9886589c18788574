namespace BRITEZA.XTrend.Modules
{
    partial class FundShareGridView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.jCategory = new JNavCategory();
            this.jDataGridView = new JDataGridView();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = 0;
            this.jCategory.Location = new System.Drawing.Point(3, 313);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 7;
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(700, 310);
            this.jDataGridView.TabIndex = 0;
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jDataGridView, 0, 0);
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
            // FundShareGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FundShareGridView";
            this.Size = new System.Drawing.Size(700, 330);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JNavCategory jCategory;
        private JDataGridView jDataGridView;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
    }
}
