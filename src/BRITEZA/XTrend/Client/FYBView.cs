/*
 * Dialog hosting the injected QWFYB control and refreshing it every 10 seconds. The container
 * supplies the quick-win service, the link controller and the control through setters. OnLoad
 * hands the first two to the control and starts the timer, and closing the form stops it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Modules.QuickWin;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 风云看盘窗口（命令 QWFYB）：QWFYB 的各张实时榜单，每 10 秒更新一次（QWFYB.Require）；
    /// 双击个股跳到其K线。
    /// </summary>
    public class FYBView : FrmDialog
    {
        private QWFYB qwfyb = null;
        private IQuickWin quickWin = null;
        private LinkController linkController = null;
        private AppController appController = null;
        private Timer timer = new Timer();

        public FYBView()
        {
            this.Text = "风云看盘";
            this.ClientSize = new Size(725, 506);
            this.StartPosition = FormStartPosition.CenterScreen;
            // 10000 ms, so Require is called on the control once every 10 seconds.
            timer.Interval = 10000;
            timer.Tick += delegate { if (qwfyb != null) qwfyb.Require(); };
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [CreateNew]
        public QWFYB QWFYB
        {
            set
            {
                qwfyb = value;
                qwfyb.Dock = DockStyle.Fill;
                this.Controls.Add(qwfyb);
            }
        }

        public AppController AppController
        {
            set { appController = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Done at load rather than in the setters, because it needs both the control and the
            // injected services to be present.
            qwfyb.LinkController = linkController;
            qwfyb.StockQuote = quickWin;
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the refresh so Require is not called once the form has closed.
            timer.Stop();
            base.OnFormClosed(e);
        }
    }
}
