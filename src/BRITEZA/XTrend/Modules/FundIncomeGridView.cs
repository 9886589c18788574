/*
 * Stacks a fund grid and a fund-share grid, both docked to fill the same area, and lets the caller
 * pick which one shows by z-order.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class FundIncomeGridView : UserControl
    {
        public FundIncomeGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 置前选中控件
        /// </summary>
        /// <param name="flag">true ： fundGridView false： fundShareGridView</param>
        public void BringToFrontControl(bool flag)
        {
            // Only the front grid can be seen, because both grids fill the whole control.
            if (flag)
            {
                fundGridView.BringToFront();
            }
            else
            {
                fundShareGridView.BringToFront();
            }
        }

        public FundGridView FundGridViewInstance { get { return fundGridView; } }

        public FundShareGridView FundShareGridViewInstance { get { return fundShareGridView; } }
    }
}
