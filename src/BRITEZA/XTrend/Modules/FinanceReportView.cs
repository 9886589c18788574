/*
 * Redraws the finance report chart when the current security changes while the view is enabled, or
 * when an entry-view event targets this view; it requests no data of its own.
 */
namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using BRITEZA.XTrend.Services;
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;

    [SmartPart]
    public class FinanceReportView : StockChartView<FinanceReportChart>
    {
        public FinanceReportView() : base()
        {
            // While the view is disabled, security changes are skipped, so the chart may stay
            // stale until the next entry event redraws it.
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
    }
}
