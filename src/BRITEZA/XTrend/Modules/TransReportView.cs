/*
 * Shows the transaction report for the current security and keeps it fresh by polling the quote
 * service. Init and entry events redraw and request the latest transactions. Entry also creates a
 * timer on first use and enables it, and a CloseView for this view disables it again. Each tick
 * requests only between 9:15 and 15:02 by MarketOverview.OrigTime. TRANSACTION_RESPONSE replaces
 * the shared items for the matching security before redrawing.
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
    public class TransReportView : StockChartView<MarketTransReportChart>
    {
        /// <summary>
        /// Created lazily in OnEntryView and kept for the life of the view, so re-entering only
        /// re-enables it instead of attaching another Tick handler.
        /// </summary>
        private Timer timer;
        private IStockQuote stockQuote = null;
        private LinkController linkController = null;

        public TransReportView(): base()
        {
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;

                DataChart.Draw();

                if (Enabled)
                {
                    stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
                }
            };

            DataChart.DoubleClick += delegate(object sender, EventArgs e)
            {
                linkController.JumpTo(FN.TradeTicker);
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

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so this handler reads the shared
        /// data without locking.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // OrigTime is compared as an HHMMSS integer: 91459 skips the request, 91500 and 150200
            // send it, and 150201 skips it.
            if (Enabled)
            {
                //9:15~15:02
                if(Custom.Data.SED.MarketOverview.OrigTime >= 91500 && 
                    Custom.Data.SED.MarketOverview.OrigTime <= 150200)
                    stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Init draws and requests once but starts no timer; polling begins only on entry.
            if (e.Data.Affect(this))
            {
                DataChart.Draw();
                stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                DataChart.Draw();

                stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);

                if (timer == null)
                {
                    timer = new Timer();
                    // Interval is in milliseconds, so the view polls every 3 seconds while the
                    // timer is enabled.
                    timer.Interval = 3000;
                    timer.Tick += new EventHandler(timer_Tick);
                }

                timer.Enabled = true;
            }
        }
        
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            // CloseView carries the closing view itself, so closing other views leaves this timer
            // running.
            if(e.Data.Equals( this ))
            {
                if(timer != null)
                    timer.Enabled = false;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_RESPONSE")]
        public void OnTransactionDataResponse(object sender, ResponseEventArgs<Transaction, int> e)
        {
            if (!Enabled) return;

            if (e.Usable)
            {
                // A response for a security other than the current one is ignored, which keeps
                // slow replies from overwriting a newer selection.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange &&
                    Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // The items are replaced wholesale with the 50 or fewer rows the request asked
                    // for.
                    Custom.Data.SED.Transaction.Items = e.Data.Items;

                    DataChart.Draw();
                }
            }
        }
    }
}
