/*
 * Panel with a caption label above a seven-column grid, both filled only through Init.
 */
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 龙虎榜做多成功率列表面板
    /// </summary>
    public partial class SeatAnalysisMoreSuccess : UserControl
    {
        /// <summary>
        /// 龙虎榜做多成功率列表面板构造函数
        /// </summary>
        public SeatAnalysisMoreSuccess()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 根据传入近天数据是中列出做多成功率列表
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="lblName"></param>
        public void Init(DataTable dt, string lblName)
        {
            // The caption is set even when dt is null.
            this.lblSeatOperatorSort.Text = lblName;
            // Returning before the clear keeps the previous rows on null input, unlike
            // SeatAnalysisLatest.Init.
            if (dt == null) return;

            this.jDataGridView.Rows.Clear();
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                i++;
                // Rows are numbered from 1, followed by the table's first six columns in order.
                this.jDataGridView.Rows.Add(i, dr[0], dr[1], dr[2], dr[3], dr[4], dr[5]);
            }
        }
    }
}
