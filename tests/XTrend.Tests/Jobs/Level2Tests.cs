/*
 * Drives the level-2 screens through the signed-in shell and checks what the shared Custom.Data
 * store holds once the replies land. Most facts open a view by navigation, by command or through
 * reflection, then poll with Shell.Until, because the data arrives asynchronously. The private
 * helpers find a grid by control name, click a toolbar tab by calling its mouse handler at the
 * item's centre, and count the pixels of one colour in a drawn chart. Several facts clear a list
 * before opening a view, so a later poll can only pass on freshly served data. Several also set
 * the current security back to 600000 for the facts that follow.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Level-2 views (jobs D): behind the licence check, reached as a user reaches them and
    /// holding what the stand-in quote server and back-end served.
    /// </summary>
    public class Level2Tests
    {
        /// <summary>
        /// The node of a navigation tree, as LinkController jumps to it.
        /// </summary>
        private static DataGridView Grid(Control view, string name)
        {
            // Find with true searches every descendant and takes the first match. It throws
            // IndexOutOfRangeException when no control has the name, and InvalidCastException when
            // the match is not a DataGridView.
            return (DataGridView)view.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A click on the tab-strip item at index.
        /// </summary>
        private static void Click(BRITEZA.XTrend.GDI.JToolbar bar, int index)
        {
            // The click is only meaningful while the strip is visible, since the item bounds come
            // from its current layout.
            Assert.True(bar.Visible, "the tab strip shows");
            System.Drawing.Rectangle item = bar.GetItemBounds(index);
            // OnMouseClick is not public, so it is fetched from Toolbar by reflection and called
            // with a synthetic left click at the item's centre. For bounds X=40 and Width=30 the
            // click lands at x=55.
            typeof(BRITEZA.XTrend.GDI.Toolbar).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + item.Width / 2, item.Y + item.Height / 2, 0) });
        }

        /// <summary>
        /// Counts the pixels whose ARGB value equals the colour exactly, so an antialiased edge in
        /// a near shade does not count.
        /// </summary>
        private static int Pixels(System.Drawing.Bitmap image, System.Drawing.Color color)
        {
            int n = 0;
            // A null image fails the loop test at once and gives 0, so a chart that has not drawn
            // yet just keeps the poll waiting. A 100×50 image is checked pixel by pixel, 5000
            // reads.
            for (int x = 0; image != null && x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (image.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void TheStripUnderTheChartListsTheOrderDetailsOfTheSecurity()
        {
            // Shell.SignedIn yields a work item past the licence check, which every level-2 view
            // needs.
            AppWorkItem workItem = Shell.SignedIn();
            // Emptying the order-detail list first means the poll below can only pass on details
            // fetched after the jump.
            Custom.Data[1].DelegateDetailList.Clear();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "Real");
            Assert.NotNull(Shell.Find<DelegateDetailView>(view));
            // The indexer takes the exchange (1) and the security ID.
            Assert.True(Shell.Until(() => Custom.Data[1].DelegateDetailList[1, "600000"].Count > 0));
        }

        [Fact]
        public void TheFiftyLevelTabListsTheBookOfAShenzhenFund()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // the tab strip shows for Shenzhen funds, warrants and HK shares
            Custom.Data.SetCurrent(2, "159915");
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "Real");
            // Index 1 is the strip's second item. The strip is looked up by its designer name,
            // jToolbar1.
            Click((BRITEZA.XTrend.GDI.JToolbar)view.Controls.Find("jToolbar1", true)[0], 1);
            L2AccountFiftyView fifty = Shell.Find<L2AccountFiftyView>(view);
            // The fifty-level view may be created before it turns visible, so the poll waits for
            // both visibility and rows.
            Assert.True(Shell.Until(() => fifty.Visible && Grid(fifty, "jView").Rows.Count > 0));
            // This sets the default security back for later facts. It is not in a finally, so it
            // runs only when the asserts before it pass.
            Custom.Data.SetCurrent(1, "600000");
        }

        [Fact]
        public void TheQuickWinPanelsOfTheIndexShowTheMainForceAgainstTheRetailAccounts()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // Both mined lists are cleared so the panel's own requests are what fill them.
            Custom.Data.SED.MinuteMinedDataList.Clear();
            Cursor.Position = System.Drawing.Point.Empty; // off the intraday chart, which hands on its positions as the pointer moves
            Custom.Data.SED.KMinedRealTimeDataList.Clear();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "SZZS");
            // The third argument is the message xUnit shows if the poll gives up.
            Assert.True(Shell.Until(() => Custom.Data.SecurityID == "000001" && Shell.Find<L2AccountCompareRealView>(view) != null && Shell.Find<L2AccountCompareRealView>(view).Visible), "panel");
            Assert.True(Shell.Until(() => Custom.Data.SED.KMinedRealTimeDataList[1, "000001"].SecurityID == "000001"), "latest");
            // 主力 and 散户 on the charts are the money bought less the money sold: the net of the trades
            BRITEZA.XTrend.Data.KMinedRealTimeData latest = Custom.Data.SED.KMinedRealTimeDataList[1, "000001"];
            // The sides are compared exactly, so the two sums must agree to the last bit.
            Assert.Equal(latest.MainBuyValue - latest.MainSellValue, latest.MainBuyMoney - latest.MainSellMoney);
            Assert.Equal(latest.SubsidiaryBuyValue - latest.SubsidiarySellValue, latest.SubsidiaryBuyMoney - latest.SubsidiarySellMoney);
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteMinedDataList[1, "000001"].Items.Count > 0));
            // 区间统计 draws the day's minutes: the outflow bars in the down colour
            BRITEZA.XTrend.GDI.TotalMoneyFlowMinuteView chart = Shell.Find<BRITEZA.XTrend.GDI.TotalMoneyFlowMinuteView>(view);
            // More than 20 pixels in the down colour counts as drawn bars. The chart paints into
            // BackgroundImage, which is cast to Bitmap.
            Assert.True(Shell.Until(() => Pixels((System.Drawing.Bitmap)chart.BackgroundImage, Custom.Style.DownColor) > 20), "minute bars");
            // on the K-line, the back-end's history of the index falls on its days, with their turnover
            Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            // At least two mined items are needed so there is a past day to check, apart from
            // today's.
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0 && Custom.Data.SED.KMinedValueDataList[1, "000001"].Count > 1));
            BRITEZA.XTrend.Data.KMinedValueDataItem first = Custom.Data.SED.KMinedValueDataList[1, "000001"][0];
            // Single throws if the K-line has no bar for that date or more than one, so each trade
            // date must appear exactly once.
            BRITEZA.XTrend.Data.KLineDataItem bar = Custom.Data.SED.CurrentKData.KLineData.Items.Single(k => k.TradeDate == first.TradeDate);
            // xUnit rounds both values to 3 decimals: a ratio of 1.0004 passes, and 1.0006 rounds
            // to 1.001 and fails.
            Assert.Equal(1, first.TradeValue / bar.TradeValue, 3);
            Assert.InRange(first.MainBuyRate, 0, 1);
            // back on the index from another security, the panel asks again: today stays one item
            BRITEZA.XTrend.Data.KMinedValueData series = Custom.Data.SED.KMinedValueDataList[1, "000001"];
            // Polls until the last item of the series is today's, the trade date in
            // StaticInfoList.
            Assert.True(Shell.Until(() => series[series.Count - 1].TradeDate == Custom.Data.SED.StaticInfoList.TradeDate), "today");
            BRITEZA.XTrend.Data.KMinedValueDataItem shown = series[series.Count - 1];
            // The value -1 is never a real turnover, so a positive value later can only come from
            // a new reply.
            shown.TradeValue = -1; // marks today's item as shown, to see the new one come
            // The edited item is written back through the indexer so the series itself holds the
            // mark.
            series[series.Count - 1] = shown;
            Custom.Data.SetCurrent(1, "600000");
            // Switching away and back makes the panel request the index's data again.
            Custom.Data.SetCurrent(1, "000001");
            Assert.True(Shell.Until(() => series[series.Count - 1].TradeValue > 0), "asked again");
            // The count of distinct dates must equal the count of items, so today's new item
            // replaced the marked one instead of being appended after it.
            Assert.Equal(series.Count, series.Items.Select(i => i.TradeDate).Distinct().Count());
            Custom.Data.SetCurrent(1, "600000");
        }

        [Fact]
        public void TheSelectedBuySellRangeFollowsASelectionMadeWhileTheLastOneWasGathered()
        {
            // CalSelectKminedValue reads the lists for the current security, so 600000 must be
            // current.
            Custom.Data.SetCurrent(1, "600000");
            // an item for each day of January
            BRITEZA.XTrend.Data.KMinedValueData days = new BRITEZA.XTrend.Data.KMinedValueData { SecurityExchange = 1, SecurityID = "600000" };
            // Dates run from 20240101 to 20240131, since 20240100 + d for d = 1..31.
            days.Items = Enumerable.Range(1, 31).Select(d => new BRITEZA.XTrend.Data.KMinedValueDataItem { TradeDate = 20240100 + d }).ToArray();
            BRITEZA.XTrend.Data.KMinedValueData selected = new BRITEZA.XTrend.Data.KMinedValueData { SecurityExchange = 1, SecurityID = "600000" };
            Custom.Data.SED.KMinedValueDataList.Add(days);
            Custom.Data.SED.SelectedKMinedValueDataList.Add(selected);
            // the view as the chart's selection reaches it: the bounds set, then a worker started
            AnalysisCombine view = (AnalysisCombine)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(AnalysisCombine));
            // Each selection sets the private bounds, then runs the gathering method on a new
            // thread that nobody joins, as the chart's selection does.
            System.Action<int, int> select = (begin, end) =>
            {
                typeof(AnalysisCombine).GetField("calBeginDate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(view, begin);
                typeof(AnalysisCombine).GetField("calEndDate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(view, end);
                new System.Threading.Thread(() => typeof(AnalysisCombine).GetMethod("CalSelectKminedValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, null)).Start();
            };
            try
            {
                // a long span from 15 January, and while it is gathered the whole of January
                select(20240115, 70000000);
                Assert.True(Shell.Until(() => selected.Count > 0));
                // This second selection can arrive while the first worker is still gathering.
                select(20240101, 20240131);
                // The poll passes only once no gathering is flagged and the result holds all 31
                // days, i.e. the later selection won.
                Assert.True(Shell.Until(() => !Custom.Data.SED.IsCalcingSelectedKminedvalueData && selected.Count == 31));
            }
            finally
            {
                // Both series are removed even on failure, so other facts do not see them in the
                // shared lists.
                Custom.Data.SED.KMinedValueDataList.Remove(days);
                Custom.Data.SED.SelectedKMinedValueDataList.Remove(selected);
            }
        }

        [Fact]
        public void TheLevel2StatisticsWindowListsTheActiveIndustriesAndTheirShares()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // The command opens the window, and the work item keeps it under the ID _view_L2Total.
            workItem.Commands["L2Total"].Execute();
            L2TotalView view = workItem.Items.Get<L2TotalView>("_view_L2Total");
            Assert.True(view.Visible);
            Assert.True(Shell.Until(() => Grid(view, "dgvIndustryRank").Rows.Count > 0));
            // the industries by their names, the busiest Shanghai one (贵州茅台's) with its turnover in percent
            DataGridViewRow[] industries = Grid(view, "dgvIndustryRank").Rows.Cast<DataGridViewRow>().ToArray();
            // Column 1 holds the industry's name, which must be one of DustryCodeList's values.
            Assert.All(industries, r => Assert.Contains(Convert.ToString(r.Cells[1].Value), BRITEZA.XTrend.Data.Const.DustryCodeList.Values));
            // The top row's turnover in column 2 must fall between 0.2 and 0.25.
            Assert.InRange(Convert.ToDouble(industries[0].Cells[2].Value), 0.2, 0.25);
            Assert.True(Shell.Until(() => Grid(view, "dgvIndustryShareRank").Rows.Count > 0));
            // The view is closed so the next fact that runs the command opens a new one.
            view.Close();
        }

        [Fact]
        public void ARefreshedIndustryRankShowsTheNewTurnover()
        {
            AppWorkItem workItem = Shell.SignedIn();
            workItem.Commands["L2Total"].Execute();
            L2TotalView view = workItem.Items.Get<L2TotalView>("_view_L2Total");
            Assert.True(Shell.Until(() => Grid(view, "dgvIndustryRank").Rows.Count > 0));
            // a later reply (the refresh during trading) with the busiest industry's turnover grown
            BRITEZA.XTrend.Data.IndustryRank served = Custom.Data[1].IndustryRank;
            // Clone copies the array, so the items can be edited in later.Items while served keeps
            // its own array.
            BRITEZA.XTrend.Data.IndustryRank later = new BRITEZA.XTrend.Data.IndustryRank { SecurityExchange = served.SecurityExchange, Items = (BRITEZA.XTrend.Data.IndustryRankItem[])served.Items.Clone() };
            // OrderByDescending is stable, so a tie keeps the first industry in served order.
            string busiest = later.Items.OrderByDescending(i => i.IndustryHandRate).First().IndustryCode;
            for (int i = 0; i < later.Items.Length; i++)
                if (later.Items[i].IndustryCode == busiest) later.Items[i].IndustryHandRate = 1.5f;
            // The response handler is called directly and synchronously, so the grid is rebuilt
            // before the next line reads it.
            Shell.Find<IndustryRankView>(view).OnIndustryRankResponse(this, new BRITEZA.XTrend.Data.ResponseEventArgs<BRITEZA.XTrend.Data.IndustryRank>(later, true));
            DataGridViewRow top = Grid(view, "dgvIndustryRank").Rows[0];
            // Column 0 holds the code, so the raised industry must now sort to the top.
            Assert.Equal(busiest, Convert.ToString(top.Cells[0].Value));
            Assert.Equal(1.5, Convert.ToDouble(top.Cells[2].Value), 3);
            view.Close();
        }

        [Fact]
        public void TheInTradingScanShowsTheLevel2Strip()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Custom.Data[1].DelegateDetailList.Clear();
            // InTrading opens the scan window, kept under the ID _view_L2Scan.
            workItem.Commands["InTrading"].Execute();
            L2ScanView view = workItem.Items.Get<L2ScanView>("_view_L2Scan");
            Assert.True(view.Visible);
            Assert.True(Shell.Until(() => Shell.Find<DelegateDetailView>(view) != null && Custom.Data[1].DelegateDetailList[1, "600000"].Count > 0));
            view.Close();
        }

        [Fact]
        public void TheExpertRankingListsTheSharesByTheirFundIndicators()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Level2ExpertOrderCombine view = Shell.Jump<Level2ExpertOrderCombine>(workItem, "Statistics", "S405");
            // The grid is found by type, the first JDataGridView under the view.
            Assert.True(Shell.Until(() => Shell.Find<JDataGridView>(view).Rows.Count > 0));
        }

        [Fact]
        public void TheExpertSearchBarGivesThePeriodPickedWhileNoOneListens()
        {
            // Created alone, the bar has no host and no handler on its change, and using disposes
            // it.
            using (Level2ExpertSearchItem bar = new Level2ExpertSearchItem())
            {
                ((ComboBox)bar.Controls.Find("jComboBoxPeriod", true)[0]).SelectedIndex = 2; // 最近10日
                // The bar reports the index even though no one received the change.
                Assert.Equal(2, bar.SelectedIndex);
            }
        }

        [Fact]
        public void TheMarketDataStatisticsListTheLargeBuyOrders()
        {
            AppWorkItem workItem = Shell.SignedIn();
            DataStatisticsCombine view = Shell.Jump<DataStatisticsCombine>(workItem, "Statistics", "S111");
            Assert.True(Shell.Until(() => Shell.Find<JDataGridView>(view).Rows.Count > 0));
        }

        [Fact]
        public void TheShareDataStatisticsListTheStocksLargeOrders()
        {
            AppWorkItem workItem = Shell.SignedIn();
            ShareDataStatisticsCombine view = Shell.Jump<ShareDataStatisticsCombine>(workItem, "Statistics", "S406");
            JDataGridView grid = Shell.Find<JDataGridView>(view);
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // each caption shows the list it names: 拖拉机单前10名 the tractor orders, 大卖单前10名 none loaded
            Control[] captions = Shell.Find<JButtonToolbar>(view).Controls.Cast<Control>().ToArray();
            Shell.Click(captions.Single(c => c.Text == "拖拉机单前10名"));
            // The tractor list is recognised by its 拖拉机单次数 column, which the other lists lack.
            Assert.True(Shell.Until(() => grid.Columns.Contains("拖拉机单次数") && grid.Rows.Count > 0), "tractor orders");
            Shell.Click(captions.Single(c => c.Text == "大卖单前10名"));
            // An empty grid is the expected result for the large-sell list.
            Assert.True(Shell.Until(() => grid.Rows.Count == 0), "large sell orders");
        }
    }
}
