/*
 * Shows the warehouse report chart for the current security, redrawing it between Hide and Show on
 * security change, init and entry, and requesting transactions from the quote service at those
 * points. Entry creates a 10-minute timer on first use and enables it. Each tick asks the
 * quick-win service for CW data through RequestCW, and a CloseView for this view stops the timer.
 * TRANSACTION_RESPONSE stores items for the matching security in the shared data without
 * redrawing.
 */
namespace BRITEZA.XTrend.Modules
{
    using System;
    using System.Windows.Forms;
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using BRITEZA.XTrend.Services;
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;

    [SmartPart]
    public class WareHouseView : StockChartView<WareHouseReportChart>
    {
        /// <summary>
        /// Created lazily on first entry and reused afterwards, so the Tick handler is attached
        /// only once.
        /// </summary>
        private Timer timer;
        private IStockQuote stockQuote = null;
        private LinkController linkController = null;
        /// <summary>
        /// Set through QWService; only RequestCW uses it.
        /// </summary>
        private IQuickWin quickWin = null;

        public WareHouseView() : base()
        {
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;

                // The chart is drawn while the view is hidden, so it becomes visible again only
                // after the draw finishes.
                Hide();
                DataChart.Draw();
                Show();

                if (Enabled)
                {
                    stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
                }
            };
        }

        [ServiceDependency()]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [CreateNew()]
        public LinkController LinkController
        {
            set { linkController = value; }
        }
        
        [ServiceDependency()]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        private void RequestCW()
        {
            // Passes the fixed arguments 2 and -2 together with the date held in
            // MarketOverview.OrigDate, so the request follows the market date the shared data last
            // recorded.
            quickWin.RequestCW(Custom.Data.SecurityExchange, Custom.Data.SecurityID, (Byte)2, -2, Custom.Data.SED.MarketOverview.OrigDate);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive while the view is disabled are skipped, but the timer keeps
            // running until CloseView stops it.
            if (Enabled)
            {
                RequestCW();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                // The same hide, draw and show sequence as the security-change handler, followed
                // by a transaction request but no timer.
                Hide();
                DataChart.Draw();
                Show();
                stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                Hide();
                DataChart.Draw();
                Show();

                stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);

                if (timer == null)
                {
                    timer = new Timer();
                    // 600000 ms is 10 minutes; entry itself sends no CW request, so the first one
                    // goes out only after the first tick.
                    timer.Interval = 600000;
                    timer.Tick += new EventHandler(timer_Tick);
                }

                timer.Enabled = true;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            // Only a CloseView carrying this view stops the timer; other views' closes leave it
            // enabled.
            if (e.Data.Equals(this))
            {
                if (timer != null)
                    timer.Enabled = false;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_RESPONSE")]
        public void OnTransactionDataResponse(object sender, ResponseEventArgs<Transaction, int> e)
        {
            if (!Enabled) return;

            if (e.Usable)
            {
                // Transactions for any security other than the current one are ignored.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange &&
                    Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // This handler stores the items but does not redraw the chart.
                    Custom.Data.SED.Transaction.Items = e.Data.Items;
                }
            }
        }
    }
}
