using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 竖直滚动条
    /// </summary>
    public class JVScrollBar : VScrollBar
    {
    }
}
