/*
 * Dialog whose whole client area is one injected AGLJJLR chart control.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// A股累计净流入窗口（命令 AInFlow）：显示 AGLJJLR 的当日与累计资金净流入图。
    /// </summary>
    public class AGLJJLRView : FrmDialog
    {
        public AGLJJLRView()
        {
            this.Text = "A股资金累计净流入";
            this.ClientSize = new Size(831, 472);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = BRITEZA.XTrend.Common.Custom.GetFormIcon();
        }

        /// <summary>
        /// Write-only and marked CreateNew, so the container supplies the control; the setter docks
        /// it to fill and adds it to Controls.
        /// </summary>
        [CreateNew]
        public AGLJJLR AGLJJLR
        {
            set
            {
                value.Dock = DockStyle.Fill;
                this.Controls.Add(value);
            }
        }
    }
}
