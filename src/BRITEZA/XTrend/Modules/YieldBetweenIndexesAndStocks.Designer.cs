namespace BRITEZA.XTrend.Modules
{
    partial class YieldBetweenIndexesAndStocks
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

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.jCheckBox1 = new System.Windows.Forms.CheckBox();
            this.jCheckBox2 = new System.Windows.Forms.CheckBox();
            this.jCheckBox3 = new System.Windows.Forms.CheckBox();
            this.jCheckBox4 = new System.Windows.Forms.CheckBox();
            this.jCheckBox5 = new System.Windows.Forms.CheckBox();
            this.jCheckBox7 = new System.Windows.Forms.CheckBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.rbThreeMonths = new System.Windows.Forms.RadioButton();
            this.rbHistory = new System.Windows.Forms.RadioButton();
            this.rbTenYears = new System.Windows.Forms.RadioButton();
            this.rbFiveYears = new System.Windows.Forms.RadioButton();
            this.rbOneYear = new System.Windows.Forms.RadioButton();
            this.rbThisYear = new System.Windows.Forms.RadioButton();
            this.rbSixMonths = new System.Windows.Forms.RadioButton();
            this.rbOneMonth = new System.Windows.Forms.RadioButton();
            this.rbFiveDays = new System.Windows.Forms.RadioButton();
            this.rbOneDay = new System.Windows.Forms.RadioButton();
            this.jPanel2 = new System.Windows.Forms.Panel();
            this.jPanel1.SuspendLayout();
            this.jPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jCheckBox1
            // 
            this.jCheckBox1.AutoSize = true;
            this.jCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox1.Location = new System.Drawing.Point(12, 3);
            this.jCheckBox1.Name = "jCheckBox1";
            this.jCheckBox1.Size = new System.Drawing.Size(72, 16);
            this.jCheckBox1.TabIndex = 0;
            this.jCheckBox1.Text = "上证指数";
            this.jCheckBox1.UseVisualStyleBackColor = false;
            this.jCheckBox1.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jCheckBox2
            // 
            this.jCheckBox2.AutoSize = true;
            this.jCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox2.Location = new System.Drawing.Point(108, 3);
            this.jCheckBox2.Name = "jCheckBox2";
            this.jCheckBox2.Size = new System.Drawing.Size(60, 16);
            this.jCheckBox2.TabIndex = 1;
            this.jCheckBox2.Text = "上证50";
            this.jCheckBox2.UseVisualStyleBackColor = false;
            this.jCheckBox2.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jCheckBox3
            // 
            this.jCheckBox3.AutoSize = true;
            this.jCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox3.Location = new System.Drawing.Point(195, 3);
            this.jCheckBox3.Name = "jCheckBox3";
            this.jCheckBox3.Size = new System.Drawing.Size(66, 16);
            this.jCheckBox3.TabIndex = 2;
            this.jCheckBox3.Text = "上证180";
            this.jCheckBox3.UseVisualStyleBackColor = false;
            this.jCheckBox3.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jCheckBox4
            // 
            this.jCheckBox4.AutoSize = true;
            this.jCheckBox4.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox4.Location = new System.Drawing.Point(284, 3);
            this.jCheckBox4.Name = "jCheckBox4";
            this.jCheckBox4.Size = new System.Drawing.Size(72, 16);
            this.jCheckBox4.TabIndex = 3;
            this.jCheckBox4.Text = "深证成指";
            this.jCheckBox4.UseVisualStyleBackColor = false;
            this.jCheckBox4.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jCheckBox5
            // 
            this.jCheckBox5.AutoSize = true;
            this.jCheckBox5.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox5.Location = new System.Drawing.Point(388, 3);
            this.jCheckBox5.Name = "jCheckBox5";
            this.jCheckBox5.Size = new System.Drawing.Size(66, 16);
            this.jCheckBox5.TabIndex = 4;
            this.jCheckBox5.Text = "深证100";
            this.jCheckBox5.UseVisualStyleBackColor = false;
            this.jCheckBox5.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jCheckBox7
            // 
            this.jCheckBox7.AutoSize = true;
            this.jCheckBox7.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox7.Location = new System.Drawing.Point(491, 3);
            this.jCheckBox7.Name = "jCheckBox7";
            this.jCheckBox7.Size = new System.Drawing.Size(66, 16);
            this.jCheckBox7.TabIndex = 5;
            this.jCheckBox7.Text = "沪深300";
            this.jCheckBox7.UseVisualStyleBackColor = false;
            this.jCheckBox7.CheckedChanged += new System.EventHandler(this.indexCBCheckedChanged);
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(10, 32);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(41, 12);
            this.jLabel2.TabIndex = 3;
            this.jLabel2.Text = "周期：";
            // 
            // britezaGraphControl1
            // 
            this.britezaGraphControl1.AutoSize = true;
            this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.britezaGraphControl1.IsShowContextMenu = false;
            this.britezaGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.britezaGraphControl1.Name = "britezaGraphControl1";
            this.britezaGraphControl1.ScrollGrace = 0D;
            this.britezaGraphControl1.ScrollMaxX = 0D;
            this.britezaGraphControl1.ScrollMaxY = 0D;
            this.britezaGraphControl1.ScrollMaxY2 = 0D;
            this.britezaGraphControl1.ScrollMinX = 0D;
            this.britezaGraphControl1.ScrollMinY = 0D;
            this.britezaGraphControl1.ScrollMinY2 = 0D;
            this.britezaGraphControl1.Size = new System.Drawing.Size(1085, 495);
            this.britezaGraphControl1.TabIndex = 6;
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.jPanel1.Controls.Add(this.rbThreeMonths);
            this.jPanel1.Controls.Add(this.rbHistory);
            this.jPanel1.Controls.Add(this.rbTenYears);
            this.jPanel1.Controls.Add(this.rbFiveYears);
            this.jPanel1.Controls.Add(this.rbOneYear);
            this.jPanel1.Controls.Add(this.rbThisYear);
            this.jPanel1.Controls.Add(this.rbSixMonths);
            this.jPanel1.Controls.Add(this.rbOneMonth);
            this.jPanel1.Controls.Add(this.rbFiveDays);
            this.jPanel1.Controls.Add(this.rbOneDay);
            this.jPanel1.Controls.Add(this.jCheckBox1);
            this.jPanel1.Controls.Add(this.jCheckBox2);
            this.jPanel1.Controls.Add(this.jCheckBox3);
            this.jPanel1.Controls.Add(this.jCheckBox4);
            this.jPanel1.Controls.Add(this.jCheckBox5);
            this.jPanel1.Controls.Add(this.jCheckBox7);
            this.jPanel1.Controls.Add(this.jLabel2);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jPanel1.Location = new System.Drawing.Point(0, 0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(1088, 53);
            this.jPanel1.TabIndex = 7;
            // 
            // rbThreeMonths
            // 
            this.rbThreeMonths.AutoSize = true;
            this.rbThreeMonths.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbThreeMonths.Location = new System.Drawing.Point(226, 30);
            this.rbThreeMonths.Name = "rbThreeMonths";
            this.rbThreeMonths.Size = new System.Drawing.Size(53, 16);
            this.rbThreeMonths.TabIndex = 8;
            this.rbThreeMonths.TabStop = true;
            this.rbThreeMonths.Text = "3个月";
            this.rbThreeMonths.UseVisualStyleBackColor = false;
            this.rbThreeMonths.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbHistory
            // 
            this.rbHistory.AutoSize = true;
            this.rbHistory.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbHistory.Location = new System.Drawing.Point(719, 30);
            this.rbHistory.Name = "rbHistory";
            this.rbHistory.Size = new System.Drawing.Size(71, 16);
            this.rbHistory.TabIndex = 5;
            this.rbHistory.Text = "历史至今";
            this.rbHistory.UseVisualStyleBackColor = false;
            this.rbHistory.Visible = false;
            this.rbHistory.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbTenYears
            // 
            this.rbTenYears.AutoSize = true;
            this.rbTenYears.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbTenYears.Location = new System.Drawing.Point(648, 30);
            this.rbTenYears.Name = "rbTenYears";
            this.rbTenYears.Size = new System.Drawing.Size(47, 16);
            this.rbTenYears.TabIndex = 5;
            this.rbTenYears.Text = "10年";
            this.rbTenYears.UseVisualStyleBackColor = false;
            this.rbTenYears.Visible = false;
            this.rbTenYears.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbFiveYears
            // 
            this.rbFiveYears.AutoSize = true;
            this.rbFiveYears.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbFiveYears.Location = new System.Drawing.Point(548, 30);
            this.rbFiveYears.Name = "rbFiveYears";
            this.rbFiveYears.Size = new System.Drawing.Size(41, 16);
            this.rbFiveYears.TabIndex = 12;
            this.rbFiveYears.TabStop = true;
            this.rbFiveYears.Text = "5年";
            this.rbFiveYears.UseVisualStyleBackColor = false;
            this.rbFiveYears.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbOneYear
            // 
            this.rbOneYear.AutoSize = true;
            this.rbOneYear.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbOneYear.Location = new System.Drawing.Point(481, 30);
            this.rbOneYear.Name = "rbOneYear";
            this.rbOneYear.Size = new System.Drawing.Size(41, 16);
            this.rbOneYear.TabIndex = 11;
            this.rbOneYear.TabStop = true;
            this.rbOneYear.Text = "1年";
            this.rbOneYear.UseVisualStyleBackColor = false;
            this.rbOneYear.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbThisYear
            // 
            this.rbThisYear.AutoSize = true;
            this.rbThisYear.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbThisYear.Location = new System.Drawing.Point(383, 30);
            this.rbThisYear.Name = "rbThisYear";
            this.rbThisYear.Size = new System.Drawing.Size(71, 16);
            this.rbThisYear.TabIndex = 10;
            this.rbThisYear.TabStop = true;
            this.rbThisYear.Text = "本年至今";
            this.rbThisYear.UseVisualStyleBackColor = false;
            this.rbThisYear.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbSixMonths
            // 
            this.rbSixMonths.AutoSize = true;
            this.rbSixMonths.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbSixMonths.Checked = true;
            this.rbSixMonths.Location = new System.Drawing.Point(303, 30);
            this.rbSixMonths.Name = "rbSixMonths";
            this.rbSixMonths.Size = new System.Drawing.Size(53, 16);
            this.rbSixMonths.TabIndex = 9;
            this.rbSixMonths.TabStop = true;
            this.rbSixMonths.Text = "6个月";
            this.rbSixMonths.UseVisualStyleBackColor = false;
            this.rbSixMonths.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbOneMonth
            // 
            this.rbOneMonth.AutoSize = true;
            this.rbOneMonth.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbOneMonth.Location = new System.Drawing.Point(144, 30);
            this.rbOneMonth.Name = "rbOneMonth";
            this.rbOneMonth.Size = new System.Drawing.Size(53, 16);
            this.rbOneMonth.TabIndex = 7;
            this.rbOneMonth.TabStop = true;
            this.rbOneMonth.Text = "1个月";
            this.rbOneMonth.UseVisualStyleBackColor = false;
            this.rbOneMonth.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbFiveDays
            // 
            this.rbFiveDays.AutoSize = true;
            this.rbFiveDays.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbFiveDays.Location = new System.Drawing.Point(57, 30);
            this.rbFiveDays.Name = "rbFiveDays";
            this.rbFiveDays.Size = new System.Drawing.Size(41, 16);
            this.rbFiveDays.TabIndex = 6;
            this.rbFiveDays.TabStop = true;
            this.rbFiveDays.Text = "5日";
            this.rbFiveDays.UseVisualStyleBackColor = false;
            this.rbFiveDays.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // rbOneDay
            // 
            this.rbOneDay.AutoSize = true;
            this.rbOneDay.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.rbOneDay.Location = new System.Drawing.Point(57, 30);
            this.rbOneDay.Name = "rbOneDay";
            this.rbOneDay.Size = new System.Drawing.Size(71, 16);
            this.rbOneDay.TabIndex = 5;
            this.rbOneDay.Text = "一交易日";
            this.rbOneDay.UseVisualStyleBackColor = false;
            this.rbOneDay.Visible = false;
            this.rbOneDay.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // jPanel2
            // 
            this.jPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel2.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.jPanel2.Controls.Add(this.britezaGraphControl1);
            this.jPanel2.Location = new System.Drawing.Point(0, 59);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new System.Drawing.Size(1085, 495);
            this.jPanel2.TabIndex = 8;
            // 
            // YieldBetweenIndexesAndStocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.jPanel2);
            this.Controls.Add(this.jPanel1);
            this.Name = "YieldBetweenIndexesAndStocks";
            this.Size = new System.Drawing.Size(1088, 557);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.jPanel2.ResumeLayout(false);
            this.jPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.CheckBox jCheckBox1;
        private System.Windows.Forms.CheckBox jCheckBox2;
        private System.Windows.Forms.CheckBox jCheckBox3;
        private System.Windows.Forms.CheckBox jCheckBox4;
        private System.Windows.Forms.CheckBox jCheckBox5;
        private System.Windows.Forms.CheckBox jCheckBox7;
        private System.Windows.Forms.Label jLabel2;
        private ZedGraph.ZedGraphControl britezaGraphControl1;
        private System.Windows.Forms.Panel jPanel1;
        private System.Windows.Forms.Panel jPanel2;
        private System.Windows.Forms.RadioButton rbThreeMonths;
        private System.Windows.Forms.RadioButton rbHistory;
        private System.Windows.Forms.RadioButton rbTenYears;
        private System.Windows.Forms.RadioButton rbFiveYears;
        private System.Windows.Forms.RadioButton rbOneYear;
        private System.Windows.Forms.RadioButton rbThisYear;
        private System.Windows.Forms.RadioButton rbSixMonths;
        private System.Windows.Forms.RadioButton rbOneMonth;
        private System.Windows.Forms.RadioButton rbFiveDays;
        private System.Windows.Forms.RadioButton rbOneDay;
    }
}
