/*
 * A Panel whose style allows a transparent or semi-transparent BackColor to be assigned.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 容器面板
    /// </summary>
    public class JPanel : Panel
    {
        public JPanel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
