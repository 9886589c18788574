/*
 * Shows minute data for a fixed security chosen by exchange rather than for the selected security.
 * The ID depends only on whether the current exchange equals the SHA constant. Fetches go through
 * OnRequest, either from the shared Request topic when its payload is this view, or directly on
 * entry. Matching MINUTE_DATA_RESPONSE messages with tag 0 are appended to the shared minute list
 * and drawn.
 */
namespace BRITEZA.XTrend.Modules
{
    using System;
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using BRITEZA.XTrend.Services;
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;

    [SmartPart]
    public class IndexMinuteView : StockChartView<IndexMChart>
    {
        private IStockQuote stockQuote = null;

        public IndexMinuteView() : base()
        {
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;
                DataChart.Draw();
            };
        }

        [ServiceDependency()]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // The Request topic is broadcast to every view; only a payload equal to this view
            // triggers a fetch, which is why OnEntryView passes itself as the data.
            if (this.Equals(e.Data))
            {
                // Every exchange other than SHA, SZA included, gets the 399001 ID.
                stockQuote.RequestMinuteData(Custom.Data.SecurityExchange, (Custom.Data.SecurityExchange == Const.ExchangeOfSHA) ? "000001" : "399001", 0);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                DataChart.Draw();
                OnRequest(null, new JEventArgs<Object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_DATA_RESPONSE")]
        public void OnMinuteDataResponse(object sender, ResponseEventArgs<MinuteData, int> e)
        {
            if (!Enabled) return;
 
            if(e.Usable)
            {
                // Responses with any tag other than 0 are ignored.
                if( e.Tag == 0 )
                {
                    // Each branch accepts data only when the current exchange and the response
                    // both match the same exchange and its fixed ID; for example, with SZA
                    // current, SHA 000001 data is dropped.
                    if(Custom.Data.SED.SecurityExchange == Const.ExchangeOfSHA &&
                        Const.ExchangeOfSHA == e.Data.SecurityExchange && 
                        "000001" == e.Data.SecurityID)
                    {
                        // The list is appended to, not replaced, so each accepted response adds
                        // one more entry.
                        Custom.Data.SED.MinuteDataList.Add(e.Data);
                        DataChart.Draw();
                    }
                    else if (Custom.Data.SED.SecurityExchange == Const.ExchangeOfSZA &&
                        Const.ExchangeOfSZA == e.Data.SecurityExchange && 
                        "399001" == e.Data.SecurityID)
                    {
                        Custom.Data.SED.MinuteDataList.Add(e.Data);
                        DataChart.Draw();
                    }
                }
            }
        }
    }
}
