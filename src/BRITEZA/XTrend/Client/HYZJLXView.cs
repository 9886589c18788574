/*
 * Fills itself with an injected HYZJLX chart and lets callers choose which chart it draws through
 * SetStyle. The HYZJLX setter must run before SetStyle, because SetStyle writes through the stored
 * instance.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules.QuickWin;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 资金流向窗口：显示 HYZJLX 的资金流向图，ZJLXView 与 ZZJLXView 的共同部分。
    /// </summary>
    public class HYZJLXView : FrmDialog
    {
        private HYZJLX hyzjlx = null;

        public HYZJLXView()
        {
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
            // The value is passed on unchecked; the documented styles are 1 to 4.
            hyzjlx.Style = style;
        }
    }
}
