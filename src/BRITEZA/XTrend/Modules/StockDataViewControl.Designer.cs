namespace BRITEZA.XTrend.Modules
{
    partial class StockDataViewControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.LNoData = new System.Windows.Forms.Label();
            this.newShareDataGridView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jPanel2 = new System.Windows.Forms.Panel();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.txtCompanyIntroduce = new System.Windows.Forms.TextBox();
            this.jPanel6 = new System.Windows.Forms.Panel();
            this.jLabel6 = new System.Windows.Forms.Label();
            this.txtSection = new System.Windows.Forms.TextBox();
            this.jPanel4 = new System.Windows.Forms.Panel();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.finacialDataGridView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            this.jPanel5 = new System.Windows.Forms.Panel();
            this.jLabel5 = new System.Windows.Forms.Label();
            this.txtRunAnalysy = new System.Windows.Forms.TextBox();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            this.jSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newShareDataGridView)).BeginInit();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel2.SuspendLayout();
            this.jPanel6.SuspendLayout();
            this.jPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finacialDataGridView)).BeginInit();
            this.jPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.Controls.Add(this.LNoData);
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer1.Panel1.Controls.Add(this.newShareDataGridView);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(702, 150);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            // 
            // jSplitContainer1.Panel2
            // 
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer1.Panel2.Controls.Add(this.jTableLayoutPanel1);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 156);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(702, 405);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(702, 561);
            this.jSplitContainer1.SplitterDistance = 150;
            this.jSplitContainer1.TabIndex = 0;
            this.jSplitContainer1.Text = "jSplitContainer1";
            this.jSplitContainer1.SizeChanged += new System.EventHandler(this.jSplitContainer1_SizeChanged);
            // 
            // LNoData
            // 
            this.LNoData.AutoSize = true;
            this.LNoData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.LNoData.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LNoData.Location = new System.Drawing.Point(240, 10);
            this.LNoData.Margin = new System.Windows.Forms.Padding(0);
            this.LNoData.MinimumSize = new System.Drawing.Size(200, 100);
            this.LNoData.Name = "LNoData";
            this.LNoData.Size = new System.Drawing.Size(200, 100);
            this.LNoData.TabIndex = 1;
            this.LNoData.Text = "近一个月无新股资料速览";
            this.LNoData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LNoData.Visible = false;
            // 
            // newShareDataGridView
            // 
            this.newShareDataGridView.AllowUserToAddRows = false;
            this.newShareDataGridView.AllowUserToDeleteRows = false;
            this.newShareDataGridView.AllowUserToResizeColumns = false;
            this.newShareDataGridView.AllowUserToResizeRows = false;
            this.newShareDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.newShareDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.newShareDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.newShareDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.newShareDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.newShareDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.newShareDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newShareDataGridView.Location = new System.Drawing.Point(0, 0);
            this.newShareDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.newShareDataGridView.MultiSelect = false;
            this.newShareDataGridView.Name = "newShareDataGridView";
            this.newShareDataGridView.ReadOnly = true;
            this.newShareDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.newShareDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.newShareDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.newShareDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.newShareDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.newShareDataGridView.RowTemplate.Height = 23;
            this.newShareDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.newShareDataGridView.Size = new System.Drawing.Size(702, 150);
            this.newShareDataGridView.TabIndex = 1;
            this.newShareDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.newShareDataGridView_RowEnter);
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.jTableLayoutPanel1.ColumnCount = 2;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanel1.Controls.Add(this.jLabel1, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel2, 0, 2);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel6, 1, 2);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel4, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.jPanel5, 0, 3);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 4;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(702, 405);
            this.jTableLayoutPanel1.TabIndex = 1;
            // 
            // jLabel1
            // 
            this.jLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel1.SetColumnSpan(this.jLabel1, 2);
            this.jLabel1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel1.Location = new System.Drawing.Point(1, 1);
            this.jLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(700, 30);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "新股资料速览";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jPanel2
            // 
            this.jPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jPanel2.Controls.Add(this.jLabel3);
            this.jPanel2.Controls.Add(this.txtCompanyIntroduce);
            this.jPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel2.Location = new System.Drawing.Point(1, 156);
            this.jPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new System.Drawing.Size(349, 123);
            this.jPanel2.TabIndex = 2;
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel3.Location = new System.Drawing.Point(4, 9);
            this.jLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(53, 12);
            this.jLabel3.TabIndex = 1;
            this.jLabel3.Text = "公司介绍";
            // 
            // txtCompanyIntroduce
            // 
            this.txtCompanyIntroduce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompanyIntroduce.BackColor = System.Drawing.SystemColors.Window;
            this.txtCompanyIntroduce.Location = new System.Drawing.Point(0, 28);
            this.txtCompanyIntroduce.Margin = new System.Windows.Forms.Padding(0);
            this.txtCompanyIntroduce.Multiline = true;
            this.txtCompanyIntroduce.Name = "txtCompanyIntroduce";
            this.txtCompanyIntroduce.ReadOnly = true;
            this.txtCompanyIntroduce.Size = new System.Drawing.Size(350, 95);
            this.txtCompanyIntroduce.TabIndex = 0;
            // 
            // jPanel6
            // 
            this.jPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jPanel6.Controls.Add(this.jLabel6);
            this.jPanel6.Controls.Add(this.txtSection);
            this.jPanel6.Location = new System.Drawing.Point(351, 156);
            this.jPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel6.Name = "jPanel6";
            this.jPanel6.Size = new System.Drawing.Size(350, 123);
            this.jPanel6.TabIndex = 6;
            // 
            // jLabel6
            // 
            this.jLabel6.AutoSize = true;
            this.jLabel6.BackColor = System.Drawing.Color.Transparent;
            this.jLabel6.Location = new System.Drawing.Point(4, 8);
            this.jLabel6.Name = "jLabel6";
            this.jLabel6.Size = new System.Drawing.Size(65, 12);
            this.jLabel6.TabIndex = 1;
            this.jLabel6.Text = "所属板块  ";
            this.jLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSection
            // 
            this.txtSection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSection.BackColor = System.Drawing.SystemColors.Window;
            this.txtSection.Location = new System.Drawing.Point(0, 28);
            this.txtSection.Margin = new System.Windows.Forms.Padding(0);
            this.txtSection.Multiline = true;
            this.txtSection.Name = "txtSection";
            this.txtSection.ReadOnly = true;
            this.txtSection.Size = new System.Drawing.Size(350, 95);
            this.txtSection.TabIndex = 0;
            // 
            // jPanel4
            // 
            this.jPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jTableLayoutPanel1.SetColumnSpan(this.jPanel4, 2);
            this.jPanel4.Controls.Add(this.jLabel2);
            this.jPanel4.Controls.Add(this.finacialDataGridView);
            this.jPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel4.Location = new System.Drawing.Point(1, 32);
            this.jPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel4.Name = "jPanel4";
            this.jPanel4.Size = new System.Drawing.Size(700, 123);
            this.jPanel4.TabIndex = 4;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jLabel2.Location = new System.Drawing.Point(4, 8);
            this.jLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(89, 12);
            this.jLabel2.TabIndex = 1;
            this.jLabel2.Text = "近三年财务数据";
            // 
            // finacialDataGridView
            // 
            this.finacialDataGridView.AllowUserToAddRows = false;
            this.finacialDataGridView.AllowUserToDeleteRows = false;
            this.finacialDataGridView.AllowUserToResizeColumns = false;
            this.finacialDataGridView.AllowUserToResizeRows = false;
            this.finacialDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finacialDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.finacialDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.finacialDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.finacialDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.finacialDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.finacialDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.finacialDataGridView.Location = new System.Drawing.Point(-1, 29);
            this.finacialDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.finacialDataGridView.Name = "finacialDataGridView";
            this.finacialDataGridView.ReadOnly = true;
            this.finacialDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.finacialDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.finacialDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.finacialDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.finacialDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.finacialDataGridView.RowTemplate.Height = 23;
            this.finacialDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.finacialDataGridView.Size = new System.Drawing.Size(702, 94);
            this.finacialDataGridView.TabIndex = 0;
            // 
            // jPanel5
            // 
            this.jPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.jTableLayoutPanel1.SetColumnSpan(this.jPanel5, 2);
            this.jPanel5.Controls.Add(this.jLabel5);
            this.jPanel5.Controls.Add(this.txtRunAnalysy);
            this.jPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel5.Location = new System.Drawing.Point(1, 280);
            this.jPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel5.Name = "jPanel5";
            this.jPanel5.Size = new System.Drawing.Size(700, 124);
            this.jPanel5.TabIndex = 5;
            // 
            // jLabel5
            // 
            this.jLabel5.AutoSize = true;
            this.jLabel5.BackColor = System.Drawing.Color.Transparent;
            this.jLabel5.Location = new System.Drawing.Point(4, 8);
            this.jLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.jLabel5.Name = "jLabel5";
            this.jLabel5.Size = new System.Drawing.Size(89, 12);
            this.jLabel5.TabIndex = 1;
            this.jLabel5.Text = "董事会营业分析";
            // 
            // txtRunAnalysy
            // 
            this.txtRunAnalysy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRunAnalysy.BackColor = System.Drawing.SystemColors.Window;
            this.txtRunAnalysy.Location = new System.Drawing.Point(0, 27);
            this.txtRunAnalysy.Margin = new System.Windows.Forms.Padding(0);
            this.txtRunAnalysy.Multiline = true;
            this.txtRunAnalysy.Name = "txtRunAnalysy";
            this.txtRunAnalysy.ReadOnly = true;
            this.txtRunAnalysy.Size = new System.Drawing.Size(701, 97);
            this.txtRunAnalysy.TabIndex = 0;
            // 
            // StockDataViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jSplitContainer1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StockDataViewControl";
            this.Size = new System.Drawing.Size(702, 561);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            this.jSplitContainer1.ResumeLayout(false);
            this.jSplitContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newShareDataGridView)).EndInit();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jTableLayoutPanel1.PerformLayout();
            this.jPanel2.ResumeLayout(false);
            this.jPanel2.PerformLayout();
            this.jPanel6.ResumeLayout(false);
            this.jPanel6.PerformLayout();
            this.jPanel4.ResumeLayout(false);
            this.jPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finacialDataGridView)).EndInit();
            this.jPanel5.ResumeLayout(false);
            this.jPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer1;
        private MultiDataGridView newShareDataGridView;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Panel jPanel2;
        private System.Windows.Forms.TextBox txtCompanyIntroduce;
        private System.Windows.Forms.Panel jPanel4;
        private System.Windows.Forms.Label jLabel2;
        private MultiDataGridView finacialDataGridView;
        private System.Windows.Forms.Panel jPanel5;
        private System.Windows.Forms.TextBox txtRunAnalysy;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.Label jLabel5;
        private System.Windows.Forms.Panel jPanel6;
        private System.Windows.Forms.Label jLabel6;
        private System.Windows.Forms.TextBox txtSection;
        private System.Windows.Forms.Label LNoData;

    }
}
