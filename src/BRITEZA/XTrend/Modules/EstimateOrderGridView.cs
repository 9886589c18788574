/*
 * Stacks two grids docked to fill the same space and shows one of them by raising it to the front.
 * The instance properties give callers each grid so they can bind and set it up.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class EstimateOrderGridView : UserControl
    {
        public EstimateOrderGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True raises the EstimateGridView and false raises the EstimateShareGridView; the other
        /// grid stays underneath.
        /// </summary>
        public void BringToFrontControl(bool flag)
        {
            if (flag)
            {
                this.estimateGridView.BringToFront();
            }
            else
            {
                this.estimateShareGridView.BringToFront();
            }
        }

        /// <summary>
        /// 重要性或者实用性获取控件实例
        /// </summary>
        public EstimateGridView EstimateGridViewInstance
        {
            get
            {
                return estimateGridView;
            }
        }

        /// <summary>
        /// 股东评论获取控件实例
        /// </summary>
        public EstimateShareGridView EstimateShareGridViewInstance
        {
            get
            {
                return estimateShareGridView;
            }
        }
    }
}
