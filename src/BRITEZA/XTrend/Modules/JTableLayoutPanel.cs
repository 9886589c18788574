/*
 * Subclasses TableLayoutPanel and only sets DoubleBuffered in its constructor; all layout
 * behaviour is inherited as is.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 双缓冲的表格布局面板（重绘时不闪烁）
    /// </summary>
    public class JTableLayoutPanel : TableLayoutPanel
    {
        public JTableLayoutPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
