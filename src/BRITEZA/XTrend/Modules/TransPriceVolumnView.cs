/*
 * Shows the latest price-detail rows for the current security in a tip control, and opens the
 * trade ticker on double-click. Security changes and entry into the view redraw first and then
 * route through OnRequest, which asks the quote service for price detail. PRICE_DETAIL_RESPONSE
 * replaces the shared items for the matching security and redraws.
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
    public class TransPriceVolumnView : StockChartView<PriceDetailTipControl>
    {
        private IStockQuote stockQuote = null;
        /// <summary>
        /// Created new for this view by the CreateNew attribute on its setter; only the
        /// double-click handler uses it.
        /// </summary>
        private LinkController linkController = null;

        public TransPriceVolumnView()
            : base()
        {
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;

                DataChart.Draw();
                // Passing this view as the data satisfies OnRequest's equality check, the same
                // test applied to requests arriving on the Request topic.
                OnRequest(null, new JEventArgs<Object>(this));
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

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            if (this.Equals(e.Data))
            {
                // Called only after the equality check, so Request messages meant for other views
                // never reach the quote service.
                stockQuote.RequestPriceDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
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

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/PRICE_DETAIL_RESPONSE")]
        public void OnPriceDetailDataResponse(object sender, ResponseEventArgs<PriceDetail, int> e)
        {
            if (!Enabled) return;

            if (e.Usable)
            {
                // Rows for a security the user has since switched away from are dropped.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange &&
                    Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // The whole item set is replaced rather than merged, so the chart shows only
                    // the latest response.
                    Custom.Data.SED.PriceDetail.Items = e.Data.Items;

                    DataChart.Draw();
                }
            }
        }
    }
}
