using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class FrmBRITEZA : Form
    {
        public FrmBRITEZA()
        {
            // Keys typed in a child control reach the form first, so OnKeyPress/OnKeyDown
            // overrides (Enter to log in, Escape to cancel) see them.
            this.KeyPreview = true;
        }
    }
}
