/*
 * Hosts two switchable views for the current security, selected by the tbTV toolbar: index 0 shows
 * pnlTV with three category charts, and index 1 shows the chip chart. Changes of security, entry
 * view, K-line cursor status or K-line period redraw the visible charts and call GetTopViewData.
 * For view 0, GetTopViewData fetches any statistics that are not yet cached in Custom.Data for the
 * Shanghai exchange. It runs one background fetch per chart, each stores its result and then
 * redraws only its own chart. Page keys on any chart and the mouse wheel move to another security
 * through Custom.Data.Next.
 */
using System;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public partial class TopViewZoneCombine : UserControl
    {
        #region Fields
        /// <summary>
        /// Exchange passed to Custom.Data for every Exist and Add in GetTopViewData; changing
        /// it changes which cached lists are checked and filled.
        /// </summary>
        private const byte ShanghaiExchange = Const.ExchangeOfSHA;
        #endregion

        #region Constructors
        public TopViewZoneCombine()
        {
            InitializeComponent();

            // Redraws the visible charts first with whatever data is already cached, then starts
            // fetches for anything missing; while the control is disabled, the change is ignored.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (Enabled == false) return;

                switch (tbTV.Current)
                {
                    case 0:
                        categoryAccountChart.Draw();
						categoryIntervalElementsChart.Draw();
                        categoryFundsFlowChart.Draw();
                        break;
                    case 1:  // Top View
                        topViewChipChart.Draw();
                        break;
                }

                GetTopViewData();
            };

            // All four charts share one key handler, so paging works whichever chart has focus.
            this.categoryAccountChart.KeyDown += new KeyEventHandler(chart_KeyDown);
            this.categoryIntervalElementsChart.KeyDown += new KeyEventHandler(chart_KeyDown);
            this.categoryFundsFlowChart.KeyDown += new KeyEventHandler(chart_KeyDown);
            this.topViewChipChart.KeyDown += new KeyEventHandler(chart_KeyDown);

            // The two bottom-docked charts each take a third of the panel, and the fill-docked
            // account chart gets the rest: at height 625, each gets 208 (integer division),
            // leaving 209.
            pnlTV.SizeChanged += delegate
            {
                categoryIntervalElementsChart.Height = pnlTV.Height / 3;
                categoryFundsFlowChart.Height = pnlTV.Height / 3;
            };
        }
        #endregion

        #region Properties
        /// <summary>
        /// Injected as a service dependency and used only inside the background fetch delegates.
        /// </summary>
        private RemotingService remoting = null;
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }
        #endregion

        #region Methods
        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Refetches only when the entry-view target applies to this control.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                GetTopViewData();
            }
        }

        private void GetTopViewData()
        {
            switch (tbTV.Current)
            {
                case 0:
                    // Index securities and securities outside the Shanghai exchange get no fetch,
                    // and the charts keep what they last drew.
                    if (Custom.Data.SED.CurrentStaticInfo.IsIndex) return;
                    if (Custom.Data.SecurityExchange != Const.ExchangeOfSHA) return;

                    Common.Action action1 = null;
                    Common.Action action2 = null;
                    Common.Action action3 = null;

                    TopViewPeriod period;
                    // Day, week and month periods map directly; any other K-line period falls back
                    // to daily data.
                    switch(Custom.Data.SED.CurrentKData.Periods)
                    {
                        case KLineDatePeriods.Day1 : period = TopViewPeriod.Daily; break;
                        case KLineDatePeriods.Week1 : period = TopViewPeriod.Weekly; break;
                        case KLineDatePeriods.Month1 : period = TopViewPeriod.Monthly; break;
                        default : period = TopViewPeriod.Daily; break;
                    }

                    // Each of these three objects is both the key checked with Exist and, once
                    // filled by its fetch, the entry added to the cache.
                    AreaBigTypeStatData areaBigTypeStatData = new AreaBigTypeStatData(Custom.Data, period);
                    areaBigTypeStatData.SecurityID = Custom.Data.SecurityID;

                    AreaTypeStatData areaTypeStatData = new AreaTypeStatData(Custom.Data, period);
                    areaTypeStatData.SecurityID = Custom.Data.SecurityID;

                    HolderTypeStatData holderTypeStatData = new HolderTypeStatData(Custom.Data, period);
                    holderTypeStatData.SecurityID = Custom.Data.SecurityID;

                    // Each statistic is checked and fetched on its own, and the chart passed with
                    // it is the one redrawn by that fetch's completion step.
                    if (!Custom.Data[ShanghaiExchange].AreaBigTypeStatDataList.Exist(areaBigTypeStatData))
                    {
                        if (action1 == null) action1 = delegate
                        {
                            areaBigTypeStatData.GetAreaBigTypeStatLineData().Items = remoting.GetStockTopViewDataSelector().GetAreaBigTypeStatListByStockCode(areaBigTypeStatData.SecurityID, period);
                            Custom.Data[ShanghaiExchange].AreaBigTypeStatDataList.Add(areaBigTypeStatData);
                        };
                        Common.Action endAction1 = delegate
                        {
                            categoryAccountChart.Draw();
                        };
                        Utility.ExecuteAsync(action1, endAction1, categoryAccountChart);
                    }
                    if (!Custom.Data[ShanghaiExchange].AreaTypeStatDataList.Exist(areaTypeStatData))
                    {
                        if (action2 == null) action2 = delegate
                        {
                            areaTypeStatData.GetAreaTypeStatLineData().Items = remoting.GetStockTopViewDataSelector().GetAreaTypeStat(areaTypeStatData.SecurityID, period);
                            Custom.Data[ShanghaiExchange].AreaTypeStatDataList.Add(areaTypeStatData);
                        };
                        Common.Action endAction2 = delegate
                        {
							categoryIntervalElementsChart.Draw();
                        };
                        Utility.ExecuteAsync(action2, endAction2, categoryIntervalElementsChart);
                    }
                    if (!Custom.Data[ShanghaiExchange].HolderTypeStatDataList.Exist(holderTypeStatData))
                    {
                        if (action3 == null) action3 = delegate
                        {
							holderTypeStatData.GetHolderTypeStatLineData().Items = remoting.GetStockTopViewDataSelector().GetHolderTypeStatList(holderTypeStatData.SecurityID, period);
							// The holder statistic needs two remote calls, its line items and its
							// ChuQuan items, before it is cached.
							holderTypeStatData.GetHolderTypeStatLineData().ChuQuanItems = remoting.GetStockTopViewDataSelector().GetChuQuan(holderTypeStatData.SecurityID);
                            // Checks again before adding, so two overlapping requests for the same
                            // key do not both add an entry.
                            if (!Custom.Data[ShanghaiExchange].HolderTypeStatDataList.Exist(holderTypeStatData))
                                Custom.Data[ShanghaiExchange].HolderTypeStatDataList.Add(holderTypeStatData);
                        };
                        Common.Action endAction3 = delegate
                        {
							categoryFundsFlowChart.Draw();
                        };
                        Utility.ExecuteAsync(action3, endAction3, categoryFundsFlowChart);
                    }

                    break;
                // The chip view has no data fetch here; it only redraws.
                case 1:
                    break;
            }
        }

		/// <summary>
		/// Passes the K-line cursor status to the visible view's charts only; charts in the hidden
		/// view keep their previous status.
		/// </summary>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
		public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
		{
			if (Enabled == false) return;

			switch (tbTV.Current)
			{
				case 0:
					this.categoryAccountChart.XYStatus = e.Data;
					this.categoryAccountChart.Draw();
					this.categoryIntervalElementsChart.XYStatus = e.Data;
					this.categoryIntervalElementsChart.Draw();
					this.categoryFundsFlowChart.XYStatus = e.Data;
					this.categoryFundsFlowChart.Draw();
					break;
				case 1:  // Top View
					this.topViewChipChart.XYStatus = e.Data;
					topViewChipChart.Draw();
					break;
				default:
					break;
			}
		}

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (Enabled == false) return;
            GetTopViewData();
        }

        /// <summary>
        /// Brings the chosen view to the front, redraws it, then fetches what it lacks.
        /// </summary>
        private void tbTV_ItemChanged(object sender, ItemEventArgs e)
        {
            switch (e.Index)
            {
                case 0:
                    this.pnlTV.BringToFront();
                    categoryAccountChart.Draw();
					categoryIntervalElementsChart.Draw();
                    categoryFundsFlowChart.Draw();
                    break;
                case 1:  // Top View
                    topViewChipChart.BringToFront();
                    topViewChipChart.Draw();
                    break;
            }

            GetTopViewData();
        }

        /// <summary>
        /// PageUp steps to the previous security (-1), and PageDown steps to the next one (+1).
        /// </summary>
        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp: Custom.Data.Next(-1); break;
                case Keys.PageDown: Custom.Data.Next(1); break;
                default: break;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One wheel notch (Delta 120) gives step 1, and Next(-1) then acts like PageUp. A
            // delta smaller than a full notch truncates to 0.
            int step = e.Delta / 120;
            Custom.Data.Next(-step);
        }
        #endregion
        #endregion

    }
}
