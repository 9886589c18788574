/*
 * Draws the chip chart for the current security from daily K-line bars, and asks the quote service
 * for those bars only when the shared day series is empty. A security change or entry into the
 * view first redraws with whatever bars are already cached, then calls RequestDayKLine. The
 * asynchronous KLINE_DATA_RESPONSE fills the shared day series and redraws. Axis changes published
 * on the KLineXYStatusChanged topic are copied onto the chart so it stays aligned with them.
 */
namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;

    [SmartPart]
    public class ChipKLineElementsView : StockChartView<ChipKLineElementsChart>
    {
        /// <summary>
        /// Set by the container through StockQuoteService; RequestDayKLine calls it with no null
        /// check, so it must be injected before any event reaches the view.
        /// </summary>
        private BRITEZA.XTrend.Services.IStockQuote stockQuote = null;

        public ChipKLineElementsView() : base()
        {
            // Drawing before the request lets the chart show cached bars at once; it is drawn
            // again when a response arrives.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;
                DataChart.Draw();
                RequestDayKLine();
            };
        }

        [ServiceDependency]
        public BRITEZA.XTrend.Services.IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                DataChart.Draw();
                RequestDayKLine();
            }
        }

        /// <summary>
        /// 筹码由日K线推算：分时画面里还没有日K线时取最近 120 根（同 KLineCombine 无本地数据时）
        /// </summary>
        private void RequestDayKLine()
        {
            if (Custom.Data.SED.CurrentKData.GetKLineData(KLineRequestType.KC_DAY_CLOSE).Count == 0)
                stockQuote.RequestKLineData2(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 3, 2, 0, -120);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, BRITEZA.XTrend.Services.KLineDataResponseTag> e)
        {
            KLineData day = Custom.Data.SED.CurrentKData.GetKLineData(KLineRequestType.KC_DAY_CLOSE);
            // Responses are accepted only if their tag type equals the 3 that RequestDayKLine
            // passes and the day series is still empty, so bars already held are never
            // overwritten.
            if (!Enabled || !e.Usable || e.Tag.KLineType != 3 || day.Count > 0) return;
            // A late response for a security the user has since left is dropped, because only data
            // for the current exchange and ID is stored.
            if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
            {
                day.ResetItems(e.Data.Items);
                DataChart.Draw();
            }
        }

        /// <summary>
        /// 接收X,Y轴变化情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            // A hidden or disabled view ignores axis changes, so it keeps its old XYStatus until
            // the next change arrives while it is shown.
            if (!Enabled || !Visible)
                return;

            DataChart.XYStatus = e.Data;
            DataChart.Draw();
        }
    }
}
