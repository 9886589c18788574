namespace BRITEZA.XTrend.Modules
{
	partial class InstituteStockPool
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
            if (disposing && (components != null)) {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StockPoolView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CSNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEC_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEC_SNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CF_INDU_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LATEST_PRICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXPECT_PRICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Expect_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.stockPoolBar1 = new BRITEZA.XTrend.Modules.StockPoolBar();
            ((System.ComponentModel.ISupportInitialize)(this.StockPoolView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StockPoolView
            // 
            this.StockPoolView.AllowUserToAddRows = false;
            this.StockPoolView.AllowUserToDeleteRows = false;
            this.StockPoolView.AllowUserToResizeColumns = false;
            this.StockPoolView.AllowUserToResizeRows = false;
            this.StockPoolView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.StockPoolView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StockPoolView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.StockPoolView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.StockPoolView.ColumnHeadersHeight = 46;
            this.StockPoolView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.StockPoolView.ContextMenuStrip = this.contextMenuStrip;
            this.StockPoolView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StockPoolView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.StockPoolView.Location = new System.Drawing.Point(0, 35);
            this.StockPoolView.Margin = new System.Windows.Forms.Padding(0);
            this.StockPoolView.Name = "StockPoolView";
            this.StockPoolView.ReadOnly = true;
            this.StockPoolView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.StockPoolView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StockPoolView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.StockPoolView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.StockPoolView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.StockPoolView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.StockPoolView.RowTemplate.Height = 23;
            this.StockPoolView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StockPoolView.Size = new System.Drawing.Size(915, 540);
            this.StockPoolView.TabIndex = 8;
            this.StockPoolView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.StockPoolView_RowEnter);
            this.StockPoolView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StockPoolView_CellDoubleClick);
            this.StockPoolView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.StockPoolView_CellMouseDown);
            this.StockPoolView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.StockPoolView_DataBindingComplete);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // CSNAME
            // 
            this.CSNAME.DataPropertyName = "CSNAME";
            this.CSNAME.HeaderText = "研究机构";
            this.CSNAME.Name = "CSNAME";
            this.CSNAME.ReadOnly = true;
            // 
            // SEC_CODE
            // 
            this.SEC_CODE.DataPropertyName = "SEC_CODE";
            this.SEC_CODE.HeaderText = "股票代码";
            this.SEC_CODE.Name = "SEC_CODE";
            this.SEC_CODE.ReadOnly = true;
            // 
            // SEC_SNAME
            // 
            this.SEC_SNAME.DataPropertyName = "SEC_SNAME";
            this.SEC_SNAME.HeaderText = "股票名称";
            this.SEC_SNAME.Name = "SEC_SNAME";
            this.SEC_SNAME.ReadOnly = true;
            // 
            // CF_INDU_NAME
            // 
            this.CF_INDU_NAME.DataPropertyName = "CF_INDU_NAME";
            this.CF_INDU_NAME.HeaderText = "所属行业";
            this.CF_INDU_NAME.Name = "CF_INDU_NAME";
            this.CF_INDU_NAME.ReadOnly = true;
            // 
            // LATEST_PRICE
            // 
            this.LATEST_PRICE.DataPropertyName = "LATEST_PRICE";
            this.LATEST_PRICE.HeaderText = "当前价";
            this.LATEST_PRICE.Name = "LATEST_PRICE";
            this.LATEST_PRICE.ReadOnly = true;
            // 
            // EXPECT_PRICE
            // 
            this.EXPECT_PRICE.DataPropertyName = "EXPECT_PRICE";
            this.EXPECT_PRICE.HeaderText = "目标价";
            this.EXPECT_PRICE.Name = "EXPECT_PRICE";
            this.EXPECT_PRICE.ReadOnly = true;
            // 
            // Expect_rate
            // 
            this.Expect_rate.HeaderText = "目标涨幅";
            this.Expect_rate.Name = "Expect_rate";
            this.Expect_rate.ReadOnly = true;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.StockPoolView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.stockPoolBar1, 0, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(915, 575);
            this.jTableLayoutPanel1.TabIndex = 10;
            // 
            // stockPoolBar1
            // 
            this.stockPoolBar1.BackColor = System.Drawing.SystemColors.Control;
            this.stockPoolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockPoolBar1.Location = new System.Drawing.Point(3, 3);
            this.stockPoolBar1.Name = "stockPoolBar1";
            this.stockPoolBar1.Size = new System.Drawing.Size(909, 29);
            this.stockPoolBar1.TabIndex = 9;
            // 
            // InstituteStockPool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "InstituteStockPool";
            this.Size = new System.Drawing.Size(915, 575);
            ((System.ComponentModel.ISupportInitialize)(this.StockPoolView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private BRITEZA.XTrend.Modules.MultiDataGridView StockPoolView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEC_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEC_SNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CF_INDU_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn LATEST_PRICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXPECT_PRICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Expect_rate;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private BRITEZA.XTrend.Modules.StockPoolBar stockPoolBar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
	}
}
