using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;
using ZedGraph;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// E. 资金流向与博弈面: the 博弈面 screens from their nodes of the 统计分析 tree, the fund-flow
    /// windows from the 快赢指标 menu's commands, filled from the stand-ins.
    /// </summary>
    public class FundFlowTests : IDisposable
    {
        /// <summary>
        /// The list is static: every SignedIn caller adds to it, and CloseShown empties it.
        /// </summary>
        private static readonly List<Form> shown = new List<Form>();

        internal static AppWorkItem SignedIn()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // The window is shown before sign-in and remembered for disposal after the test.
            shown.Add(Shell.Show(workItem));
            Shell.SignIn(workItem);
            return workItem;
        }

        /// <summary>
        /// The main windows a test showed close after it, once the views' background loads are in
        /// (a later message box disables every open window, and a disabled web browser (F10's,
        /// F9's) throws under Mono).
        /// </summary>
        internal static void CloseShown()
        {
            // Messages are pumped for about one second, at 20 ms steps.
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            foreach (Form form in shown)
            {
                form.Dispose();
            }
            shown.Clear();
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, on that test's own instance of the class.
            CloseShown();
        }

        /// <summary>
        /// The window a command opens, by the key it is kept under.
        /// </summary>
        internal static T Command<T>(AppWorkItem workItem, string command, string key) where T : Form
        {
            workItem.Commands[command].Execute();
            // The command registers its window under key, and that is where it is fetched from.
            T form = workItem.Items.Get<T>(key);
            Assert.True(form.Visible);
            return form;
        }

        private static IStatisticsAnalysis Statistics()
        {
            return new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]).GetStaticsAnalysis();
        }

        private static ILevel2DeepToDig Level2(AppWorkItem workItem)
        {
            return workItem.Services.Get<RemotingService>().GetLevel2DeepToDig();
        }

        private static DataGridView Grid(Control view)
        {
            DataGridView grid = null;
            // The test waits for the first visible grid that has rows, since a view may hold
            // several grids.
            Assert.True(Shell.Until(() => (grid = RankingsTests.Grids(view).FirstOrDefault(g => g.Visible && g.Rows.Count > 0)) != null));
            return grid;
        }

        private static string[] Column(DataGridView grid, string name)
        {
            // Convert.ToString turns null and DBNull cells into empty strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        private static string[] Column(DataTable table, string name)
        {
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[name])).ToArray();
        }

        private static ZedGraphControl Graph(Control form)
        {
            return Shell.Find<ZedGraphControl>(form);
        }

        [Fact]
        public void NetFundInflowRanksTheIndustriesOfTheLastAccountDay()
        {
            Control view = RankingsTests.Node("Statistics", "S401");
            Assert.IsType<NetFundIncomeCombine>(view);
            IStatisticsAnalysis statistics = Statistics();
            // The expected rows are read from the back end for its last TopView date.
            DataTable expected = statistics.GetIndustryNetFundList(statistics.GetTopviewLastDate());
            Assert.Equal(expected.Rows.Count, Grid(view).Rows.Count);
        }

        [Fact]
        public void MonthlyFundFlowListsEveryMonth()
        {
            Control view = RankingsTests.Node("Statistics", "S402");
            Assert.IsType<MonthFundsCombine>(view);
            Assert.Equal(Statistics().GetMonthFundsList().Rows.Count, Grid(view).Rows.Count);
        }

        [Fact]
        public void InstitutionalHoldingsOpenOnTheHeaviestHeldShares()
        {
            Control view = RankingsTests.Node("Statistics", "S403");
            Assert.IsType<OrganizationPositionCombine>(view);
            IStatisticsAnalysis statistics = Statistics();
            DataTable expected = statistics.GetOrganizationHeavyStockList(statistics.GetTopviewLastDate());
            Assert.Equal(expected.Rows.Count, Grid(view).Rows.Count);
        }

        [Fact]
        public void AShareInflowSumsTheShanghaiDailyNetInflowsInHundredMillions()
        {
            AppWorkItem workItem = SignedIn();
            using (AGLJJLRView form = Command<AGLJJLRView>(workItem, "AInFlow", "_view_agljjlr"))
            {
                // Exchange 1 is Shanghai.
                DataTable days = Level2(workItem).GetAccNetInA(1, 0, -1);
                // CurrNetIn ÷ 100000000 gives hundreds of millions, so 250000000 becomes 2.5,
                // shown as 2.50. Each term goes through float.
                double total = days.Rows.Cast<DataRow>().Sum(r => (float)Convert.ToDouble(r["CurrNetIn"]) / 100000000f);
                System.Windows.Forms.Label label = (System.Windows.Forms.Label)form.Controls.Find("lblTotalInFlow", true).Single();
                // The label reads 0.00 until the load arrives.
                Assert.True(Shell.Until(() => label.Text != "累计资金流入: 0.00（亿元）"));
                Assert.Equal("累计资金流入: " + total.ToString("F2") + "（亿元）", label.Text);
                Assert.NotEmpty(Graph(form).GraphPane.CurveList);
            }
        }

        [Fact]
        public void AShareInflowOfShenzhenSumsTheShenzhenShares()
        {
            AppWorkItem workItem = SignedIn();
            using (AGLJJLRView form = Command<AGLJJLRView>(workItem, "AInFlow", "_view_agljjlr"))
            {
                System.Windows.Forms.Label label = (System.Windows.Forms.Label)form.Controls.Find("lblTotalInFlow", true).Single();
                Assert.True(Shell.Until(() => label.Text != "累计资金流入: 0.00（亿元）"));
                ((RadioButton)form.Controls.Find("rbShenZhen", true).Single()).PerformClick();
                // Exchange 2 is Shenzhen.
                DataTable days = Level2(workItem).GetAccNetInA(2, 0, -1);
                double total = days.Rows.Cast<DataRow>().Sum(r => (float)Convert.ToDouble(r["CurrNetIn"]) / 100000000f);
                // The assertion follows the click directly, with no further wait for a load.
                Assert.Equal("累计资金流入: " + total.ToString("F2") + "（亿元）", label.Text);
            }
        }

        [Fact]
        public void IndustryFundFlowPlotsOneBarPerShanghaiIndustry()
        {
            AppWorkItem workItem = SignedIn();
            using (ZJLXView form = Command<ZJLXView>(workItem, "MarketFunsFlow", "_view_hyzjlx"))
            {
                GraphPane pane = Graph(form).GraphPane;
                Assert.True(Shell.Until(() => pane.CurveList.Count > 0));
                // There is one x-axis label per industry, in the order the back end returns them.
                Assert.Equal(Column(Level2(workItem).GetFundsIndustryLX(1, 0, 1, false), "BKName"), pane.XAxis.Scale.TextLabels);
                // 行业指数涨跌幅(%): a day's change, within the 10% limit
                CurveItem change = pane.CurveList.Single(c => c.Label.Text == "行业指数涨跌幅(%)");
                Assert.All(Enumerable.Range(0, change.Points.Count), i => Assert.InRange(change.Points[i].Y, -10, 10));
            }
        }

        [Fact]
        public void HeavyweightFundFlowPlotsTheHeavyweights()
        {
            AppWorkItem workItem = SignedIn();
            using (ZZJLXView form = Command<ZZJLXView>(workItem, "QZFunsFlow", "_view_zzjlx"))
            {
                GraphPane pane = Graph(form).GraphPane;
                Assert.True(Shell.Until(() => pane.CurveList.Count > 0));
                Assert.Equal(Column(Level2(workItem).GetStockWeightLX(0, 0, 1, false), "StockName"), pane.XAxis.Scale.TextLabels);
            }
        }

        [Fact]
        public void InstitutionalPushChartDrawsTheDailyAndTheCumulativeInflow()
        {
            AppWorkItem workItem = SignedIn();
            // 快赢指标›机构推升图
            ToolStripMenuItem quickWin = (ToolStripMenuItem)workItem.Items.Get<ShellForm>("_shell").MainMenuStrip.Items[3];
            quickWin.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "机构推升图").PerformClick();
            using (QWJGTSTView form = workItem.Items.Get<QWJGTSTView>("_view_jgtst"))
            {
                GraphPane pane = Graph(form).GraphPane;
                // There are two curves: the daily net at index 0 and the running sum at index 1.
                Assert.True(Shell.Until(() => pane.CurveList.Count == 2));
                CurveItem net = pane.CurveList[0], sum = pane.CurveList[1];
                // More than one point is required so that the running sum is actually checked.
                Assert.True(net.Points.Count > 1);
                double running = 0;
                for (int i = 0; i < net.Points.Count; i++)
                {
                    running += net.Points[i].Y;
                    // Each sum point totals the net points up to it: nets of 3 and −1 give sums of
                    // 3 and 2.
                    Assert.Equal(running, sum.Points[i].Y, 6);
                }
            }
        }

        [Fact]
        public void MainForceOrderBookSplitsTheStocksTradeByOrderSize()
        {
            AppWorkItem workItem = SignedIn();
            using (QWSMView form = Command<QWSMView>(workItem, "QWZLSD", "_view_zlpk"))
            {
                Assert.Equal("主力盘口", form.Text);
                DataGridView grid = Grid(form);
                Assert.Equal(new[] { "特大单", "大单", "中单", "小单", "主力合计" }, Column(grid, "类别"));
                // Cells are read as float, by the column's header name.
                Func<int, string, float> cell = (row, name) => Convert.ToSingle(grid.Rows[row].Cells[name].Value);
                // The 主力合计 buy equals 特大单 plus 大单, compared to two decimals.
                Assert.Equal(cell(0, "买入") + cell(1, "买入"), cell(4, "买入"), 2);
                Assert.True(cell(4, "买入") > 0);
            }
        }
    }
}
