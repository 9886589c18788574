namespace BRITEZA.XTrend.Modules
{
    partial class DownloadManager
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jTextBox_email = new System.Windows.Forms.TextBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel_downloadMsg = new System.Windows.Forms.Label();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.jButton_continue = new System.Windows.Forms.Button();
            this.jButton_send = new System.Windows.Forms.Button();
            this.jButton_delAll = new System.Windows.Forms.Button();
            this.reportReportDownloadDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.jDataGridView1 = new BRITEZA.XTrend.Modules.JDataGridView();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.reportReportDownloadDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel1.Location = new System.Drawing.Point(63, 33);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(65, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "您的邮箱：";
            // 
            // jTextBox_email
            // 
            this.jTextBox_email.Location = new System.Drawing.Point(134, 30);
            this.jTextBox_email.Name = "jTextBox_email";
            this.jTextBox_email.Size = new System.Drawing.Size(262, 21);
            this.jTextBox_email.TabIndex = 1;
            this.jTextBox_email.Validating += new System.ComponentModel.CancelEventHandler(this.jTextBox1_Validating);
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel2.Location = new System.Drawing.Point(63, 65);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(89, 12);
            this.jLabel2.TabIndex = 2;
            this.jLabel2.Text = "下载文章列表：";
            // 
            // jLabel_downloadMsg
            // 
            this.jLabel_downloadMsg.AutoSize = true;
            this.jLabel_downloadMsg.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel_downloadMsg.ForeColor = System.Drawing.Color.Red;
            this.jLabel_downloadMsg.Location = new System.Drawing.Point(63, 90);
            this.jLabel_downloadMsg.Name = "jLabel_downloadMsg";
            this.jLabel_downloadMsg.Size = new System.Drawing.Size(185, 12);
            this.jLabel_downloadMsg.TabIndex = 3;
            this.jLabel_downloadMsg.Text = "本次下载总大小0M，您已经下载0M";
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.jLabel3.Location = new System.Drawing.Point(63, 413);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(293, 12);
            this.jLabel3.TabIndex = 5;
            this.jLabel3.Text = "您每次最多下载总大小为3M，您每天下载总大小为5M。";
            // 
            // jButton_continue
            // 
            this.jButton_continue.Location = new System.Drawing.Point(173, 363);
            this.jButton_continue.Name = "jButton_continue";
            this.jButton_continue.Size = new System.Drawing.Size(75, 23);
            this.jButton_continue.TabIndex = 6;
            this.jButton_continue.Text = "继续添加";
            this.jButton_continue.UseVisualStyleBackColor = true;
            this.jButton_continue.Click += new System.EventHandler(this.jButton_continue_Click);
            // 
            // jButton_send
            // 
            this.jButton_send.Location = new System.Drawing.Point(401, 363);
            this.jButton_send.Name = "jButton_send";
            this.jButton_send.Size = new System.Drawing.Size(75, 23);
            this.jButton_send.TabIndex = 7;
            this.jButton_send.Text = "发送";
            this.jButton_send.UseVisualStyleBackColor = true;
            this.jButton_send.Click += new System.EventHandler(this.jButton_send_Click);
            // 
            // jButton_delAll
            // 
            this.jButton_delAll.Location = new System.Drawing.Point(510, 92);
            this.jButton_delAll.Name = "jButton_delAll";
            this.jButton_delAll.Size = new System.Drawing.Size(75, 23);
            this.jButton_delAll.TabIndex = 8;
            this.jButton_delAll.Text = "全部删除";
            this.jButton_delAll.UseVisualStyleBackColor = true;
            this.jButton_delAll.Click += new System.EventHandler(this.jButton_delAll_Click);
            // 
            // reportReportDownloadDataTableBindingSource
            // 
            this.reportReportDownloadDataTableBindingSource.DataSource = typeof(BRITEZA.XTrend.Data.DSet.ReportDownloadDataTable);
            // 
            // jDataGridView1
            // 
            this.jDataGridView1.AllowUserToAddRows = false;
            this.jDataGridView1.AllowUserToDeleteRows = false;
            this.jDataGridView1.AllowUserToResizeColumns = false;
            this.jDataGridView1.AllowUserToResizeRows = false;
            this.jDataGridView1.AutoGenerateColumns = false;
            this.jDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.titleDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.chkDataGridViewCheckBoxColumn});
            this.jDataGridView1.DataSource = this.reportReportDownloadDataTableBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jDataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView1.Location = new System.Drawing.Point(55, 118);
            this.jDataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView1.Name = "jDataGridView1";
            this.jDataGridView1.ReadOnly = true;
            this.jDataGridView1.RowHeadersVisible = false;
            this.jDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView1.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView1.RowTemplate.Height = 23;
            this.jDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView1.Size = new System.Drawing.Size(530, 226);
            this.jDataGridView1.TabIndex = 4;
            this.jDataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.jDataGridView1_RowsAdded);
            this.jDataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.jDataGridView1_RowsRemoved);
            this.jDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView1_CellContentClick);
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.HeaderText = "标题";
            this.titleDataGridViewTextBoxColumn.MinimumWidth = 300;
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            this.titleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.HeaderText = "大小（字节）";
            this.sizeDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // chkDataGridViewCheckBoxColumn
            // 
            this.chkDataGridViewCheckBoxColumn.DataPropertyName = "Chk";
            this.chkDataGridViewCheckBoxColumn.HeaderText = "选择";
            this.chkDataGridViewCheckBoxColumn.MinimumWidth = 50;
            this.chkDataGridViewCheckBoxColumn.Name = "chkDataGridViewCheckBoxColumn";
            this.chkDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // DownloadManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 461);
            this.Controls.Add(this.jButton_delAll);
            this.Controls.Add(this.jButton_send);
            this.Controls.Add(this.jButton_continue);
            this.Controls.Add(this.jLabel3);
            this.Controls.Add(this.jDataGridView1);
            this.Controls.Add(this.jLabel_downloadMsg);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jTextBox_email);
            this.Controls.Add(this.jLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "研报下载管理器";
            ((System.ComponentModel.ISupportInitialize)(this.reportReportDownloadDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
