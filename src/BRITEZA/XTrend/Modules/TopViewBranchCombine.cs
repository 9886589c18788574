/*
 * Shows three stacked charts: a funds-flow chart filling the top, and a holder-category chart and
 * a top-ten chart docked at the bottom. GetTopViewData fetches Shanghai top-view data over
 * remoting on a background path and caches the results in per-exchange lists on Custom.Data. The
 * chart that shows each result is redrawn once the fetch completes. Fetching is triggered by a
 * security change, entry into the view, and a K-line period change. The control also passes K-line
 * cursor status to all three charts and moves between securities with PageUp, PageDown and the
 * mouse wheel.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Services;
using Action = BRITEZA.XTrend.Common.Action;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public partial class TopViewBranchCombine : UserControl
    {
        /// <summary>
        /// Injected by the setter and read only inside the background fetch delegates.
        /// </summary>
        RemotingService remoting = null;
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                this.remoting = value;
            }
        }


        public TopViewBranchCombine()
        {            
            InitializeComponent();
            // On a security change, the charts are redrawn first and then the new data is
            // requested.
            Custom.Data.SecurityChanged += delegate
            {
                if (!this.Enabled)
                {
                    return;
                }
                this.totalFundsFlowChart.Draw();
                this.categoryHolderChart.Draw();
                this.topTenChart.Draw();
                GetTopViewData();
            };

            this.totalFundsFlowChart.KeyDown += new KeyEventHandler(this.chart_KeyDown);
            this.categoryHolderChart.KeyDown += new KeyEventHandler(this.chart_KeyDown);
            this.topTenChart.KeyDown += new KeyEventHandler(this.chart_KeyDown);
        }


        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (!e.Data.Affect(this))
            {
                return;
            }
            this.GetTopViewData();
        }

        /// <summary>
        /// Chooses a period from the current K-line period, then starts fetches only for entries
        /// not yet cached. Shanghai stocks that are not indexes get top-view and holder-type data.
        /// The Shanghai index "000001" gets index holder-type and index top-view data. Any other
        /// security starts no fetch.
        /// </summary>
        private void GetTopViewData()
        {
            TopViewPeriod period;
            // Only weekly and monthly have their own data (the K-line has no quarterly period).
            // Daily and every other period fall back to weekly.
            switch (Custom.Data.SED.CurrentKData.Periods)
            {
                case KLineDatePeriods.周线:
                    period = TopViewPeriod.Weekly;
                    break;
                case KLineDatePeriods.月线:
                    period = TopViewPeriod.Monthly;
                    break;
                default:
                    period = TopViewPeriod.Weekly;
                    break;
            }
            if (Custom.Data.SecurityExchange == (byte)SecurityExchange.Shanghai && !Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                // The new object is both the lookup key for Exist and, when absent, the entry that
                // the background delegate fills and caches.
                StockTopViewDataData stockTopViewDataData = new StockTopViewDataData(Custom.Data, period);
                stockTopViewDataData.SecurityID = Custom.Data.SecurityID;
                Action tmpDelegate = null;
                // When the entry is already cached, no fetch or redraw is started here.
                if (!Custom.Data[(byte)SecurityExchange.Shanghai].StockTopViewDataList.Exist(stockTopViewDataData))
                {
                    tmpDelegate = delegate
                    {
                        // Runs through ExecuteAsync. It fills Items from the remote selector and
                        // then adds the entry to the Shanghai list. The completion delegate
                        // redraws the funds-flow chart.
                        stockTopViewDataData.GetStockTopViewDataLineData().Items = remoting.GetStockTopViewDataSelector().GetStockTopViewData(stockTopViewDataData.SecurityID, period);                    
                        Custom.Data[(byte)SecurityExchange.Shanghai].StockTopViewDataList.Add(stockTopViewDataData);
                    };
                    Action tmpDelegate2 = delegate
                    {
                        totalFundsFlowChart.Draw();
                    };
                    // The arguments are the work delegate, the completion delegate and this
                    // control. The index branch passes the target chart instead.
                    Utility.ExecuteAsync(tmpDelegate,tmpDelegate2,this);
                }

                HolderTypeStatData holderTypeStatData = new HolderTypeStatData(Custom.Data, period);
                holderTypeStatData.SecurityID = Custom.Data.SecurityID;
                Action tmpDelegate1 = null;
                if (!Custom.Data[(byte)SecurityExchange.Shanghai].HolderTypeStatDataList.Exist(holderTypeStatData))
                {
                    tmpDelegate1 = delegate
                      {
                          // The ex-rights items are fetched by security ID alone, without the
                          // period.
                          holderTypeStatData.GetHolderTypeStatLineData().Items = remoting.GetStockTopViewDataSelector().GetHolderTypeStatList(holderTypeStatData.SecurityID, period);
                          holderTypeStatData.GetHolderTypeStatLineData().ChuQuanItems = remoting.GetStockTopViewDataSelector().GetChuQuan(holderTypeStatData.SecurityID);
                          // Exist is checked again just before Add, so an identical entry cached
                          // by an overlapping request in the meantime is not added a second time.
                          if (!Custom.Data[(byte)SecurityExchange.Shanghai].HolderTypeStatDataList.Exist(holderTypeStatData))
                              Custom.Data[(byte)SecurityExchange.Shanghai].HolderTypeStatDataList.Add(holderTypeStatData);
                      };
                    Action tmpDelegate3 = delegate
                    {
                        categoryHolderChart.Draw();
                    };
                    Utility.ExecuteAsync(tmpDelegate1,tmpDelegate3,this);
                }
            }
            else if (Custom.Data.SecurityExchange == (byte)SecurityExchange.Shanghai && Custom.Data.SecurityID == "000001")
            {
                // Reached only when the first condition fails, so for a Shanghai index the ID must
                // be exactly "000001".
                IndexHolderTypeStatData indexHolderTypeStatData = new IndexHolderTypeStatData(Custom.Data, period);
                indexHolderTypeStatData.SecurityID = "000001";
                Action tmpDelegate1 = null;
                if (!Custom.Data[(byte)SecurityExchange.Shanghai].IndexHolderTypeStatDataList.Exist(indexHolderTypeStatData))
                {
                    tmpDelegate1 = delegate
                    {
                        // The index selector calls take only the period, not a security ID.
                        indexHolderTypeStatData.GetIndexHolderTypeStatLineData().Items = remoting.GetIndexTopViewDataSelector().GetIndexHolderTypeStat(period);
                        Custom.Data[(byte)SecurityExchange.Shanghai].IndexHolderTypeStatDataList.Add(indexHolderTypeStatData);
                    };
                    Action tmpDelegate2 = delegate
                    {
                        categoryHolderChart.Draw();
                    };
                    Utility.ExecuteAsync(tmpDelegate1, tmpDelegate2, categoryHolderChart);
                }

                IndexTopViewDataData indexTopViewDataData = new IndexTopViewDataData(Custom.Data,period);
                indexTopViewDataData.SecurityID = "000001";
                Action tmpDelegate3 = null;
                if (!Custom.Data[(byte)SecurityExchange.Shanghai].IndexTopViewDataList.Exist(indexTopViewDataData))
                {
                    tmpDelegate3 = delegate
                    {
                        indexTopViewDataData.GetIndexTopViewDataLineData().Items = remoting.GetIndexTopViewDataSelector().GetIndexTopViewData(period);
                        Custom.Data[(byte)SecurityExchange.Shanghai].IndexTopViewDataList.Add(indexTopViewDataData);
                    };
                    Action tmpDelegate4 = delegate
                    {
                        totalFundsFlowChart.Draw();
                    };
 
                    Utility.ExecuteAsync(tmpDelegate3, tmpDelegate4, totalFundsFlowChart);
                }
            }
        }
        

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            if (!Enabled)
            {
                return;
            }
            // All three charts receive the same status object and are redrawn one after another.
            totalFundsFlowChart.XYStatus = e.Data;
            totalFundsFlowChart.Draw();
            categoryHolderChart.XYStatus = e.Data;
            categoryHolderChart.Draw();
            topTenChart.XYStatus = e.Data;
            topTenChart.Draw();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!Enabled)
            {
                return;
            }
            // A period change can choose a different cache key, for example monthly instead of
            // weekly, so data is requested again.
            this.GetTopViewData();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Each bottom-docked chart takes a third of the height, and the fill-docked chart gets
            // the rest. At 641 pixels that gives 213, 213 and 215.
            categoryHolderChart.Height = this.Height / 3;
            topTenChart.Height = this.Height / 3;
        }

        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            // PageUp moves to the previous security and PageDown to the next. Other keys are
            // ignored.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    Custom.Data.Next(-1);
                    break;
                case Keys.PageDown:
                    Custom.Data.Next(1);
                    break;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Integer division by the standard wheel step of 120. One notch up (+120) gives
            // Next(-1), and a delta below 120 gives Next(0).
            int cnt = e.Delta / 120;
            Custom.Data.Next(-cnt);
        }

    }
}
