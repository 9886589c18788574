namespace BRITEZA.XTrend.Modules
{
    partial class FundGridView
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
            if (disposing && components != null)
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
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.jDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.MultiSelect = false;
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(700, 300);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellContentClick);
            // 
            // FundGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jDataGridView);
            this.Margin = new System.Windows.Forms.Padding( 0);
            this.Name = "FundGridView";
            this.Size = new System.Drawing.Size(700, 300);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEZA.XTrend.Modules.JDataGridView jDataGridView;
    }
}
