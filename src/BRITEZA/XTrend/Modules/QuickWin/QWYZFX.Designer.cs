namespace BRITEZA.XTrend.Modules.QuickWin
{
    partial class QWYZFX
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.jDataGridView2 = new JDataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tjrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.jDataGridView1 = new JDataGridView();
            this.stockcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ljzj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_zjlr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tjjg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tjr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isstar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 26);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label4.Location = new System.Drawing.Point(8, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(780, 18);
            this.label4.TabIndex = 1;
            this.label4.Text = "机构近期荐股";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(794, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 328);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(894, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(379, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "没有查到符合条件的记录";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.jDataGridView2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 331);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(894, 286);
            this.panel2.TabIndex = 5;
            this.panel2.Visible = false;
            // 
            // jDataGridView2
            // 
            this.jDataGridView2.AllowUserToAddRows = false;
            this.jDataGridView2.AllowUserToDeleteRows = false;
            this.jDataGridView2.AllowUserToResizeRows = false;
            this.jDataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column11,
            this.tjrq,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17});
            this.jDataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView2.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.jDataGridView2.Location = new System.Drawing.Point(0, 29);
            this.jDataGridView2.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView2.Name = "jDataGridView2";
            this.jDataGridView2.ReadOnly = true;
            this.jDataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView2.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.jDataGridView2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView2.RowTemplate.Height = 23;
            this.jDataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView2.Size = new System.Drawing.Size(894, 257);
            this.jDataGridView2.TabIndex = 2;
            this.jDataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView2_CellDoubleClick);
            this.jDataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jDataGridView2_CellFormatting);
            // 
            // Column10
            // 
            this.Column10.HeaderText = "代码";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "股票名称";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 120;
            // 
            // tjrq
            // 
            this.tjrq.HeaderText = "推荐日期";
            this.tjrq.Name = "tjrq";
            this.tjrq.ReadOnly = true;
            this.tjrq.Visible = false;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "资金净流入(百万)";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 80;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "资金面评级";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 80;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "内外盘资金比例(%)";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 80;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "动力能量";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "主力占盘比变化(%)";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "主力占盘比增速(%)";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(894, 29);
            this.panel3.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(894, 29);
            this.label3.TabIndex = 0;
            this.label3.Text = "该机构历史荐股";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jDataGridView1
            // 
            this.jDataGridView1.AllowUserToAddRows = false;
            this.jDataGridView1.AllowUserToDeleteRows = false;
            this.jDataGridView1.AllowUserToResizeRows = false;
            this.jDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stockcode,
            this.Column2,
            this.Column3,
            this.Column4,
            this.col_ljzj,
            this.col_zjlr,
            this.Column7,
            this.col_tjjg,
            this.col_tjr,
            this.isstar});
            this.jDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView1.GridColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.jDataGridView1.Location = new System.Drawing.Point(0, 26);
            this.jDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView1.Name = "jDataGridView1";
            this.jDataGridView1.ReadOnly = true;
            this.jDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(187, 217, 245);
            this.jDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView1.RowTemplate.Height = 23;
            this.jDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView1.Size = new System.Drawing.Size(894, 302);
            this.jDataGridView1.TabIndex = 1;
            this.jDataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView1_CellDoubleClick);
            this.jDataGridView1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView1_CellMouseMove);
            this.jDataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jDataGridView1_CellFormatting);
            this.jDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView1_CellClick);
            this.jDataGridView1.Resize += new System.EventHandler(this.jDataGridView1_Resize);
            // 
            // stockcode
            // 
            this.stockcode.FillWeight = 101.0787F;
            this.stockcode.HeaderText = "代码";
            this.stockcode.Name = "stockcode";
            this.stockcode.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 101.0787F;
            this.Column2.HeaderText = "股票名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 101.0787F;
            this.Column3.HeaderText = "最新价";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 101.0787F;
            this.Column4.HeaderText = "累计涨跌幅";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // col_ljzj
            // 
            this.col_ljzj.FillWeight = 101.0787F;
            this.col_ljzj.HeaderText = "累计资金净流入比(%)";
            this.col_ljzj.Name = "col_ljzj";
            this.col_ljzj.ReadOnly = true;
            // 
            // col_zjlr
            // 
            this.col_zjlr.FillWeight = 101.0787F;
            this.col_zjlr.HeaderText = "资金面评级";
            this.col_zjlr.Name = "col_zjlr";
            this.col_zjlr.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 101.0787F;
            this.Column7.HeaderText = "推荐日期";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // col_tjjg
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            this.col_tjjg.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_tjjg.FillWeight = 91.37056F;
            this.col_tjjg.HeaderText = "推荐机构";
            this.col_tjjg.Name = "col_tjjg";
            this.col_tjjg.ReadOnly = true;
            this.col_tjjg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col_tjr
            // 
            this.col_tjr.FillWeight = 101.0787F;
            this.col_tjr.HeaderText = "推荐人";
            this.col_tjr.Name = "col_tjr";
            this.col_tjr.ReadOnly = true;
            // 
            // isstar
            // 
            this.isstar.HeaderText = "Column1";
            this.isstar.Name = "isstar";
            this.isstar.ReadOnly = true;
            this.isstar.Visible = false;
            // 
            // QWYZFX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jDataGridView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "QWYZFX";
            this.Size = new System.Drawing.Size(894, 617);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView2)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private JDataGridView jDataGridView1;
        private JDataGridView jDataGridView2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn stockcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ljzj;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_zjlr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tjjg;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tjr;
        private System.Windows.Forms.DataGridViewTextBoxColumn isstar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn tjrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
    }
}
