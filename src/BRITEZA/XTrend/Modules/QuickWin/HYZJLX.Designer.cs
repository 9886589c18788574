using System.Data;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    partial class HYZJLX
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rbtSZ = new System.Windows.Forms.RadioButton();
            this.rbtSH = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtSel = new System.Windows.Forms.DateTimePicker();
            this.rbtqzgxd = new System.Windows.Forms.RadioButton();
            this.rbtqzg = new System.Windows.Forms.RadioButton();
            this.rbtxd = new System.Windows.Forms.RadioButton();
            this.rbthy = new System.Windows.Forms.RadioButton();
            this.cobSel = new System.Windows.Forms.ComboBox();
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.rbtqzgxd);
            this.panel1.Controls.Add(this.rbtqzg);
            this.panel1.Controls.Add(this.rbtxd);
            this.panel1.Controls.Add(this.rbthy);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 63);
            this.panel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.rbtSZ);
            this.groupBox2.Controls.Add(this.rbtSH);
            this.groupBox2.Location = new System.Drawing.Point(283, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 44);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(153, 17);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(59, 16);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.Text = "全市场";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // rbtSZ
            // 
            this.rbtSZ.AutoSize = true;
            this.rbtSZ.Location = new System.Drawing.Point(82, 17);
            this.rbtSZ.Name = "rbtSZ";
            this.rbtSZ.Size = new System.Drawing.Size(65, 16);
            this.rbtSZ.TabIndex = 5;
            this.rbtSZ.TabStop = true;
            this.rbtSZ.Text = "深证A股";
            this.rbtSZ.UseVisualStyleBackColor = true;
            this.rbtSZ.Click += new System.EventHandler(this.rbtSZ_Click);
            // 
            // rbtSH
            // 
            this.rbtSH.AutoSize = true;
            this.rbtSH.Checked = true;
            this.rbtSH.Location = new System.Drawing.Point(11, 17);
            this.rbtSH.Name = "rbtSH";
            this.rbtSH.Size = new System.Drawing.Size(65, 16);
            this.rbtSH.TabIndex = 4;
            this.rbtSH.TabStop = true;
            this.rbtSH.Text = "上证A股";
            this.rbtSH.UseVisualStyleBackColor = true;
            this.rbtSH.Click += new System.EventHandler(this.rbtSH_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.dtSel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(549, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 63);
            this.panel2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(62, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "统计日期：";
            // 
            // dtSel
            // 
            this.dtSel.Location = new System.Drawing.Point(150, 16);
            this.dtSel.Name = "dtSel";
            this.dtSel.Size = new System.Drawing.Size(132, 21);
            this.dtSel.TabIndex = 4;
            this.dtSel.ValueChanged += new System.EventHandler(this.dtSel_ValueChanged);
            this.dtSel.CloseUp += new System.EventHandler(this.dtSel_CloseUp);
            // 
            // rbtqzgxd
            // 
            this.rbtqzgxd.AutoSize = true;
            this.rbtqzgxd.Location = new System.Drawing.Point(125, 26);
            this.rbtqzgxd.Name = "rbtqzgxd";
            this.rbtqzgxd.Size = new System.Drawing.Size(131, 16);
            this.rbtqzgxd.TabIndex = 5;
            this.rbtqzgxd.Text = "权重股相对资金流向";
            this.rbtqzgxd.UseVisualStyleBackColor = true;
            this.rbtqzgxd.Visible = false;
            this.rbtqzgxd.CheckedChanged += new System.EventHandler(this.rbtqzgxd_CheckedChanged);
            // 
            // rbtqzg
            // 
            this.rbtqzg.AutoSize = true;
            this.rbtqzg.Location = new System.Drawing.Point(14, 26);
            this.rbtqzg.Name = "rbtqzg";
            this.rbtqzg.Size = new System.Drawing.Size(107, 16);
            this.rbtqzg.TabIndex = 4;
            this.rbtqzg.Text = "权重股资金流向";
            this.rbtqzg.UseVisualStyleBackColor = true;
            this.rbtqzg.Visible = false;
            this.rbtqzg.CheckedChanged += new System.EventHandler(this.rbtqzg_CheckedChanged);
            // 
            // rbtxd
            // 
            this.rbtxd.AutoSize = true;
            this.rbtxd.Location = new System.Drawing.Point(125, 26);
            this.rbtxd.Name = "rbtxd";
            this.rbtxd.Size = new System.Drawing.Size(95, 16);
            this.rbtxd.TabIndex = 1;
            this.rbtxd.Text = "相对资金流向";
            this.rbtxd.UseVisualStyleBackColor = true;
            this.rbtxd.CheckedChanged += new System.EventHandler(this.rbtxd_CheckedChanged);
            // 
            // rbthy
            // 
            this.rbthy.AutoSize = true;
            this.rbthy.Checked = true;
            this.rbthy.Location = new System.Drawing.Point(14, 26);
            this.rbthy.Name = "rbthy";
            this.rbthy.Size = new System.Drawing.Size(95, 16);
            this.rbthy.TabIndex = 0;
            this.rbthy.TabStop = true;
            this.rbthy.Text = "行业资金流向";
            this.rbthy.UseVisualStyleBackColor = true;
            this.rbthy.CheckedChanged += new System.EventHandler(this.rbthy_CheckedChanged);
            // 
            // cobSel
            // 
            this.cobSel.Dock = System.Windows.Forms.DockStyle.Right;
            this.cobSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSel.FormattingEnabled = true;
            this.cobSel.Items.AddRange(new object[] {
            "1日",
            "5日",
            "10日",
            "20日"});
            this.cobSel.Location = new System.Drawing.Point(781, 63);
            this.cobSel.Name = "cobSel";
            this.cobSel.Size = new System.Drawing.Size(68, 20);
            this.cobSel.TabIndex = 3;
            this.cobSel.SelectedIndexChanged += new System.EventHandler(this.cobSel_SelectedIndexChanged);
            // 
            // britezaGraphControl1
            // 
            this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.britezaGraphControl1.IsEnableHPan = false;
            this.britezaGraphControl1.IsEnableHZoom = false;
            this.britezaGraphControl1.IsEnableVPan = false;
            this.britezaGraphControl1.IsEnableVZoom = false;
            this.britezaGraphControl1.IsEnableWheelZoom = false;
            this.britezaGraphControl1.Location = new System.Drawing.Point(0, 63);
            this.britezaGraphControl1.Name = "britezaGraphControl1";
            this.britezaGraphControl1.ScrollGrace = 0;
            this.britezaGraphControl1.ScrollMaxX = 0;
            this.britezaGraphControl1.ScrollMaxY = 0;
            this.britezaGraphControl1.ScrollMaxY2 = 0;
            this.britezaGraphControl1.ScrollMinX = 0;
            this.britezaGraphControl1.ScrollMinY = 0;
            this.britezaGraphControl1.ScrollMinY2 = 0;
            this.britezaGraphControl1.Size = new System.Drawing.Size(849, 563);
            this.britezaGraphControl1.TabIndex = 2;
            this.britezaGraphControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.britezaGraphControl1_MouseDoubleClick);
            // 
            // HYZJLX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cobSel);
            this.Controls.Add(this.britezaGraphControl1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "HYZJLX";
            this.Size = new System.Drawing.Size(849, 626);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtxd;
        private System.Windows.Forms.RadioButton rbthy;
        private ZedGraph.ZedGraphControl britezaGraphControl1;
        private System.Windows.Forms.ComboBox cobSel;
        private System.Windows.Forms.RadioButton rbtqzgxd;
        private System.Windows.Forms.RadioButton rbtqzg;
        private DataTable chartdt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtSel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtSZ;
        private System.Windows.Forms.RadioButton rbtSH;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
