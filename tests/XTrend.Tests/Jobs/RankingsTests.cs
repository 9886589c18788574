/*
 * Opens the statistics screens of a signed-in main window and checks that their grids fill with
 * data. Node signs in, jumps to a node of a schema through a LinkController, and returns the
 * active smart part of "subWorkspace". The tests then find grids inside it with the recursive
 * Grids walk or Shell.Find. Data loads after the view appears, so each check on rows waits with
 * Shell.Until before reading. The quick-win sort tests run workItem commands instead and take the
 * form from workItem.Items by its key. Dispose closes the shown windows so they do not carry into
 * the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// H. 统计分析: each screen opened from its node of the 统计分析 tree (as a jump to the node
    /// opens it), filled from the back-end stand-in; the quick-win sort windows from their
    /// commands.
    /// </summary>
    public class RankingsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a fresh instance for each test and disposes it afterwards, so this cleanup
        /// runs after every test, including tests that fail.
        /// </summary>
        public void Dispose()
        {
            FundFlowTests.CloseShown();
        }

        /// <summary>
        /// Searches depth first and does not return the parent itself. For each child it yields the
        /// child if it is a grid, then everything found beneath that child. A grid nested inside
        /// another grid is therefore returned too.
        /// </summary>
        internal static IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is DataGridView) yield return (DataGridView)child;
                foreach (DataGridView found in Grids(child)) yield return found;
            }
        }

        /// <summary>
        /// The signed-in main window with the node of the schema opened, and its view.
        /// </summary>
        internal static Control Node(string schema, string nodeId)
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            // The jump is what opens the screen. The caller reads the resulting view from the
            // workspace, not from the controller.
            workItem.Items.AddNew<LinkController>("link").JumpTo(schema, nodeId);
            return (Control)workItem.Workspaces["subWorkspace"].ActiveSmartPart;
        }

        [Theory]
        [InlineData("S103", typeof(BuySellCombine))]
        [InlineData("S104", typeof(ClassificationAccountCombine))]
        [InlineData("S201", typeof(EstimatedValueOrderCombine))]
        [InlineData("S202", typeof(GoalUpRangeCombine))]
        [InlineData("S203", typeof(ProfitForecastCombine))]
        [InlineData("S204", typeof(SumGradeCombine))]
        [InlineData("S301", typeof(TechniqueIndexCombine))]
        [InlineData("S302", typeof(MarketViewCombine))]
        [InlineData("S105", typeof(MainOrganizationCombine))]
        [InlineData("S106", typeof(TransactionDetectionCombine))]
        [InlineData("S107", typeof(QFIIPPlacementCombine))]
        [InlineData("S109", typeof(HolderDetectionCombine))]
        public void StatisticsNodeShowsItsRanking(string node, Type view)
        {
            Control shown = Node("Statistics", node);
            Assert.IsType(view, shown);
            // The node id is the failure message, so a failing theory row names the screen that
            // stayed empty.
            Assert.True(Shell.Until(() => Grids(shown).Any(g => g.Rows.Count > 0)), node);
        }

        [Fact]
        public void TheExpertRankingsSectorNodeListsTheSectorsAndItsSharesNodeTheShares()
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            LinkController link = workItem.Items.AddNew<LinkController>("link");
            // S102 comes both first and last. Returning from the shares node must switch the same
            // ExpertOrder view back to sectors, and the name of column 1 shows which list is
            // bound.
            foreach (string[] node in new[] { new[] { "S102", "板块名称" }, new[] { "S101", "股票名称" }, new[] { "S102", "板块名称" } })
            {
                link.JumpTo("Statistics", node[0]);
                // The grid is looked up again after each jump, because the active smart part may
                // be replaced.
                ProfitGridView grid = Shell.Find<ProfitGridView>(Assert.IsType<ExpertOrder>(workItem.Workspaces["subWorkspace"].ActiveSmartPart));
                // DV is checked for null first, because the grid may not be bound yet when polling
                // starts.
                Assert.True(Shell.Until(() => grid.DV != null && grid.DV.Count > 0 && grid.DV.Table.Columns[1].ColumnName == node[1]), node[0]);
            }
        }

        [Fact]
        public void TheExpertRankingsSearchFetchesTheChosenRange()
        {
            Control view = Node("Statistics", "S101");
            ProfitGridView grid = Shell.Find<ProfitGridView>(Assert.IsType<ExpertOrder>(view));
            // Joins every cell of every row into one string, so two loads can be compared as
            // snapshots.
            Func<string> rows = () => string.Join(";", grid.DV.Table.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));
            Assert.True(Shell.Until(() => grid.DV != null && grid.DV.Count > 0));
            // Snapshot of the default range, taken before the start date is moved back. The search
            // has to produce different rows to pass.
            string lastDay = rows();
            // 开始时间 back to the first day of accounts.csv, then 查询
            ((DateTimePicker)view.Controls.Find("dateBegin", true).Single()).Value = new DateTime(2024, 1, 12);
            ((Button)view.Controls.Find("btnSearch", true).Single()).PerformClick();
            Assert.True(Shell.Until(() => grid.DV != null && grid.DV.Count > 0 && rows() != lastDay));
        }

        [Fact]
        public void TheTechniqueIndicatorsSearchReloadsTheChosenBoardForTheNewDate()
        {
            Control view = Node("Statistics", "S301");
            // Switches the view's toolbar to its item at index 1 before the grids under it are
            // looked up.
            Shell.Find<JButtonToolbar>(view).SetCurrent(1);
            MarketShareGridView shares = Shell.Find<MarketShareGridView>(view);
            DataGridView grid = Shell.Find<DataGridView>(shares);
            // 系统板块 on the category bar, and 大金融 in its dialog
            BRITEZA.XTrend.GDI.NavToolbar bar = Shell.Find<BRITEZA.XTrend.GDI.NavToolbar>(shares);
            // Clicks the centre of item 2's bounds. OnMouseClick is protected, so it is called by
            // reflection with coordinates that fall inside that item. WhileModal answers the
            // dialog the click opens.
            System.Drawing.Rectangle item = bar.GetItemBounds(2);
            Shell.WhileModal(() => typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + item.Width / 2, item.Y + item.Height / 2, 0) }), dialog =>
            {
                TreeView sectors = Shell.Find<TreeView>(dialog);
                // Looks only one level below the top nodes. First throws if no second-level node
                // has that text.
                sectors.SelectedNode = sectors.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "大金融");
                ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            // Reads 收盘价 from the DataRowView bound to each row. The cast fails if a row is not
            // bound to a DataRowView.
            Func<string> closes = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => ((System.Data.DataRowView)r.DataBoundItem)["收盘价"]));
            // Waits for exactly three rows, the members of the chosen board.
            Assert.True(Shell.Until(() => grid.Rows.Count == 3));
            string lastDay = closes();
            // 交易日期 back to an earlier day of daily.csv, then 查询
            TechniqueSearchItem search = Shell.Find<TechniqueSearchItem>(view);
            ((DateTimePicker)search.Controls.Find("dateSelect", true).Single()).Value = new DateTime(2023, 9, 1);
            ((Button)search.Controls.Find("btnSearch", true).Single()).PerformClick();
            // The row count must stay three while the closes change. This shows the same board was
            // reloaded for the new date and not swapped for another board.
            Assert.True(Shell.Until(() => grid.Rows.Count == 3 && closes() != lastDay));
        }

        [Fact]
        public void GoalUpRangeListsTheSharesOfTheChosenMarket()
        {
            Control view = Node("Statistics", "S202");
            // Takes the first visible grid, because the view also holds hidden grids.
            DataGridView grid = Grids(view).First(g => g.Visible);
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // 分类 A股: the shares of both exchanges
            BRITEZA.XTrend.GDI.NavToolbar bar = Shell.Find<BRITEZA.XTrend.GDI.NavToolbar>(view);
            System.Drawing.Rectangle item = bar.GetItemBounds(1);
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + item.Width / 2, item.Y + item.Height / 2, 0) });
            // Waits until at least one code starts with "0". That can only appear after the
            // category at index 1 has replaced the initial list.
            Assert.True(Shell.Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => ((string)r.Cells[0].Value).StartsWith("0"))));
        }

        [Fact]
        public void SeatAnalysisElitePageListsTheSeatsOfTheList()
        {
            Control view = Node("Statistics", "S110");
            Assert.IsType<SeatCombine>(view);
            // Selects toolbar item 3 before EliteSeat is looked up and its grids are checked.
            Shell.Find<JButtonToolbar>(view).SetCurrent(3);
            EliteSeat elite = Shell.Find<EliteSeat>(view);
            Assert.True(Shell.Until(() => Grids(elite).Any(g => g.Rows.Count > 0)));
        }

        [Fact]
        public void PrivatePlacementListsEachFundsLatestHoldingsLargestFirst()
        {
            Control view = Node("Statistics", "S108");
            // Single requires exactly one visible grid. A second visible grid fails the test as
            // surely as none.
            DataGridView grid = Grids(Assert.IsType<PrivatePlacementCombine>(view)).Single(g => g.Visible);
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // privateholders.csv: the funds' shares at their latest report
            Assert.Equal(new[] { "泓石投资:2", "远川私募:2", "青松资产:1" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["姓名"].Value + ":" + r.Cells["操作股票数目"].Value).OrderBy(s => s));
            int[] money = grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["操作资金（万元）"].Value).ToArray();
            // Passes when the money column equals its own descending sort, meaning it never
            // increases down the grid. Ties pass: 5,5,3 is accepted, while 3,5 fails.
            Assert.Equal(money.OrderByDescending(m => m), money);
        }

        [Fact]
        public void PrivatePlacementHistoryGivesTheFundsEveryReportOfItsShares()
        {
            Control view = Node("Statistics", "S108");
            DataGridView grid = Grids(view).Single(g => g.Visible);
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // Finds the row by fund name and the link column by header, so the click does not
            // depend on grid order.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["姓名"].Value == "远川私募").Index;
            int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "历史").Index;
            // A click on the row's 历史明细 link
            string[][] shown = Shell.WhileModal(
                () => typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) }),
                dialog => Grids(dialog).Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { (string)r.Cells["股票代码"].Value, ((float)r.Cells["持股数量（股）"].Value).ToString("F0"), (string)r.Cells["股票类型"].Value }).ToArray());

            // privateholders.csv: 远川私募's three reports
            Assert.Equal(new[] { "600000:13200000", "002415:4100000", "600000:15000000" }.OrderBy(x => x), shown.Select(r => r[0] + ":" + r[1]).OrderBy(x => x));
            // Every report row must carry the same share type.
            Assert.All(shown, r => Assert.Equal("A股流通股", r[2]));
        }

        [Theory]
        [InlineData("ZLDSort", "_view_zldsort", typeof(QWZLDPXfrm), true)]
        [InlineData("ZZJSort", "_view_sort", typeof(QWSortView), false)]
        [InlineData("JCSort", "_view_jc", typeof(QWJCView), false)]
        public void QuickWinSortCommandRanksTheShanghaiSharesLargestFirst(string command, string key, Type type, bool history)
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            workItem.Commands[command].Execute();
            // The cast needs all three form types to derive from QWSortView. The using block
            // disposes the form when the test ends.
            using (QWSortView form = (QWSortView)workItem.Items.Get<Form>(key))
            {
                Assert.IsType(type, form);
                Assert.True(form.Visible);
                DataGridView grid = (DataGridView)form.Controls.Find("dgvSort", true).Single();
                Assert.True(Shell.Until(() => grid.Rows.Count > 0));
                // Only the ZLDSort row of the theory expects the day selector enabled.
                Assert.Equal(history, form.Controls.Find("cbDays", true).Single().Enabled);
                // Every code must start with "6", the Shanghai prefix named in the test.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.StartsWith("6", (string)r.Cells[0].Value));
                float[] values = grid.Rows.Cast<DataGridViewRow>().Select(r => (float)r.Cells[4].Value).ToArray();
                // Column 4 must be non-increasing down the grid, so ties pass.
                Assert.Equal(values.OrderByDescending(v => v), values);
            }
        }
    
        [Fact]
        public void MainOrderSortFollowsTheChosenMarketAndPeriod()
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            workItem.Commands["ZLDSort"].Execute();
            using (QWZLDPXfrm form = workItem.Items.Get<QWZLDPXfrm>("_view_zldsort"))
            {
                DataGridView grid = (DataGridView)form.Controls.Find("dgvSort", true).Single();
                ((ComboBox)form.Controls.Find("cbMarket", true).Single()).SelectedIndex = 1;
                ((ComboBox)form.Controls.Find("cbDays", true).Single()).SelectedIndex = 1;
                // the five-day ranking of Shenzhen (50032)
                Assert.True(Shell.Until(() => grid.Columns.Count == 5 && grid.Columns[4].HeaderText.EndsWith("(5日)") && grid.Rows.Count > 0));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.StartsWith("0", (string)r.Cells[0].Value));
                float[] values = grid.Rows.Cast<DataGridViewRow>().Select(r => (float)r.Cells[4].Value).ToArray();
                Assert.Equal(values.OrderByDescending(v => v), values);
            }
        }
    }
}
