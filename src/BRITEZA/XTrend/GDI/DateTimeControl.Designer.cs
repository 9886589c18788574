using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI.Properties;

namespace BRITEZA.XTrend.GDI
{
    #region DateTimeControl
    public class DateTimeControl : UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private DateTime time;
        private Label jLabelTime;
        private Button jButtonUp;
        private Button jButtonDown;
        private IContainer components = null;

        public DateTimeControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            time = DateTime.Now;
            ShowDateTime(time);
        }

        private void ShowDateTime(DateTime time)
        {
            string sweek = string.Empty;
            jLabelTime.TextAlign = ContentAlignment.MiddleRight;
            switch (time.DayOfWeek)
            {
                case DayOfWeek.Monday: sweek = "星期一"; break;
                case DayOfWeek.Tuesday: sweek = "星期二"; break;
                case DayOfWeek.Wednesday: sweek = "星期三"; break;
                case DayOfWeek.Thursday: sweek = "星期四"; break;
                case DayOfWeek.Friday: sweek = "星期五"; break;
                case DayOfWeek.Saturday: sweek = "星期六"; break;
                case DayOfWeek.Sunday: sweek = "星期日"; break;
            }
            jLabelTime.Text = string.Format("{0:D} {1}", time, sweek);
        }

        private void jButtonUp_Click(object sender, EventArgs e)
        {
            time = time.AddDays(1);
            ShowDateTime(time);
        }

        private void jButtonDown_Click(object sender, EventArgs e)
        {
            int year = time.Year;
            int month = time.Month;
            int day = time.Day - 1;
            if (day == 0)
            {
                month--;
                switch (month)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        day = 31;
                        break;
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        day = 30;
                        break;
                    case 2:
                        if ((year % 4) == 0) day = 29;
                        else day = 28;
                        break;
                }
            }
            if (month == 0)
            {
                year--;
                month = 12;
                day = 31;
            }
            time = new DateTime(year, month, day);
            ShowDateTime(time);
        }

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
            this.jLabelTime = new System.Windows.Forms.Label();
            this.jButtonDown = new System.Windows.Forms.Button();
            this.jButtonUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // jLabelTime
            // 
            this.jLabelTime.BackColor = System.Drawing.Color.Transparent;
            this.jLabelTime.Location = new System.Drawing.Point(-2, 0);
            this.jLabelTime.Name = "jLabelTime";
            this.jLabelTime.Size = new System.Drawing.Size(150, 20);
            this.jLabelTime.TabIndex = 0;
            this.jLabelTime.Text = "jLabel1";
            // 
            // jButtonDown
            // 
            this.jButtonDown.BackColor = System.Drawing.Color.Transparent;
            this.jButtonDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonDown.Image = global::BRITEZA.XTrend.GDI.Properties.Resources.down;
            this.jButtonDown.Location = new System.Drawing.Point(170, 2);
            this.jButtonDown.Name = "jButtonDown";
            this.jButtonDown.Size = new System.Drawing.Size(15, 15);
            this.jButtonDown.TabIndex = 2;
            this.jButtonDown.Text = "jButton2";
            this.jButtonDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonDown.Click += new System.EventHandler(this.jButtonDown_Click);
            // 
            // jButtonUp
            // 
            this.jButtonUp.BackColor = System.Drawing.Color.Transparent;
            this.jButtonUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonUp.Image = global::BRITEZA.XTrend.GDI.Properties.Resources.up;
            this.jButtonUp.Location = new System.Drawing.Point(154, 2);
            this.jButtonUp.Name = "jButtonUp";
            this.jButtonUp.Size = new System.Drawing.Size(15, 15);
            this.jButtonUp.TabIndex = 1;
            this.jButtonUp.Text = "jButton1";
            this.jButtonUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonUp.Click += new System.EventHandler(this.jButtonUp_Click);
            // 
            // DateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jButtonDown);
            this.Controls.Add(this.jButtonUp);
            this.Controls.Add(this.jLabelTime);
            this.Name = "DateTimeControl";
            this.Size = new System.Drawing.Size(191, 24);
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
