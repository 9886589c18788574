/*
 * Shows a market ranking chart for one exchange and security subtype, both set from the string
 * parameters of its navigation target. Entering the view clears a cached ranking that belongs to
 * another subtype and asks the quote service for fresh data. A ranking response is kept in the
 * shared Data store and drawn only when it matches this view's exchange and subtype. Selecting a
 * row makes that security current and jumps to the real-time view. The quote service and link
 * controller are injected through the setters.
 */
using System;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC;
using System.Net.NetworkInformation;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;
    [CombineInfo("排行榜")]
    [SmartPart]
    public class RankCombine : JStockView<MarketRankReportChart>
    {
        private IStockQuote stockQuote = null;
        private LinkController linkController = null;

        public RankCombine()
        {
            // Empty selections are ignored. The handler relies on linkController having been
            // injected before any row can be selected.
            this.DataChart.SecuritySelected += new EventHandler<JEventArgs<SecurityData>>(delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!e.Data.IsEmpty)
                {
                    Data.SetCurrent(e.Data.SecurityExchange, e.Data.SecurityID);
                    linkController.JumpTo(FN.Real);
                }
            });

            
        }

        #region Public Service

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }
        [CreateNew]
	    public LinkController LinkController
	    {
            set { linkController = value; }
	    }

        #endregion

        #region Public Target

        [TargetParameter("交易所")]
        public string SecurityExchange
        {
            get { return DataChart.SecurityExchange.ToString(); }
            set
            {
                // Null leaves the exchange unchanged. Text such as "1" becomes byte 1, while
                // non-numeric text throws FormatException and anything above 255 throws
                // OverflowException.
                if (value != null)
                {
                    DataChart.SecurityExchange = byte.Parse(value);
                }
            }
        }

        [TargetParameter("品种")]
        public string SecuritySubType
        {
            get { return DataChart.SecuritySubType.ToString(); }
            set
            {
                if (value != null)
                {
                    DataChart.SecuritySubType = byte.Parse(value);
                }
            }
        }

        #endregion


        #region event handing
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Passes this view as the event data, so the Equals test in OnRequest succeeds and the
            // request goes out.
            if (e.Data.Affect(this))
            {
                OnRequest(null, new JEventArgs<object>(this));
            }
        }
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_RANGKNG_RESPONSE")]
        public void OnMarketRankingDataResponse(object sender, ResponseEventArgs<MarketRanking> e)
        {
            // A disabled view ignores all responses, so its chart and the shared store are not
            // updated.
            if (!Enabled)
            {
                return;
            }

            if (e.Usable)
            {
                // The response topic is shared, so a ranking for another exchange or subtype is
                // dropped rather than drawn over this chart.
                if (e.Data.SecurityExchange == DataChart.SecurityExchange && e.Data.SecuritySubType == DataChart.SecuritySubType)
                {
                    Data[e.Data.SecurityExchange].MarketRanking = e.Data;
                    DataChart.Draw();
                }
            }
        }
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Other views publish on the same request topic, so this view acts only when the event
            // data is itself.
            if (this.Equals(e.Data))
            {
                // A cached ranking for another subtype is replaced with an empty one and drawn, so
                // old rows do not show while the new response is pending.
                if (Data[DataChart.SecurityExchange].MarketRanking.SecuritySubType != DataChart.SecuritySubType)
                {
                    Data[DataChart.SecurityExchange].MarketRanking = new MarketRanking();
                    DataChart.Draw();
                }
                this.stockQuote.RequestMarketRanking(DataChart.SecurityExchange,
                                                DataChart.SecuritySubType);
            }
        }

        #endregion
    }
}
