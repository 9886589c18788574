/*
 * Shows a QWYZFX control in a dialog centred on screen. The control arrives through the
 * CreateNew-marked setter, which docks it to fill the dialog, so the dialog stays empty until that
 * property is set.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules.QuickWin;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 机构研究与资金（命令 JGYJYZ）：QWYZFX 的机构近期荐股与其历史荐股。
    /// </summary>
    public class QWYZFXView : FrmDialog
    {
        public QWYZFXView()
        {
            this.Text = "机构研究与资金";
            this.ClientSize = new Size(894, 617);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        [CreateNew]
        public QWYZFX QWYZFX
        {
            set
            {
                value.Dock = DockStyle.Fill;
                this.Controls.Add(value);
            }
        }
    }
}
