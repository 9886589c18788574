/*
 * Three tests exercise the top-view holder statistics. Two of them drive a TopViewBranchCombine
 * screen against the back-end over remoting. Each makes 600000 the current Shanghai share and
 * switches the K-line period to Day. It then pumps the WinForms message loop until a probe for
 * that share and the weekly period turns up in Custom.Data[1].HolderTypeStatDataList. The first
 * compares the bar lengths drawn on the TopTenChart with the back-end's CSV table. The second
 * checks that a change of current security during the load leaves the stored statistics with their
 * own share, and the third checks the eviction of a bounded TopViewDataQueue directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.GDI
{
    /// <summary>
    /// The TopView screens fetch the account-class statistics of the current Shanghai share from
    /// the back-end and draw them.
    /// </summary>
    [Collection("WinForms")]
    public class TopViewTests
    {
        [Fact]
        public void TopViewScreenLoadsTheSharesHoldersFromTheBackEndAndListsThemLargestFirst()
        {
            // The share is added only when absent, so a repeat run or an earlier test does not add
            // a second 600000 entry.
            SecurityStaticInfoList list = Custom.Data[1].StaticInfoList;
            if (list.IndexOf("600000") < 0)
                list.Add(new SecurityStaticInfo { SecurityID = "600000", Symbol = "测试", PrevClosePx = 7 });
            // The statistics requested are those of the current security, so it is set before the
            // period change that starts the load.
            Custom.Data.SetCurrent(1, "600000");

            TopViewBranchCombine screen = new TopViewBranchCombine();
            try
            {
                // The remoting service has to be in place before OnKLinePeriodsChanged, since that
                // call is what asks the back-end.
                screen.RemotingService = new RemotingService(string.Format("tcp://127.0.0.1:{0}", StandIn.Ports["BackEndPort"]));
                screen.Size = new Size(240, 641);
                // A day K-line takes the weekly statistics.
                screen.OnKLinePeriodsChanged(this, new JEventArgs<KLineDatePeriods>(KLineDatePeriods.Day));
                // probe only carries the security and period to look for; it is compared against
                // the loaded queue and never added to it.
                HolderTypeStatData probe = new HolderTypeStatData(Custom.Data, TopViewPeriod.Week);
                probe.SecurityID = "600000";
                // The loaded statistics are handed back on this (the UI) thread.
                for (int i = 0; i < 200 && !Custom.Data[1].HolderTypeStatDataList.Exist(probe); i++)
                {
                    // Polls at most 200 times at 50 ms, about ten seconds. DoEvents lets the
                    // callback posted to the UI thread run, which Sleep alone would not.
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(Custom.Data[1].HolderTypeStatDataList.Exist(probe), "statistics loaded");

                // The K-line: one bar on each date the statistics were taken.
                int[] dates = Custom.Data[1].HolderTypeStatDataList[1, "600000", TopViewPeriod.Week].GetHolderTypeStatLineData().Items
                    .Select(s => s.ReportDate).Distinct().OrderBy(d => d).ToArray();
                // Only the dates matter here: the flat prices give one plain bar per statistics
                // date. For example, two reports on one date and one on another give two bars.
                Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(dates.Select(d => new KLineDataItem { TradeDate = d, OpenPx = 7, HighPx = 7.2f, LowPx = 6.9f, LastPx = 7, TradeQty = 1000, TradeValue = 7000 }));

                // The holdings of 600000's account classes on the last date of the back-end's table.
                string[][] rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "backend", "accounts.csv"))
                    .Skip(1).Select(l => l.Split(',')).Where(f => f[1] == "1" && f[2] == "600000").ToArray();
                // Max compares the date strings as text, which picks the latest only while every
                // date has the same width.
                string last = rows.Max(f => f[0]);
                // Sorted descending so holds[0] is the largest holding, the one the first chart
                // row should show.
                double[] holds = rows.Where(f => f[0] == last).Select(f => double.Parse(f[4])).OrderByDescending(h => h).ToArray();

                TopTenChart chart = screen.Controls.OfType<TopTenChart>().Single();
                chart.Draw();
                Bitmap bmp = (Bitmap)chart.BackgroundImage;
                // Below the title row, one row per class with a bar as long as its share.
                int rowHeight = Custom.Style.RowHeight;
                // For each row r from 0 to holds.Length, counts the UpColor pixels along the
                // midline of chart row r+1, row 0 being the title. With RowHeight 20 the first
                // class is scanned at y = 30. The extra last row must be empty.
                int[] lengths = Enumerable.Range(0, holds.Length + 1).Select(r => Enumerable.Range(0, bmp.Width)
                    .Count(x => bmp.GetPixel(x, rowHeight * (1 + r) + rowHeight / 2).ToArgb() == Custom.Style.UpColor.ToArgb())).ToArray();
                Assert.Equal(0, lengths[holds.Length]);
                for (int r = 1; r < holds.Length; r++)
                {
                    Assert.True(lengths[r] <= lengths[r - 1], "largest first");
                    // Each bar must be proportional to the first within 2 px of rounding. A first
                    // bar of 100 px with holdings 50 against 200 expects 25 px, so 23 to 27 pass.
                    Assert.InRange(lengths[r], lengths[0] * holds[r] / holds[0] - 2, lengths[0] * holds[r] / holds[0] + 2);
                }
            }
            finally
            {
                // The screen stays subscribed to Custom.Data's security changes; disabled, it ignores them.
                screen.Enabled = false;
            }
        }

        [Fact]
        public void ALoadedQueueKeepsItsSizeWhenSeveralStatisticsAreAddedAtOnce()
        {
            HolderTypeStatData[] stats = new[] { "600000", "600001", "600002", "600003", "600004" }
                .Select(id => new HolderTypeStatData { SecurityID = id }).ToArray();
            // Capacity 2 holds across Add calls, not per call. After (0,1) then (2,3) only 2 and 3
            // remain, and adding 4 drops 2.
            TopViewDataQueue<HolderTypeStatData> queue = new TopViewDataQueue<HolderTypeStatData>(2);
            queue.Add(stats[0], stats[1]);
            queue.Add(stats[2], stats[3]);
            queue.Add(stats[4]);

            Assert.Equal(new[] { false, false, false, true, true }, stats.Select(queue.Exist));
        }

        [Fact]
        public void StatisticsStillLoadingWhenTheUserPagesOnAreThoseOfTheSecurityTheyWereAskedFor()
        {
            SecurityStaticInfoList list = Custom.Data[1].StaticInfoList;
            if (list.IndexOf("600000") < 0)
                list.Add(new SecurityStaticInfo { SecurityID = "600000", Symbol = "测试", PrevClosePx = 7 });
            // 000858 is registered on exchange 2 so that SetCurrent can move to it below.
            if (Custom.Data[2].StaticInfoList.IndexOf("000858") < 0)
                Custom.Data[2].StaticInfoList.Add(new SecurityStaticInfo { SecurityID = "000858", Symbol = "测试", PrevClosePx = 7 });
            Custom.Data.SetCurrent(1, "600000");

            TopViewBranchCombine screen = new TopViewBranchCombine();
            try
            {
                RemotingService remoting = new RemotingService(string.Format("tcp://127.0.0.1:{0}", StandIn.Ports["BackEndPort"]));
                screen.RemotingService = remoting;
                // The expected volumes and ex-dates come straight from the back-end's selector,
                // independently of the screen's load.
                IStockTopViewDataSelector selector = remoting.GetStockTopViewDataSelector();
                long[] volumes = selector.GetHolderTypeStatList("600000", TopViewPeriod.Week).Select(s => s.StockVolume).ToArray();
                int[] exDates = selector.GetChuQuan("600000").Select(c => c.ExDate).ToArray();
                HolderTypeStatData probe = new HolderTypeStatData(Custom.Data, TopViewPeriod.Week);
                probe.SecurityID = "600000";
                TopViewDataQueue<HolderTypeStatData> loaded = Custom.Data[1].HolderTypeStatDataList;
                // Removing earlier statistics makes the wait below see a fresh load instead of
                // passing at once.
                loaded.Remove(probe);
                screen.OnKLinePeriodsChanged(this, new JEventArgs<KLineDatePeriods>(KLineDatePeriods.Day));
                // The user pages on to a Shenzhen share (no statistics of its own) while 600000's statistics load.
                Custom.Data.SetCurrent(2, "000858");
                Assert.True(Shell.Until(() => loaded.Exist(probe)), "statistics loaded");

                HolderTypeStatLineData first = loaded[1, "600000", TopViewPeriod.Week].GetHolderTypeStatLineData();
                // Whole sequences are compared, so the entry stored under 600000 must hold exactly
                // 600000's volumes and GetChuQuan dates after the switch.
                Assert.Equal(volumes, first.Items.Select(s => s.StockVolume));
                Assert.Equal(exDates, first.ChuQuanItems.Select(c => c.ExDate));
            }
            finally
            {
                screen.Enabled = false;
            }
        }
    }
}
