/*
 * Stacks three charts in a 240×641 control: the fund list fills the top and the two category
 * charts dock at the bottom. All three follow the shared Custom.Data model. When the security, the
 * K-line cursor or the period changes, the charts are redrawn. For a Shanghai index, area-type and
 * holder-type statistics are fetched over remoting with Utility.ExecuteAsync, cached in
 * Custom.Data's Shanghai slot, and drawn by the chart each belongs to. PageUp/PageDown on any
 * chart and the mouse wheel step through securities with Custom.Data.Next.
 */
using System;
using System.Windows.Forms;

using BRITEZA.RENRILIN;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules.Properties;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public partial class TopViewIndexZoneCombine : UserControl
    {
        /// <summary>
        /// Key into Custom.Data for the Shanghai slot, whose lists hold the cached statistics.
        /// </summary>
        private const byte HQ = Const.ExchangeOfSHA;

        private RemotingService remoting = null;

        public TopViewIndexZoneCombine()
        {
            InitializeComponent();
            // When the control is disabled, this handler skips both the redraw and the fetch.
            // Otherwise the charts first redraw from whatever is cached, and GetTopViewData may
            // then start fetches that redraw again later.
            Custom.Data.SecurityChanged += delegate
            {
                if (!this.Enabled)
                    return;
                boardFundListChart.Draw();
                categoryAccountChart.Draw();
                categoryFundsFlowChart.Draw();
                this.GetTopViewData();
            };

            boardFundListChart.KeyDown += new KeyEventHandler(chart_KeyDown);
            categoryAccountChart.KeyDown += new KeyEventHandler(chart_KeyDown);
            categoryFundsFlowChart.KeyDown += new KeyEventHandler(chart_KeyDown);
        }

        /// <summary>
        /// Filled in by the framework. The background actions in GetTopViewData call through it, so
        /// it must be set before any fetch runs.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService { set { remoting = value; } }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only reacts when the entry target applies to this control.
            if (e.Data.Affect(this))
            {
                this.GetTopViewData();
            }
        }

        private void GetTopViewData()
        {
            // Fetches only when the current security is on Shanghai and the slot's current static
            // info is an index. Otherwise the charts keep their cached data.
            if (Custom.Data.SecurityExchange == Const.ExchangeOfSHA && Custom.Data[HQ].CurrentStaticInfo.IsIndex)
            {
                TopViewPeriod period;
                // Any other period, such as a minute period, falls back to Day and so shares the
                // daily statistics.
                switch (Custom.Data.SED.CurrentKData.Periods)
                {
                    case KLineDatePeriods.Day:
                        period = TopViewPeriod.Day;
                        break;
                    case KLineDatePeriods.Week:
                        period = TopViewPeriod.Week;
                        break;
                    case KLineDatePeriods.Month:
                        period = TopViewPeriod.Month;
                        break;
                    default:
                        period = TopViewPeriod.Day;
                        break;
                }

                IndexAreaTypeStatData indexAreaTypeStatData = new IndexAreaTypeStatData(Custom.Data, period);
                // This fixed ID is used for both lookups, whichever index is on screen.
                indexAreaTypeStatData.SecurityID = "000001";
                // The remote call is made only when no matching entry is already in the list, so
                // repeated events for the same period reuse the cache.
                if (!Custom.Data[HQ].IndexAreaTypeStatDataList.Exist(indexAreaTypeStatData))
                {
                    BRITEZA.XTrend.Common.Action action = delegate
                    {
                        // The action does the remote query and the caching. The callback only
                        // redraws the chart that ExecuteAsync also receives.
                        var dataSelector = remoting.GetIndexTopViewDataSelector();
                        indexAreaTypeStatData.GetIndexAreaTypeStatLineData().Items =
                            dataSelector.GetIndexAreaTypeStat(period);
                        // The entry is added only after its Items are filled.
                        Custom.Data[HQ].IndexAreaTypeStatDataList.Add(indexAreaTypeStatData);
                    };

                    BRITEZA.XTrend.Common.Action callback = delegate
                        {
                            categoryAccountChart.Draw();
                        };

                    Utility.ExecuteAsync(action, callback, categoryAccountChart);
                }

                // Holder-type statistics follow the same pattern, but they are drawn by
                // categoryFundsFlowChart rather than categoryAccountChart.
                IndexHolderTypeStatData indexHolderTypeStatData = new IndexHolderTypeStatData(Custom.Data, period);
                indexHolderTypeStatData.SecurityID = "000001";
                if (!Custom.Data[HQ].IndexHolderTypeStatDataList.Exist(indexHolderTypeStatData))
                {
                    BRITEZA.XTrend.Common.Action action2 = delegate
                    {
                        var dataSelector = remoting.GetIndexTopViewDataSelector();
                        indexHolderTypeStatData.GetIndexHolderTypeStatLineData().Items =
                            dataSelector.GetIndexHolderTypeStat(period);
                        Custom.Data[HQ].IndexHolderTypeStatDataList.Add(indexHolderTypeStatData);
                    };

                    BRITEZA.XTrend.Common.Action callback2 = delegate
                        {
                            categoryFundsFlowChart.Draw();
                        };

                    Utility.ExecuteAsync(action2, callback2, categoryFundsFlowChart);
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            if (!this.Enabled)
                return;
            // The same cursor status goes to all three charts so they line up with the K-line
            // view.
            this.boardFundListChart.XYStatus = e.Data;
            this.boardFundListChart.Draw();
            this.categoryAccountChart.XYStatus = e.Data;
            this.categoryAccountChart.Draw();
            this.categoryFundsFlowChart.XYStatus = e.Data;
            this.categoryFundsFlowChart.Draw();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!this.Enabled)
                return;
            // A period change only triggers the fetch; any redraw comes from the fetch callbacks.
            this.GetTopViewData();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Each bottom chart gets a third of the height. At 641 that is 213 each, leaving 215
            // for the Fill chart.
            this.categoryAccountChart.Height = this.Height / 3;
            this.categoryFundsFlowChart.Height = this.Height / 3;
        }

        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    // PageUp moves back one security and PageDown moves forward one.
                    Custom.Data.Next(-1);
                    break;
                case Keys.PageDown:
                    Custom.Data.Next(1);
                    break;
            }
        }

        /// <summary>
        /// 鼠标滚动处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One notch up gives 120/120 = 1, so Next(-1), the same as PageUp. Integer division
            // drops partial deltas below one notch, and the base handler is not called.
            int delta = e.Delta / SystemInformation.MouseWheelScrollDelta;
            Custom.Data.Next(-delta);
        }
    }
}
