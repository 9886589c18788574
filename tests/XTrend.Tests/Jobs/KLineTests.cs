/*
 * Drives the signed-in main window through xUnit facts about the K-line chart, its indicator panes
 * and its news marks. Each fact makes a fresh work item, shows the shell and signs in. It then
 * reaches a view through the link controller, a command, a main-menu click or a handler invoked by
 * reflection. Shell.Until polls until the data loaded in the background appears, so each assertion
 * on bars, holder statistics or fund data waits for that data. Several facts share static state on
 * Custom, such as the current security, the K-line data, the chosen normal guide and the quick-win
 * data. Each fact resets the part it checks before acting, so a value left by an earlier fact
 * cannot end its wait.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// K-line and indicators (jobs C): behind the licence check, the K-line chart reached as a user
    /// reaches it, holding what the stand-in served.
    /// </summary>
    public class KLineTests
    {
        /// <summary>
        /// Creates a work item, shows its shell and signs in, in that order. The shell comes back
        /// through out for facts that click its main menu.
        /// </summary>
        private static AppWorkItem SignedIn(out ShellForm shell)
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            shell = Shell.Show(workItem);
            Shell.SignIn(workItem);
            return workItem;
        }

        /// <summary>
        /// The K-line chart of the Market tree, once its day bars are there.
        /// </summary>
        private static KChart KLine(AppWorkItem workItem)
        {
            // Empties the day series (period 1) first, so the wait for a positive count below can
            // only be met by bars loaded after this jump, not by those of an earlier fact.
            Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(new KLineDataItem[0]);
            (workItem.Items.Get<LinkController>("link") ?? workItem.Items.AddNew<LinkController>("link")).JumpTo("Market", "KLine");
            // The jump counts as done only once the sub workspace shows an AnalysisCombine holding
            // a KLineCombine. The chart is looked up inside that same active part.
            Assert.True(Shell.Until(() => Shell.Active(workItem, "subWorkspace") is AnalysisCombine && Shell.Find<KLineCombine>((Control)Shell.Active(workItem, "subWorkspace")) != null));
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.GetKLineData(1).Count > 0));
            return Shell.Find<KChart>((Control)Shell.Active(workItem, "subWorkspace"));
        }

        /// <summary>
        /// The day series (period 1) and the displayed series must have the same count, and the
        /// chart's last visible index must be that count − 1. WeekK then regroups the bars. With
        /// 250 day bars the week count must lie between 50 and 64 (250/5 and 250/4 + 2 in integer
        /// division), which allows for weeks with fewer than five trading days.
        /// </summary>
        [Fact]
        public void TheKLineChartShowsTheDayBarsAndTheWeekCommandTheWeekBars()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            KChart chart = KLine(workItem);
            int days = Custom.Data.SED.CurrentKData.GetKLineData(1).Count;
            Assert.Equal(days, Custom.Data.SED.CurrentKData.KLineData.Count);
            Assert.Equal(days - 1, chart.XYStatus.End);

            workItem.Commands["WeekK"].Execute();
            // The period switch may finish after Execute returns, so the week count is read only
            // once Periods reports Week.
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Week));
            int weeks = Custom.Data.SED.CurrentKData.KLineData.Count;
            Assert.InRange(weeks, days / 5, days / 4 + 2);
            Assert.Equal(weeks - 1, chart.XYStatus.End);
        }

        /// <summary>
        /// Makes 600519 current, reads one bar's close and runs SetRight. That close must then be
        /// lowered by the one dividend of 19.106 whose ex-date lies after the bar, compared to two
        /// decimal places.
        /// </summary>
        [Fact]
        public void TheAdjustButtonTakesEachDividendOffTheBarsBeforeItsExDate()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            Custom.Data.SetCurrent(1, "600519");
            KLine(workItem);
            // A lambda rather than a value, so the same bar's close is read again after the
            // adjustment.
            Func<float> close = () => Custom.Data.SED.CurrentKData.KLineData.Items.Single(k => k.TradeDate == 20231218).LastPx;
            float before = close();
            workItem.Commands["SetRight"].Execute();
            // 贵州茅台's 19.106 of 20231220; the 25.911 of 20230630 falls before its first bar
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.BonusIndex == int.MaxValue));
            // For example, a close of 1700.00 must become 1680.894 (1700 − 19.106). The third
            // argument compares to two decimal places.
            Assert.Equal(before - 19.106f, close(), 2);
            // Puts 600000 back as the current security for the later facts. It runs only when the
            // asserts above pass.
            Custom.Data.SetCurrent(1, "600000");
        }

        /// <summary>
        /// Jumps to Market/TopView and waits for a KLineTopViewCombine in the sub workspace. MACD
        /// must be the normal guide there, the top-view zone must be visible once day bars have
        /// loaded, and holder-type statistics for 600000 must arrive.
        /// </summary>
        [Fact]
        public void TheTopViewKLineShowsTheSharesHolderClassesFromTheBackEnd()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            (workItem.Items.Get<LinkController>("link") ?? workItem.Items.AddNew<LinkController>("link")).JumpTo("Market", "TopView");
            Assert.True(Shell.Until(() => Shell.Active(workItem, "subWorkspace") is KLineTopViewCombine));
            KLineTopViewCombine view = (KLineTopViewCombine)Shell.Active(workItem, "subWorkspace");
            Assert.IsType<MACD>(Custom.Guide.KNormalGuide);
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.GetKLineData(1).Count > 0));
            Assert.True(Shell.Find<TopViewZoneCombine>(view).Visible);
            // The probe carries only the data source, the daily period and 600000. The wait ends
            // once HolderTypeStatDataList reports that it exists.
            HolderTypeStatData probe = new HolderTypeStatData(Custom.Data, TopViewPeriod.Daily) { SecurityID = "600000" };
            Assert.True(Shell.Until(() => Custom.Data[1].HolderTypeStatDataList.Exist(probe)));
        }

        [Fact]
        public void AFundIndicatorOfTheMainMenuShowsOnTheKLineWithTheQuickWinData()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            KLine(workItem);
            // SFHD is cleared before the click, so the wait below can only be met by fund data
            // fetched for the new indicator.
            Custom.QWGuideData.SFHD = null;
            // Items[2] is the third top-level menu, taken by position. Its 个股资金 submenu holds the
            // 大资金 item.
            ToolStripMenuItem analysis = (ToolStripMenuItem)shell.MainMenuStrip.Items[2];
            ToolStripMenuItem fund = analysis.DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == "个股资金");
            // The normal guide must already be GGZJ when PerformClick returns, since the next line
            // checks it without waiting.
            fund.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "大资金").PerformClick();

            GGZJ guide = Assert.IsType<GGZJ>(Custom.Guide.KNormalGuide);
            Assert.True(Shell.Until(() => Custom.QWGuideData.SFHD != null && Custom.QWGuideData.SFHD.Count > 0));
        }

        /// <summary>
        /// The 机构资金 submenu must list exactly these six entries in this order. Clicking one entry
        /// of each submenu must then set the matching guide type and its fund type.
        /// </summary>
        [Fact]
        public void TheInstitutionalAndIndexFundItemsOfTheMainMenuAreListedOnceAndChooseTheirIndicator()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            KLine(workItem);
            ToolStripMenuItem analysis = (ToolStripMenuItem)shell.MainMenuStrip.Items[2];
            // Single is used on the entries, so a label listed twice makes the lookup throw; that
            // is how "listed once" is tested.
            Func<string, string, ToolStripItem> item = (sub, text) => analysis.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == sub).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
            Assert.Equal(new[] { "信托", "基金", "保险", "QFII", "社保", "券商" },
                analysis.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "机构资金").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            item("机构资金", "保险").PerformClick();
            Assert.Equal(IndexFundType.Insu, Assert.IsType<JGZJ>(Custom.Guide.KNormalGuide).CurrentFundType);

            // Index fund data is cleared only before the second click, since only that click's
            // data is waited for.
            Custom.QWGuideData.IndexFHD = null;
            item("指数资金", "大盘A指数").PerformClick();
            Assert.Equal(IndexFundType.BigIndex, Assert.IsType<ZSZJ>(Custom.Guide.KNormalGuide).CurrentFundType);
            Assert.True(Shell.Until(() => Custom.QWGuideData.IndexFHD != null && Custom.QWGuideData.IndexFHD.Count > 0));
        }

        /// <summary>
        /// Turns the news-mine setting on and saves it before signing in. The finally block turns
        /// it off and saves again, so the saved setting returns to off even when an assert fails.
        /// </summary>
        [Fact]
        public void WithInfoMinesOnTheKLineMarksTheBarsOfTheSharesNewsFromTheFeed()
        {
            NewsMineConfig config = new NewsMineConfig();
            config.On = true;
            config.SaveToXml();
            try
            {
                // signed in on 600000
                KLine(Shell.SignedIn());
                // k keeps one KData reference, so the wait and the comparison below read the same
                // instance.
                KData k = Custom.Data.SED.CurrentKData;
                // NewsMineItem holds one mark per bar, and a non-zero entry marks that bar. The
                // wait ends once any bar is marked.
                Assert.True(Shell.Until(() => k.NewsMineItem.Any(v => v != 0)));
                NewsMine mines = Custom.Data.LoadedNewsMineK.GetNewsMineBySecurityID("600000", false);
                // one marker on the bar of each day the feed names
                Assert.Equal(mines.newsMineInfoList.Select(n => n.Date).Distinct().OrderBy(d => d),
                    Enumerable.Range(0, k.KLineData.Count).Where(i => k.NewsMineItem[i] != 0).Select(i => k.KLineData[i].TradeDate));
            }
            finally
            {
                config.On = false;
                config.SaveToXml();
            }
        }

        /// <summary>
        /// Builds a news mine of three items by hand and shows an ExchangeNews with the middle date
        /// chosen. Sorting by title reorders the rows from c, a, b to a, b, c, which moves the
        /// chosen row from index 1 to 0. After switching tabs away and back, the title and address
        /// must still be those of item a.
        /// </summary>
        [Fact]
        public void TheMarketInfoMineWindowReturnsToTheChosenItemAfterItsListWasSorted()
        {
            // three macro items; the one of 20240102 ("a") is chosen
            NewsMine mine = new NewsMine("000001", true);
            mine.newsMineInfoList.Add(new NewsMineInfo { Date = 20240101, InfoTitle = "c", NType = NewsType.HGSJ, URL = "c.htm" });
            mine.newsMineInfoList.Add(new NewsMineInfo { Date = 20240102, InfoTitle = "a", NType = NewsType.HGSJ, URL = "a.htm" });
            mine.newsMineInfoList.Add(new NewsMineInfo { Date = 20240103, InfoTitle = "b", NType = NewsType.HGSJ, URL = "b.htm" });
            // The control is placed in a shown form so that its handles and grid rows exist before
            // the lookups below.
            using (Form form = new Form())
            {
                ExchangeNews news = new ExchangeNews(mine, 20240102);
                form.Controls.Add(news);
                form.Show();
                // Controls.Find with true searches all descendants; indexing [0] throws if the
                // named control is absent.
                DataGridView grid = (DataGridView)news.Controls.Find("gvHGSJ", true)[0];
                TabControl tabs = (TabControl)news.Controls.Find("jTabs1", true)[0];
                // the user sorts the list by title, looks at another tab and comes back
                grid.Sort(grid.Columns["标题"], System.ComponentModel.ListSortDirection.Ascending);
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.Equal("a", news.InfoTitle);
                // Only the tail is compared: the type folder followed by the item's file name.
                Assert.EndsWith("HGSJ/a.htm", news.InfoUrl);
            }
        }

        /// <summary>
        /// Reaches the indicator pane through the private field kg and tests the chart's rows with
        /// its TrackHeader method to find a point of the header. It then invokes the protected
        /// OnMouseDoubleClick there and reads the modal dialog's title and selected tab.
        /// </summary>
        [Fact]
        public void ADoubleClickOnTheIndicatorPanesHeaderOpensItsParameterSettings()
        {
            ShellForm shell;
            AppWorkItem workItem = SignedIn(out shell);
            KChart chart = KLine(workItem);
            // a point of the indicator pane's header
            object pane = typeof(KChart).GetField("kg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
            MethodInfo track = pane.GetType().GetMethod("TrackHeader");
            // Last takes the largest y from 0 to Height − 1 at x = 20 that TrackHeader accepts. If
            // no row is accepted, Last throws.
            int y = Enumerable.Range(0, chart.Height).Last(i => (bool)track.Invoke(pane, new object[] { 20, i }));
            MethodInfo doubleClick = typeof(KChart).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);

            // WhileModal runs the double click and reads the dialog that opens during it. The
            // result is the title joined to the selected tab index, which must be 2.
            string shown = Shell.WhileModal(() => doubleClick.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 20, y, 0) }),
                dialog => dialog.Text + "/" + ((TabControl)dialog.Controls.Find("tabControl1", true)[0]).SelectedIndex);
            Assert.Equal("指标参数设置/2", shown);
        }
    }
}
