namespace BRITEZA.XTrend.Modules
{
    partial class IndustryRankView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIndustryRank = new System.Windows.Forms.DataGridView();
            this.IndustryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndustryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndustryHandRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvIndustryShareRank = new System.Windows.Forms.DataGridView();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndustryRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndustryShareRank)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIndustryRank
            // 
            this.dgvIndustryRank.AllowUserToAddRows = false;
            this.dgvIndustryRank.AllowUserToDeleteRows = false;
            this.dgvIndustryRank.AllowUserToResizeColumns = false;
            this.dgvIndustryRank.AllowUserToResizeRows = false;
            this.dgvIndustryRank.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIndustryRank.BackgroundColor = System.Drawing.Color.Black;
            this.dgvIndustryRank.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvIndustryRank.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvIndustryRank.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIndustryRank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndustryCode,
            this.IndustryName,
            this.IndustryHandRate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(20)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIndustryRank.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIndustryRank.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvIndustryRank.EnableHeadersVisualStyles = false;
            this.dgvIndustryRank.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvIndustryRank.Location = new System.Drawing.Point(0, 0);
            this.dgvIndustryRank.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dgvIndustryRank.MultiSelect = false;
            this.dgvIndustryRank.Name = "dgvIndustryRank";
            this.dgvIndustryRank.ReadOnly = true;
            this.dgvIndustryRank.RowHeadersVisible = false;
            this.dgvIndustryRank.RowTemplate.Height = 23;
            this.dgvIndustryRank.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIndustryRank.Size = new System.Drawing.Size(300, 150);
            this.dgvIndustryRank.TabIndex = 1;
            this.dgvIndustryRank.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIndustryRank_RowEnter);
            this.dgvIndustryRank.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvIndustryRank_CellFormatting);
            this.dgvIndustryRank.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIndustryRank_CellClick);
            this.dgvIndustryRank.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIndustryRank_CellContentClick);
            // 
            // IndustryCode
            // 
            this.IndustryCode.HeaderText = "行业代码";
            this.IndustryCode.Name = "IndustryCode";
            this.IndustryCode.ReadOnly = true;
            this.IndustryCode.Visible = false;
            // 
            // IndustryName
            // 
            this.IndustryName.FillWeight = 60F;
            this.IndustryName.HeaderText = "行业名称";
            this.IndustryName.MinimumWidth = 180;
            this.IndustryName.Name = "IndustryName";
            this.IndustryName.ReadOnly = true;
            // 
            // IndustryHandRate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IndustryHandRate.DefaultCellStyle = dataGridViewCellStyle3;
            this.IndustryHandRate.FillWeight = 40F;
            this.IndustryHandRate.HeaderText = "换手率（%）";
            this.IndustryHandRate.MinimumWidth = 100;
            this.IndustryHandRate.Name = "IndustryHandRate";
            this.IndustryHandRate.ReadOnly = true;
            // 
            // dgvIndustryShareRank
            // 
            this.dgvIndustryShareRank.AllowUserToAddRows = false;
            this.dgvIndustryShareRank.AllowUserToDeleteRows = false;
            this.dgvIndustryShareRank.AllowUserToResizeColumns = false;
            this.dgvIndustryShareRank.AllowUserToResizeRows = false;
            this.dgvIndustryShareRank.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIndustryShareRank.BackgroundColor = System.Drawing.Color.Black;
            this.dgvIndustryShareRank.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvIndustryShareRank.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvIndustryShareRank.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvIndustryShareRank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIndustryShareRank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SecurityId,
            this.SecurityExchange,
            this.SecurityName,
            this.Price,
            this.UpRange,
            this.ColorIndex});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(20)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIndustryShareRank.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvIndustryShareRank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIndustryShareRank.EnableHeadersVisualStyles = false;
            this.dgvIndustryShareRank.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvIndustryShareRank.Location = new System.Drawing.Point(300, 0);
            this.dgvIndustryShareRank.MultiSelect = false;
            this.dgvIndustryShareRank.Name = "dgvIndustryShareRank";
            this.dgvIndustryShareRank.ReadOnly = true;
            this.dgvIndustryShareRank.RowHeadersVisible = false;
            this.dgvIndustryShareRank.RowTemplate.Height = 23;
            this.dgvIndustryShareRank.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvIndustryShareRank.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIndustryShareRank.Size = new System.Drawing.Size(330, 150);
            this.dgvIndustryShareRank.TabIndex = 3;
            this.dgvIndustryShareRank.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIndustryShareRank_CellClick);
            this.dgvIndustryShareRank.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvIndustryShareRank_CellFormatting);
            // 
            // SecurityId
            // 
            this.SecurityId.HeaderText = "股票代码";
            this.SecurityId.Name = "SecurityId";
            this.SecurityId.ReadOnly = true;
            this.SecurityId.Visible = false;
            // 
            // SecurityExchange
            // 
            this.SecurityExchange.HeaderText = "交易所";
            this.SecurityExchange.Name = "SecurityExchange";
            this.SecurityExchange.ReadOnly = true;
            this.SecurityExchange.Visible = false;
            // 
            // SecurityName
            // 
            this.SecurityName.HeaderText = "股票名称";
            this.SecurityName.Name = "SecurityName";
            this.SecurityName.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.HeaderText = "当前价格";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // UpRange
            // 
            this.UpRange.HeaderText = "涨跌幅（%）";
            this.UpRange.Name = "UpRange";
            this.UpRange.ReadOnly = true;
            // 
            // ColorIndex
            // 
            this.ColorIndex.HeaderText = "价格颜色标志";
            this.ColorIndex.Name = "ColorIndex";
            this.ColorIndex.ReadOnly = true;
            this.ColorIndex.Visible = false;
            // 
            // IndustryRankView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvIndustryShareRank);
            this.Controls.Add(this.dgvIndustryRank);
            this.Name = "IndustryRankView";
            this.Size = new System.Drawing.Size(630, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndustryRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndustryShareRank)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvIndustryRank;
        private System.Windows.Forms.DataGridView dgvIndustryShareRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColorIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndustryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndustryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndustryHandRate;
    }
}
