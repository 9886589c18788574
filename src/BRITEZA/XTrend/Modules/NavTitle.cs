/*
 * Shows a single bold, red, centered navigation title filling a one-cell table layout, and Title
 * reads and writes that label's text directly.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 主导航栏栏目名称控件
    /// </summary>
    public partial class NavTitle : UserControl
    {



        /// <summary>
        /// 构造
        /// </summary>
        public NavTitle()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// 导航标题
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
