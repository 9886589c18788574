/*
 * A stock view that fills the shared PriceDetail list of the current security page by page from
 * the quote service. A security change or an entry-view target clears the list and requests 100
 * items from offset 1. Each usable response for the current security is appended, sorted and
 * drawn, and then the next page is requested from Count + 1, so paging continues until a response
 * comes back empty. Index securities get no requests. Double-clicking the chart jumps to FN.Real.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("价量明细")]
    [SmartPart]
    public class PriceDetailCombine : JStockView<PriceDetailControl>
    {
        /// <summary>
        /// Injected through StockQuoteService; the handlers call it without a null check.
        /// </summary>
        IStockQuote stockQuote = null;

        LinkController linkController = null;

        public PriceDetailCombine()
            : base()
        {
            // On a security change, the enabled view redraws, clears the old rows and restarts
            // paging from offset 1.
            Custom.Data.SecurityChanged += new EventHandler<JEventArgs<SecurityData>>(
                delegate(object sender, JEventArgs<SecurityData> e)
                {
                    if (!Enabled) return;

                    DataChart.Draw();

                    Custom.Data.SED.PriceDetail.Clear();

                    if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        stockQuote.RequestPriceDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 100);
                    }
                }
            );
            DataChart.DoubleClick += new EventHandler(
            delegate(object sender, EventArgs e)
            {
                linkController.JumpTo(FN.Real);
            }
            );
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        /// <summary>
        /// 键盘精灵的定位响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only acts when the broadcast target affects this view.
            if (e.Data.Affect(this))
            {
                Custom.Data.SED.PriceDetail.Clear();

                if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    stockQuote.RequestPriceDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 100);
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/PRICE_DETAIL_RESPONSE")]
        public void OnPriceDetailDataResponse(object sender, ResponseEventArgs<PriceDetail, int> e)
        {
            if (!Enabled) return;
            if (e.Usable)
            {
                // An empty response stops the chain, because only a non-empty one triggers the
                // next request.
                if (e.Data.Count > 0)
                {
                    // Responses for a different security, such as one that arrives after a switch,
                    // are dropped.
                    if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                    {
                        #region 后续处理
                        PriceDetail pd = Custom.Data.SED.PriceDetail;
                        pd.AddRange(e.Data.Items);
                        pd.Sort();
                        DataChart.Draw();

                        if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            // Example: after the first page of 100 rows, pd.Count is 100, so the
                            // next request starts at 101.
                            stockQuote.RequestPriceDetail(e.Data.SecurityExchange, e.Data.SecurityID, pd.Count + 1, 100);
                        }
                        #endregion
                    }
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Only reacts when the request object is this view; it continues from Count + 1
            // without clearing.
            if (Equals(e.Data))
            {
                if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    stockQuote.RequestPriceDetail(Custom.Data.SecurityExchange, Custom.Data.SecurityID, Custom.Data.SED.PriceDetail.Count + 1, 100);
                }
            }
        }

    }
}
