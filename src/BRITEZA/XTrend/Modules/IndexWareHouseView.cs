/*
 * A chart view redraws its chart whenever the current security changes or an InitView or EntryView
 * event targets it, hiding itself during each redraw. Entering the view also starts a timer that,
 * every ten minutes while the control is enabled, asks the injected IQuickWin service for CW data
 * on the current security. A CloseView event for this view pauses that timer. RequestCW needs
 * quickWin to have been set through its injected setter before the first tick.
 */
using System;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.GDI;


namespace BRITEZA.XTrend.Modules
{
    [SmartPartAttribute]
    public class IndexWareHouseView : StockChartView<WareHouseReportChart>
    {
        private IStockQuote stockQuote = null;
        private LinkController linkController = null;
        private IQuickWin quickWin = null;

        public IndexWareHouseView()
        {
            // The constructor subscribes this handler. On a security change a disabled view skips
            // the redraw, and an enabled one is hidden, redrawn and shown again.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!this.Enabled)
                {
                    return;
                }
                this.Hide();
                DataChart.Draw();
                this.Show();
            };
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set
            {
                stockQuote = value;
            }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set
            {
                quickWin = value;
            }
        }

        private void RequestCW()
        {
            // Exchange, ID and date are read from Custom.Data at tick time, so a security change
            // between ticks changes what the next request asks for.
            quickWin.RequestCW(Custom.Data.SecurityExchange,
                Custom.Data.SecurityID,
                2, -2,
                Custom.Data.SED.MarketOverview.OrigDate);
        }

        Timer timer;

        /// <summary>
        /// While the view is disabled, ticks still arrive but send no request.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                RequestCW();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Affect decides whether the broadcast Target is meant for this view; other views
            // ignore it.
            if (e.Data.Affect(this))
            {
                this.Hide();
                DataChart.Draw();
                this.Show();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.Hide();
                DataChart.Draw();
                this.Show();

                // 启动实时CW走势图更新
                if (timer == null)
                {
                    // The timer is created once and reused, so re-entering only re-enables it and
                    // Tick is subscribed a single time.
                    timer = new Timer();
                    // 60000 ms × 10 = 600000 ms, one tick every ten minutes. The first request
                    // comes after a full interval, not on entry.
                    timer.Interval = 60000 * 10;

                    timer.Tick += new EventHandler(timer_Tick);
                }

                timer.Enabled = true;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<Object> e)
        {
            // CloseView carries the closed object itself, so identity with this view is checked.
            // The timer is only paused and restarts on the next EntryView.
            if (e.Data.Equals(this) && timer != null)
            {
                timer.Enabled = false;
            }
        }
    }
}
