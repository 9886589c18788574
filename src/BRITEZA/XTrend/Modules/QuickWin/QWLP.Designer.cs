using System.Drawing;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    partial class QWLP
    {
        /// <summary> 
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源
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
        /// 设计器所需的构造函数
        /// </summary>
        public QWLP()
        {
            InitializeComponent();

            //设置双缓冲
            this.DoubleBuffered = true;

            getdata = new GetData_D(GetData);

            handle = this.Handle;

            _bordnum = 0;
            _margin = 40;
            _daycount = 1;
            _markettype = 1;
            _viewdate = 0;
            linecolor = Color.FromArgb(128, 128, 255);
            pen.Color = this.linecolor;
        }

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(3, 31);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(92, 424);
            this.listBox1.TabIndex = 0;
            this.listBox1.Visible = false;
            // 
            // QWLP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.listBox1);
            this.Name = "QWLP";
            this.Size = new System.Drawing.Size(582, 478);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QWLP_Paint);
            this.Resize += new System.EventHandler(this.QWLP_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
    }
}
