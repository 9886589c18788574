namespace BRITEZA.XTrend.Modules
{
    partial class MarketActiveShareView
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
            this.dgvMarketActiveShare = new System.Windows.Forms.DataGridView();
            this.TradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarketActiveShare)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMarketActiveShare
            // 
            this.dgvMarketActiveShare.AllowUserToAddRows = false;
            this.dgvMarketActiveShare.AllowUserToDeleteRows = false;
            this.dgvMarketActiveShare.AllowUserToResizeColumns = false;
            this.dgvMarketActiveShare.AllowUserToResizeRows = false;
            this.dgvMarketActiveShare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMarketActiveShare.BackgroundColor = System.Drawing.Color.Black;
            this.dgvMarketActiveShare.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvMarketActiveShare.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvMarketActiveShare.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMarketActiveShare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMarketActiveShare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TradeTime,
            this.TimeIndex,
            this.SecurityId,
            this.SecurityExchange,
            this.SecurityName,
            this.Price,
            this.Hand,
            this.Industry,
            this.PriceColor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(20)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMarketActiveShare.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMarketActiveShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMarketActiveShare.EnableHeadersVisualStyles = false;
            this.dgvMarketActiveShare.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvMarketActiveShare.Location = new System.Drawing.Point(0, 0);
            this.dgvMarketActiveShare.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMarketActiveShare.MultiSelect = false;
            this.dgvMarketActiveShare.Name = "dgvMarketActiveShare";
            this.dgvMarketActiveShare.ReadOnly = true;
            this.dgvMarketActiveShare.RowHeadersVisible = false;
            this.dgvMarketActiveShare.RowTemplate.Height = 23;
            this.dgvMarketActiveShare.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMarketActiveShare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMarketActiveShare.Size = new System.Drawing.Size(630, 150);
            this.dgvMarketActiveShare.TabIndex = 4;
            this.dgvMarketActiveShare.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMarketActiveShare_CellClick);
            this.dgvMarketActiveShare.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMarketActiveShare_CellFormatting);
            // 
            // TradeTime
            // 
            this.TradeTime.HeaderText = "时间";
            this.TradeTime.Name = "TradeTime";
            this.TradeTime.ReadOnly = true;
            // 
            // TimeIndex
            // 
            this.TimeIndex.HeaderText = "位置";
            this.TimeIndex.Name = "TimeIndex";
            this.TimeIndex.ReadOnly = true;
            this.TimeIndex.Visible = false;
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
            this.Price.HeaderText = "成交价";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // Hand
            // 
            this.Hand.HeaderText = "成交手数";
            this.Hand.Name = "Hand";
            this.Hand.ReadOnly = true;
            // 
            // Industry
            // 
            this.Industry.HeaderText = "所属行业";
            this.Industry.Name = "Industry";
            this.Industry.ReadOnly = true;
            // 
            // PriceColor
            // 
            this.PriceColor.HeaderText = "颜色标志";
            this.PriceColor.Name = "PriceColor";
            this.PriceColor.ReadOnly = true;
            this.PriceColor.Visible = false;
            // 
            // MarketActiveShareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMarketActiveShare);
            this.Name = "MarketActiveShareView";
            this.Size = new System.Drawing.Size(630, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarketActiveShare)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvMarketActiveShare;
        private System.Windows.Forms.DataGridViewTextBoxColumn TradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Industry;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColor;
    }
}
