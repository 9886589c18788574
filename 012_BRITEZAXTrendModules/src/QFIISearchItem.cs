using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 按日期区间查询的搜索条（开始时间、截止时间、查询按钮）。日期按 yyyyMMdd 整数给出；
    /// 区间是否有效由使用它的界面检查。
    /// </summary>
    public class QFIISearchItem : UserControl
    {
        private System.Windows.Forms.DateTimePicker dateBegin;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Button btnSearch;

        public event EventHandler OnSearchButtonClick;

        public QFIISearchItem()
        {
            InitializeComponent();
            // 缺省查询最近一个月
            this.dateBegin.Value = DateTime.Today.AddMonths(-1);
            this.dateEnd.Value = DateTime.Today;
        }

        /// <summary>
        /// 开始日期（yyyyMMdd）
        /// </summary>
        public int BeginDate
        {
            get { return ToInt(this.dateBegin.Value); }
        }

        /// <summary>
        /// 结束日期（yyyyMMdd）
        /// </summary>
        public int EndDate
        {
            get { return ToInt(this.dateEnd.Value); }
        }

        /// <summary>
        /// 把区间放到搜索条上（界面自己选了缺省区间时）
        /// </summary>
        public void SetRange(DateTime begin, DateTime end)
        {
            this.dateBegin.Value = begin;
            this.dateEnd.Value = end;
        }

        private static int ToInt(DateTime date)
        {
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (null != OnSearchButtonClick) OnSearchButtonClick(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.dateBegin = new System.Windows.Forms.DateTimePicker();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblBegin = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(3, 11);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(53, 12);
            this.lblBegin.TabIndex = 0;
            this.lblBegin.Text = "开始时间";
            // 
            // dateBegin
            // 
            this.dateBegin.Location = new System.Drawing.Point(62, 5);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(110, 21);
            this.dateBegin.TabIndex = 1;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(178, 11);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(53, 12);
            this.lblEnd.TabIndex = 2;
            this.lblEnd.Text = "截止时间";
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(237, 5);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(110, 21);
            this.dateEnd.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(353, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(69, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // QFIISearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.btnSearch);
            this.Name = "QFIISearchItem";
            this.Size = new System.Drawing.Size(800, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 精锐席位的标题搜索条：与 QFII 揭秘相同的日期区间查询条
    /// </summary>
    public class Holders_L_Title : QFIISearchItem
    {
    }
}
