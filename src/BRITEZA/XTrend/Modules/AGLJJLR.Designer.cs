using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace BRITEZA.XTrend.Modules
{
    partial class AGLJJLR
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
            this.lblToolTip = new System.Windows.Forms.Label();
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotalInFlow = new System.Windows.Forms.Label();
            this.lblTodayInFlow = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbShenZhen = new System.Windows.Forms.RadioButton();
            this.rbShangHai = new System.Windows.Forms.RadioButton();
            this.rbAllExchange = new System.Windows.Forms.RadioButton();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.tmrToolTip = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // //
            // // panel1
            // //
            this.panel1.Controls.Add(this.lblToolTip);
            this.panel1.Controls.Add(this.britezaGraphControl1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(22, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 384);
            this.panel1.TabIndex = 0;
            // //
            // // lblToolTip
            // //
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.Location = new System.Drawing.Point(415, 170);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.Size = new System.Drawing.Size(0, 12);
            this.lblToolTip.TabIndex = 2;
            this.lblToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblToolTip.Paint += new System.Windows.Forms.PaintEventHandler(this.lblToolTip_Paint);
            // //
            // // britezaGraphControl1
            // //
            this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.britezaGraphControl1.Location = new System.Drawing.Point(0, 42);
            this.britezaGraphControl1.Name = "britezaGraphControl1";
            this.britezaGraphControl1.ScrollGrace = 0;
            this.britezaGraphControl1.ScrollMaxX = 0;
            this.britezaGraphControl1.ScrollMaxY = 0;
            this.britezaGraphControl1.ScrollMaxY2 = 0;
            this.britezaGraphControl1.ScrollMinX = 0;
            this.britezaGraphControl1.ScrollMinY = 0;
            this.britezaGraphControl1.ScrollMinY2 = 0;
            this.britezaGraphControl1.Size = new System.Drawing.Size(780, 342);
            this.britezaGraphControl1.TabIndex = 1;
            this.britezaGraphControl1.IsEnableZoom = false;
            this.britezaGraphControl1.PointValueEvent += new ZedGraphControl.PointValueHandler(this.britezaGraphControl1_PointValueEvent);
            this.britezaGraphControl1.Load += new System.EventHandler(this.britezaGraphControl1_Load);
            this.britezaGraphControl1.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.britezaGraphControl1_MouseMoveEvent);
            this.britezaGraphControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.britezaGraphControl1_MouseMove);
            // //
            // // panel2
            // //
            this.panel2.Controls.Add(this.lblTotalInFlow);
            this.panel2.Controls.Add(this.lblTodayInFlow);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 42);
            this.panel2.TabIndex = 0;
            // //
            // // tmrToolTip
            // //
            this.tmrToolTip.Interval = 50;
            this.tmrToolTip.Enabled = false;
            this.tmrToolTip.Tick += new System.EventHandler(this.tmrToolTip_Tick);
            // //
            // // lblTotalInFlow
            // //
            this.lblTotalInFlow.AutoSize = true;
            this.lblTotalInFlow.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalInFlow.Location = new System.Drawing.Point(412, 14);
            this.lblTotalInFlow.Name = "lblTotalInFlow";
            this.lblTotalInFlow.Size = new System.Drawing.Size(155, 15);
            this.lblTotalInFlow.TabIndex = 3;
            this.lblTotalInFlow.Text = "累计资金流入：2600";
            // //
            // // lblTodayInFlow
            // //
            this.lblTodayInFlow.AutoSize = true;
            this.lblTodayInFlow.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTodayInFlow.Location = new System.Drawing.Point(140, 14);
            this.lblTodayInFlow.Name = "lblTodayInFlow";
            this.lblTodayInFlow.Size = new System.Drawing.Size(155, 15);
            this.lblTodayInFlow.TabIndex = 2;
            this.lblTodayInFlow.Text = "当日资金流入：2566";
            // //
            // // label3
            // //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(331, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "A股累计净流入";
            // //
            // // label4
            // //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(589, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "日期选择：";
            // //
            // // groupBox1
            // //
            this.groupBox1.Controls.Add(this.rbAllExchange);
            this.groupBox1.Controls.Add(this.rbShenZhen);
            this.groupBox1.Controls.Add(this.rbShangHai);
            this.groupBox1.Location = new System.Drawing.Point(22, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 34);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // //
            // // rbAllExchange
            // //
            this.rbAllExchange.AutoSize = true;
            this.rbAllExchange.Checked = true;
            this.rbAllExchange.Location = new System.Drawing.Point(141, 11);
            this.rbAllExchange.Name = "rbAllExchange";
            this.rbAllExchange.Size = new System.Drawing.Size(47, 16);
            this.rbAllExchange.TabIndex = 0;
            this.rbAllExchange.TabStop = true;
            this.rbAllExchange.Text = "全市场";
            this.rbAllExchange.UseVisualStyleBackColor = true;
            this.rbAllExchange.Click += new System.EventHandler(this.rbAllExchange_Click);
            // //
            // // rbShenZhen
            // //
            this.rbShenZhen.AutoSize = true;
            this.rbShenZhen.Location = new System.Drawing.Point(79, 11);
            this.rbShenZhen.Name = "rbShenZhen";
            this.rbShenZhen.Size = new System.Drawing.Size(47, 16);
            this.rbShenZhen.TabIndex = 1;
            this.rbShenZhen.Text = "深证";
            this.rbShenZhen.UseVisualStyleBackColor = true;
            this.rbShenZhen.Click += new System.EventHandler(this.rbShenZhen_Click);
            this.rbShenZhen.CheckedChanged += new System.EventHandler(this.rbShenZhen_CheckedChanged);
            // //
            // // rbShangHai
            // //
            this.rbShangHai.AutoSize = true;
            this.rbShangHai.Checked = true;
            this.rbShangHai.Location = new System.Drawing.Point(17, 11);
            this.rbShangHai.Name = "rbShangHai";
            this.rbShangHai.Size = new System.Drawing.Size(47, 16);
            this.rbShangHai.TabIndex = 0;
            this.rbShangHai.TabStop = true;
            this.rbShangHai.Text = "上证";
            this.rbShangHai.UseVisualStyleBackColor = true;
            this.rbShangHai.Click += new System.EventHandler(this.rbShangHai_Click);
            this.rbShangHai.CheckedChanged += new System.EventHandler(this.rbShangHai_CheckedChanged);
            // //
            // // dtpToDate
            // //
            this.dtpToDate.Location = new System.Drawing.Point(660, 23);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(122, 21);
            this.dtpToDate.TabIndex = 5;
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            this.dtpToDate.CloseUp += new System.EventHandler(this.dtpToDate_CloseUp);
            // //
            // // FormAGLJJLR
            // //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Name = "AGLJJLR";
            this.Size = new System.Drawing.Size(831, 472);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel panel1;
        private Panel panel2;
        private Label lblTodayInFlow;
        private ZedGraphControl britezaGraphControl1;
        private Label lblTotalInFlow;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private RadioButton rbShenZhen;
        private RadioButton rbShangHai;
        private RadioButton rbAllExchange;
        private DateTimePicker dtpToDate;
        private Label lblToolTip;
        private Timer tmrToolTip;
    }
}
