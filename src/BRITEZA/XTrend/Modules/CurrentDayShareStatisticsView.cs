/*
 * Draws a chart of the current security's trade values, split into eight buy and sell size
 * classes. When the security changes or the view is entered, the chart is cleared or redrawn and a
 * request is issued through OnRequest with this view as its data. OnRequest asks the quick-win
 * service for the current exchange and ID. The response handler turns matching data into tagged
 * chart parts. Every handler does nothing while the view is disabled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public class CurrentDayShareStatisticsView : StockChartView<TradeTotalChart>
    {
        /// <summary>
        /// Injected by the service dependency setter and used only by OnRequest.
        /// </summary>
        IStockQuote stockQuote = null;
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {set{this.stockQuote = value;}}

        IQuickWin quickWin = null;
        [ServiceDependency]
        public IQuickWin QWService
        {
            set { this.quickWin = value; }
        }

        public CurrentDayShareStatisticsView()
        {
            DataChart.Title = "成交单统计";
            // Parts are cleared with an empty array before redrawing, so the previous security's
            // figures are not shown while the new request is outstanding.
            Custom.Data.SecurityChanged += delegate
            {
                if (!this.Enabled)
                {
                    return;
                }
                DataChart.SetParts(new TagPartItem[0]);
                this.DataChart.Draw();
                // Calls OnRequest directly and passes itself as the data, so the Equals check
                // there succeeds.
                OnRequest(null, new JEventArgs<object>(this));
            };
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // OnRequest is also subscribed to the shared request topic. Only requests whose data
            // is this very instance trigger a query, and requests aimed at other views are
            // ignored.
            if (this.Equals(e.Data))
            {
                this.quickWin.Request50001(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Entry notifications for other targets are ignored.
            if (!e.Data.Affect(this))
            {
                return;
            }

            this.DataChart.Draw();
            // Entering the view redraws the current parts and then asks for fresh data.
            this.OnRequest(null, new JEventArgs<object>(this));
            
        }



        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE")]
        public void OnCurrentDayShareResponse(object sender, ResponseEventArgs<KMinedRealTimeData> e)
        {
            // A response is dropped when the view is disabled, when it is flagged unusable, or
            // when it belongs to a security other than the current one. This keeps a late reply
            // for a previous security from replacing the chart.
            if (!Enabled)
            {
                return;
            }
            if (e.Usable)
            {
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // Eight parts are added in a fixed order, four buy classes from largest to
                    // smallest and then four sell classes. Part n takes Const.Colors[n], so the
                    // colour table needs at least eight entries.
                    List<TagPartItem> parts = new List<TagPartItem>();
                    TagPartItem part = new TagPartItem();
                    part.Tag = "超大买单";
                    part.Data = e.Data.BiggestBuyTradeValue;
                    part.Color = Const.Colors[0];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "大买单";
                    part.Data = e.Data.BigBuyTradeValue;
                    part.Color = Const.Colors[1];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "中买单";
                    part.Data = e.Data.MiddleBuyTradeValue;
                    part.Color = Const.Colors[2];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "小买单";
                    part.Data = e.Data.SmallBuyTradeValue;
                    part.Color = Const.Colors[3];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "超大卖单";
                    part.Data = e.Data.BiggestSellTradeValue;
                    part.Color = Const.Colors[4];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "大卖单";
                    part.Data = e.Data.BigSellTradeValue;
                    part.Color = Const.Colors[5];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "中卖单";
                    part.Data = e.Data.MiddleSellTradeValue;
                    part.Color = Const.Colors[6];
                    parts.Add(part);

                    part = new TagPartItem();
                    part.Tag = "小卖单";
                    part.Data = e.Data.SmallSellTradeValue;
                    part.Color = Const.Colors[7];
                    parts.Add(part);

                    // Replaces all parts at once before drawing.
                    DataChart.SetParts(parts.ToArray());
                    this.DataChart.Draw();
                }
            }
        }
    }
}
