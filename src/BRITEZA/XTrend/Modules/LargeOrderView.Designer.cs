namespace BRITEZA.XTrend.Modules
{
    partial class LargeOrderView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvLargeOrder;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLargeOrder = new System.Windows.Forms.DataGridView();
            this.TradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Industry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLargeOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLargeOrder
            // 
            this.dgvLargeOrder.AllowUserToAddRows = false;
            this.dgvLargeOrder.AllowUserToDeleteRows = false;
            this.dgvLargeOrder.AllowUserToResizeColumns = false;
            this.dgvLargeOrder.AllowUserToResizeRows = false;
            this.dgvLargeOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLargeOrder.BackgroundColor = System.Drawing.Color.Black;
            this.dgvLargeOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvLargeOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvLargeOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLargeOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLargeOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TradeTime,
            this.TimeIndex,
            this.SecurityId,
            this.SecurityExchange,
            this.SecurityName,
            this.Price,
            this.Hand,
            this.TotalValue,
            this.Industry,
            this.PriceColor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(20)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLargeOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLargeOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLargeOrder.EnableHeadersVisualStyles = false;
            this.dgvLargeOrder.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.dgvLargeOrder.Location = new System.Drawing.Point(0, 0);
            this.dgvLargeOrder.Margin = new System.Windows.Forms.Padding(0);
            this.dgvLargeOrder.MultiSelect = false;
            this.dgvLargeOrder.Name = "dgvLargeOrder";
            this.dgvLargeOrder.ReadOnly = true;
            this.dgvLargeOrder.RowHeadersVisible = false;
            this.dgvLargeOrder.RowTemplate.Height = 23;
            this.dgvLargeOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvLargeOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLargeOrder.Size = new System.Drawing.Size(630, 150);
            this.dgvLargeOrder.TabIndex = 2;
            this.dgvLargeOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLargeOrder_CellClick);
            this.dgvLargeOrder.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLargeOrder_CellFormatting);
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
            this.Hand.HeaderText = "成交量（手数）";
            this.Hand.Name = "Hand";
            this.Hand.ReadOnly = true;
            // 
            // TotalValue
            // 
            this.TotalValue.HeaderText = "成交金额（万元）";
            this.TotalValue.MinimumWidth = 110;
            this.TotalValue.Name = "TotalValue";
            this.TotalValue.ReadOnly = true;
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
            // LargeOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvLargeOrder);
            this.Name = "LargeOrderView";
            this.Size = new System.Drawing.Size(630, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLargeOrder)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn TradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hand;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Industry;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColor;
    }
}
