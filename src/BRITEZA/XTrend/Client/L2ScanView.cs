/*
 * Hosts an injected L2AdvView and initializes it when the window loads. It listens on the shared
 * quote Request topic, and when the event's Data is this window it passes the request on to
 * L2AdvView with the view itself as Data, so the hosted view handles it as if it had been targeted
 * directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 盘中扫描（命令 InTrading）：L2AdvView 的委托明细、即时成交榜、大买单与大卖单委排行；
    /// 行情的定时请求到本窗口时转给 L2AdvView。
    /// </summary>
    public class L2ScanView : FrmDialog
    {
        private L2AdvView l2AdvView = null;

        public L2ScanView()
        {
            this.Text = "盘中扫描";
            this.ClientSize = new Size(600, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        [CreateNew]
        public L2AdvView L2AdvView
        {
            set
            {
                l2AdvView = value;
                l2AdvView.Dock = DockStyle.Fill;
                this.Controls.Add(l2AdvView);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Init runs after base.OnLoad, so the L2AdvView setter must already have run by the
            // time the window is shown.
            l2AdvView.Init();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Requests aimed at other windows are ignored.
            if (this.Equals(e.Data)) l2AdvView.OnRequest(sender, new JEventArgs<object>(l2AdvView));
        }
    }
}
