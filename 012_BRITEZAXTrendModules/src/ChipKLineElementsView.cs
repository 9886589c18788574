namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;

    /// <summary>
    /// Chip and candlestick element panel that follows the axis state of the candlestick chart.
    /// </summary>
    [SmartPart]
    public class ChipKLineElementsView : StockChartView<ChipKLineElementsChart>
    {
        public ChipKLineElementsView() : base()
        {
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!Enabled) return;
                DataChart.Draw();
            };
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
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
            // Hidden or disabled panels ignore axis changes; the next entry or security change
            // redraws them.
            if (!Enabled || !Visible)
                return;

            // The axis state must be set before Draw so the chart uses the new range.
            DataChart.XYStatus = e.Data;
            DataChart.Draw();
        }
    }
}
