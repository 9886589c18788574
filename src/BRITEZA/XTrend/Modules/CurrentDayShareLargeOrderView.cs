/*
 * Shows a two-part chart of the day's large buy and sell order sizes for the selected security.
 * The constructor hooks security changes so the chart is emptied, redrawn and a fresh request sent
 * through the stock quote service. Both the request topic and the entry-view topic lead to
 * OnRequest, and the response handler fills the chart only when the response is for the security
 * now shown. While the view is disabled, security changes and responses are ignored.
 */
using System.Drawing;
using System.Collections.Generic;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{    
    [SmartPart]
    public class CurrentDayShareLargeOrderView : StockChartView<TradeTotalChart>
    {
        /// <summary>
        /// Set only through StockQuoteService injection; OnRequest dereferences it, so injection
        /// has to happen before any request is raised.
        /// </summary>
        private IStockQuote stockQuote = null;

        public CurrentDayShareLargeOrderView()
        {
            DataChart.Title = "委托大单统计";

            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled)
                    return;
				
                // An empty part array wipes the previous security's figures, so stale numbers are
                // not shown while the new request is pending.
                DataChart.SetParts(new TagPartItem[] { });
                DataChart.Draw();
                this.OnRequest(null, new JEventArgs<object>(this));
            };
        }
		
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Equals here is this view's own Equals against the payload, so a request published by
            // another view on the shared topic is ignored and only requests naming this view reach
            // the service.
            if (Equals(e.Data))
            {
                stockQuote.RequestCurrentDayShareLargeOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
            }
        }
		
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Redraw and request only when Target.Affect says the entered target applies to this
            // view.
            if (e.Data.Affect(this))
            {
                DataChart.Draw();
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }
		
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/CURRENT_DAYSHARE_LARGE_ORDER_RESPONSE")]
        public void OnCurrentDayShareLargeOrderResponse(object sender, ResponseEventArgs<CurrentDayShareLargeOrder> e)
        {
            if (!Enabled) return;

            if (e.Usable)
            {
                // A late response for a previously selected security is dropped, because its
                // exchange and ID no longer match the current data.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    List<TagPartItem> parts = new List<TagPartItem>();
                    TagPartItem part = new TagPartItem();
                    part.Tag = "大买单";
                    part.Data = e.Data.BigBidSize;
                    // Buy uses style colour 0 and sell uses colour 1, so DefineColors must hold at
                    // least two entries.
                    part.Color = Custom.Style.DefineColors[0];

                    parts.Add(part);
					
                    // A new item is needed because the first is already in the list; reusing it
                    // would overwrite the buy entry.
                    part = new TagPartItem();
                    part.Tag = "大卖单";
                    part.Data = e.Data.BigOfferSize;
                    part.Color = Custom.Style.DefineColors[1];

                    parts.Add(part);

                    DataChart.SetParts(parts.ToArray());
                    DataChart.Draw();
                }
            }
        }
    }
}
