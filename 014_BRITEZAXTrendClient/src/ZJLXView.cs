using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules.QuickWin;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 行业资金流向窗口（命令 MarketFunsFlow）：显示 HYZJLX 的行业资金流向图。
    /// </summary>
    public class ZJLXView : FrmDialog
    {
        private HYZJLX hyzjlx = null;

        public ZJLXView()
        {
            this.Text = "行业资金流向";
            this.ClientSize = new Size(849, 626);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        [CreateNew]
        public HYZJLX HYZJLX
        {
            set
            {
                hyzjlx = value;
                hyzjlx.Dock = DockStyle.Fill;
                this.Controls.Add(hyzjlx);
            }
        }

        /// <summary>
        /// 图的样式：1 行业资金流向，2 行业相对资金流向，3 权重股资金流向，4 权重股相对资金流向
        /// </summary>
        public void SetStyle(int style)
        {
            hyzjlx.Style = style;
        }
    }
}
