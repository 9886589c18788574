namespace BRITEZA.XTrend.GDI
{
    partial class ExchangeNews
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTabs1 = new System.Windows.Forms.TabControl();
            this.tpHGSJ = new System.Windows.Forms.TabPage();
            this.gvHGSJ = new System.Windows.Forms.DataGridView();
            this.tpJYSXX = new System.Windows.Forms.TabPage();
            this.gvJYSXX = new System.Windows.Forms.DataGridView();
            this.tpYZJYBW = new System.Windows.Forms.TabPage();
            this.gvYZJYBW = new System.Windows.Forms.DataGridView();
            this.jTabs1.SuspendLayout();
            this.tpHGSJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHGSJ)).BeginInit();
            this.tpJYSXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvJYSXX)).BeginInit();
            this.tpYZJYBW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvYZJYBW)).BeginInit();
            this.SuspendLayout();
            // 
            // jTabs1
            // 
            this.jTabs1.Controls.Add(this.tpHGSJ);
            this.jTabs1.Controls.Add(this.tpJYSXX);
            this.jTabs1.Controls.Add(this.tpYZJYBW);
            this.jTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTabs1.Location = new System.Drawing.Point(0, 0);
            this.jTabs1.Name = "jTabs1";
            this.jTabs1.SelectedIndex = 0;
            this.jTabs1.Size = new System.Drawing.Size(453, 150);
            this.jTabs1.TabIndex = 0;
            this.jTabs1.SelectedIndexChanged += new System.EventHandler(this.jTabs1_SelectedIndexChanged);
            // 
            // tpHGSJ
            // 
            this.tpHGSJ.Controls.Add(this.gvHGSJ);
            this.tpHGSJ.Location = new System.Drawing.Point(4, 21);
            this.tpHGSJ.Name = "tpHGSJ";
            this.tpHGSJ.Padding = new System.Windows.Forms.Padding(3);
            this.tpHGSJ.Size = new System.Drawing.Size(445, 125);
            this.tpHGSJ.TabIndex = 0;
            this.tpHGSJ.Text = "宏观数据";
            this.tpHGSJ.UseVisualStyleBackColor = true;
            // 
            // gvHGSJ
            // 
            this.gvHGSJ.AllowUserToAddRows = false;
            this.gvHGSJ.AllowUserToDeleteRows = false;
            this.gvHGSJ.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvHGSJ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvHGSJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHGSJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvHGSJ.Location = new System.Drawing.Point(3, 3);
            this.gvHGSJ.Name = "gvHGSJ";
            this.gvHGSJ.ReadOnly = true;
            this.gvHGSJ.RowHeadersVisible = false;
            this.gvHGSJ.RowTemplate.Height = 23;
            this.gvHGSJ.Size = new System.Drawing.Size(439, 119);
            this.gvHGSJ.TabIndex = 2;
            // 
            // tpJYSXX
            // 
            this.tpJYSXX.Controls.Add(this.gvJYSXX);
            this.tpJYSXX.Location = new System.Drawing.Point(4, 21);
            this.tpJYSXX.Name = "tpJYSXX";
            this.tpJYSXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpJYSXX.Size = new System.Drawing.Size(445, 125);
            this.tpJYSXX.TabIndex = 1;
            this.tpJYSXX.Text = "交易所信息";
            this.tpJYSXX.UseVisualStyleBackColor = true;
            // 
            // gvJYSXX
            // 
            this.gvJYSXX.AllowUserToAddRows = false;
            this.gvJYSXX.AllowUserToDeleteRows = false;
            this.gvJYSXX.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvJYSXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvJYSXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvJYSXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvJYSXX.Location = new System.Drawing.Point(3, 3);
            this.gvJYSXX.Name = "gvJYSXX";
            this.gvJYSXX.ReadOnly = true;
            this.gvJYSXX.RowHeadersVisible = false;
            this.gvJYSXX.RowTemplate.Height = 23;
            this.gvJYSXX.Size = new System.Drawing.Size(439, 119);
            this.gvJYSXX.TabIndex = 2;
            // 
            // tpYZJYBW
            // 
            this.tpYZJYBW.Controls.Add(this.gvYZJYBW);
            this.tpYZJYBW.Location = new System.Drawing.Point(4, 21);
            this.tpYZJYBW.Name = "tpYZJYBW";
            this.tpYZJYBW.Padding = new System.Windows.Forms.Padding(3);
            this.tpYZJYBW.Size = new System.Drawing.Size(445, 125);
            this.tpYZJYBW.TabIndex = 2;
            this.tpYZJYBW.Text = "一周交易备忘";
            this.tpYZJYBW.UseVisualStyleBackColor = true;
            // 
            // gvYZJYBW
            // 
            this.gvYZJYBW.AllowUserToAddRows = false;
            this.gvYZJYBW.AllowUserToDeleteRows = false;
            this.gvYZJYBW.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvYZJYBW.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvYZJYBW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvYZJYBW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvYZJYBW.Location = new System.Drawing.Point(3, 3);
            this.gvYZJYBW.Name = "gvYZJYBW";
            this.gvYZJYBW.ReadOnly = true;
            this.gvYZJYBW.RowHeadersVisible = false;
            this.gvYZJYBW.RowTemplate.Height = 23;
            this.gvYZJYBW.Size = new System.Drawing.Size(439, 119);
            this.gvYZJYBW.TabIndex = 2;
            // 
            // ExchangeNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jTabs1);
            this.Name = "ExchangeNews";
            this.Size = new System.Drawing.Size(453, 150);
            this.jTabs1.ResumeLayout(false);
            this.tpHGSJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHGSJ)).EndInit();
            this.tpJYSXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvJYSXX)).EndInit();
            this.tpYZJYBW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvYZJYBW)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl jTabs1;
        private System.Windows.Forms.TabPage tpHGSJ;
        private System.Windows.Forms.TabPage tpJYSXX;
        private System.Windows.Forms.TabPage tpYZJYBW;
        private System.Windows.Forms.DataGridView gvHGSJ;
        private System.Windows.Forms.DataGridView gvJYSXX;
        private System.Windows.Forms.DataGridView gvYZJYBW;
    }
}
