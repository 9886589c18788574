/*
 * Panel with a day-count box, a search button and a seven-column grid. A click reads the day count
 * through SearchDate and raises OnSearchButtonClick only when it parsed; a handler can then pass a
 * table to Init to refill the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 龙虎榜最近操作面板
    /// </summary>
    public partial class SeatAnalysisLatest : UserControl
    {
        public event EventHandler OnSearchButtonClick;
        /// <summary>
        /// 龙虎榜分析最近操作面板构造函数
        /// </summary>
        public SeatAnalysisLatest()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 查询的的近天数
        /// </summary>
        public int SearchDate
        {
            get
            {
                try
                {
                    // Non-numeric or empty text such as "abc" throws here, so each failed read
                    // also shows a message box.
                    return Convert.ToInt32(this.txtDay.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // -1 is the failure value btnSearch_Click checks, so a typed "-1" is treated
                    // like bad input.
                    return -1;
                }
            }
        }

        public void Init(DataTable dt)
        {
            // Clearing comes before the null check, so passing null leaves the grid empty.
            this.jDataGridView.Rows.Clear();
            if (dt == null) return;
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                i++;
                // The first cell is a 1-based row counter, and the table's first six columns fill
                // the rest; a table with fewer than six columns throws.
                this.jDataGridView.Rows.Add(i, dr[0], dr[1], dr[2], dr[3], dr[4], dr[5]);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // SearchDate is read first, so bad input shows its message and no event is raised.
            if (SearchDate != -1 && OnSearchButtonClick != null)
                OnSearchButtonClick(this, EventArgs.Empty);
        }
    }
}
