/*
 * Search bar with a seat-name box and a button. A click raises OnSearchButtonClick only when the
 * box has text, and the handler reads it through SeatName.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 龙虎榜搜索面板
    /// </summary>
    public partial class SeatAnalysisSeachItem : UserControl
    {
        public event EventHandler OnSearchButtonClick;
        /// <summary>
        /// 龙虎榜查询面板构造函数
        /// </summary>
        public SeatAnalysisSeachItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 席位名称
        /// </summary>
        public string SeatName
        {
            get
            {
                // The raw text is returned without trimming.
                return this.txtSeatName.Text;
            }
        }

        private void btnSeatSearch_Click(object sender, EventArgs e)
        {
            // Only empty text is blocked, so whitespace-only input such as "  " still raises the
            // event.
            if (!String.IsNullOrEmpty(SeatName) && OnSearchButtonClick != null)
                OnSearchButtonClick(this, EventArgs.Empty);
        }
    }
}
