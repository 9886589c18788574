namespace BRITEZA.XTrend.Modules.QuickWin
{
    partial class QWFYB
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dt_Sel = new System.Windows.Forms.DateTimePicker();
            this.btn_JGCD = new System.Windows.Forms.Button();
            this.btn_YJD = new System.Windows.Forms.Button();
            this.btn_SGDZ = new System.Windows.Forms.Button();
            this.btn_QLG = new System.Windows.Forms.Button();
            this.btn_FYB = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.jView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.dt_Sel);
            this.panel1.Controls.Add(this.btn_JGCD);
            this.panel1.Controls.Add(this.btn_YJD);
            this.panel1.Controls.Add(this.btn_SGDZ);
            this.panel1.Controls.Add(this.btn_QLG);
            this.panel1.Controls.Add(this.btn_FYB);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(725, 35);
            this.panel1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(466, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 17);
            this.progressBar1.TabIndex = 9;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(423, 7);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "实时";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "上海",
            "深圳"});
            this.comboBox1.Location = new System.Drawing.Point(496, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(97, 20);
            this.comboBox1.TabIndex = 8;
            this.comboBox1.Text = "上海";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(643, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(646, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "短线精灵";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dt_Sel
            // 
            this.dt_Sel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dt_Sel.Location = new System.Drawing.Point(497, 4);
            this.dt_Sel.Name = "dt_Sel";
            this.dt_Sel.Size = new System.Drawing.Size(142, 21);
            this.dt_Sel.TabIndex = 5;
            this.dt_Sel.Visible = false;
            // 
            // btn_JGCD
            // 
            this.btn_JGCD.Location = new System.Drawing.Point(341, 4);
            this.btn_JGCD.Name = "btn_JGCD";
            this.btn_JGCD.Size = new System.Drawing.Size(75, 23);
            this.btn_JGCD.TabIndex = 4;
            this.btn_JGCD.Text = "机构撤单";
            this.btn_JGCD.UseVisualStyleBackColor = true;
            this.btn_JGCD.Visible = false;
            this.btn_JGCD.Click += new System.EventHandler(this.btn_JGCD_Click);
            // 
            // btn_YJD
            // 
            this.btn_YJD.Location = new System.Drawing.Point(260, 4);
            this.btn_YJD.Name = "btn_YJD";
            this.btn_YJD.Size = new System.Drawing.Size(75, 23);
            this.btn_YJD.TabIndex = 3;
            this.btn_YJD.Text = "游击队";
            this.btn_YJD.UseVisualStyleBackColor = true;
            this.btn_YJD.Click += new System.EventHandler(this.btn_YJD_Click);
            // 
            // btn_SGDZ
            // 
            this.btn_SGDZ.Location = new System.Drawing.Point(179, 4);
            this.btn_SGDZ.Name = "btn_SGDZ";
            this.btn_SGDZ.Size = new System.Drawing.Size(75, 23);
            this.btn_SGDZ.TabIndex = 2;
            this.btn_SGDZ.Text = "收官大战";
            this.btn_SGDZ.UseVisualStyleBackColor = true;
            this.btn_SGDZ.Click += new System.EventHandler(this.btn_SGDZ_Click);
            // 
            // btn_QLG
            // 
            this.btn_QLG.Location = new System.Drawing.Point(98, 4);
            this.btn_QLG.Name = "btn_QLG";
            this.btn_QLG.Size = new System.Drawing.Size(75, 23);
            this.btn_QLG.TabIndex = 1;
            this.btn_QLG.Text = "潜力股";
            this.btn_QLG.UseVisualStyleBackColor = true;
            this.btn_QLG.Click += new System.EventHandler(this.btn_QLG_Click);
            // 
            // btn_FYB
            // 
            this.btn_FYB.BackColor = System.Drawing.SystemColors.Control;
            this.btn_FYB.Location = new System.Drawing.Point(17, 4);
            this.btn_FYB.Name = "btn_FYB";
            this.btn_FYB.Size = new System.Drawing.Size(75, 23);
            this.btn_FYB.TabIndex = 0;
            this.btn_FYB.Text = "竞价风云";
            this.btn_FYB.UseVisualStyleBackColor = false;
            this.btn_FYB.Click += new System.EventHandler(this.btn_FYB_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.listBox1);
            this.panel2.Location = new System.Drawing.Point(520, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 275);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.Black;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.ForeColor = System.Drawing.Color.Red;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 268);
            this.listBox1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(599, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // jView
            // 
            this.jView.AllowUserToAddRows = false;
            this.jView.AllowUserToDeleteRows = false;
            this.jView.AllowUserToOrderColumns = true;
            this.jView.AllowUserToResizeColumns = false;
            this.jView.AllowUserToResizeRows = false;
            this.jView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.jView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jView.Location = new System.Drawing.Point(0, 35);
            this.jView.Margin = new System.Windows.Forms.Padding(0);
            this.jView.Name = "jView";
            this.jView.ReadOnly = true;
            this.jView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jView.RowTemplate.Height = 23;
            this.jView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jView.Size = new System.Drawing.Size(725, 471);
            this.jView.TabIndex = 1;
            this.jView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jView_CellDoubleClick);
            this.jView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jView_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 176;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 176;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 176;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 176;
            // 
            // QWFYB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.jView);
            this.Controls.Add(this.panel1);
            this.Name = "QWFYB";
            this.Size = new System.Drawing.Size(725, 506);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_JGCD;
        private System.Windows.Forms.Button btn_YJD;
        private System.Windows.Forms.Button btn_SGDZ;
        private System.Windows.Forms.Button btn_QLG;
        private System.Windows.Forms.Button btn_FYB;
        private JDataGridView jView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DateTimePicker dt_Sel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer2;

    }
}
