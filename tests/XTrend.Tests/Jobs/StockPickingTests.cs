/*
 * Drives the stock-picking screens the way a user reaches them: each test takes a fresh work item
 * from Shell.NewWorkItem, signs in through the main window, and opens a view through the 资讯 menu
 * and a navigation node, or through a work-item command. It then polls with Shell.Until until
 * grids fill or chart curves appear, and asserts on what they show. The internal helpers SignIn,
 * OpenNode, ClickCell and Chart are shared by the tests. Every main window or separate form a test
 * opens is added to the static opened list, and Dispose closes them after the test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;
using ZedGraph;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Stock picking and pools (jobs I.1–I.10), behind the licence check, reached as a user
    /// reaches them from the main window.
    /// </summary>
    public class StockPickingTests : IDisposable
    {
        // The main windows and forms the test opened; closed after it, so that no view of one test
        // stays on screen under the next one's dialogs.
        private static readonly System.Collections.Generic.List<Form> opened = new System.Collections.Generic.List<Form>();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so this runs after
        /// every test in the class, whether the test passed or failed.
        /// </summary>
        public void Dispose()
        {
            // The list is static, so it holds every form registered since the last Dispose.
            // Clearing it afterwards keeps the next test from closing the same forms a second
            // time.
            opened.ForEach(f => f.Close());
            opened.Clear();
            // The quote board of the watch list (F6) leaves the category its own; back to the
            // start's.
            Custom.Data.ChangedCategory(0, BRITEZA.XTrend.Data.CategoryType.Empty, null,
                new BRITEZA.XTrend.Data.ZLibOutputDelegate(BRITEZA.XTrend.Services.ZLibCommon.Output));
        }

        /// <summary>
        /// Shows the main window and signs in (as the stand-in's user demo, whose watch list the
        /// back-end holds).
        /// </summary>
        internal static ShellForm SignIn(AppWorkItem workItem)
        {
            // Main windows other tests left open: under Mono a message box disables them, and a web
            // view in one fails as it is disabled.
            Application.OpenForms.OfType<ShellForm>().ToList().ForEach(f => f.Close());
            // The window is registered before signing in, so Dispose still closes it if the
            // sign-in step throws.
            ShellForm shell = Shell.Show(workItem);
            opened.Add(shell);
            Shell.SignIn(workItem);
            return shell;
        }

        /// <summary>
        /// Signs in, opens the main menu's 资讯 item <paramref name="menu"/> and, when a node is
        /// named, that node of its navigation tree; returns what shows in the content area.
        /// </summary>
        internal static object OpenNode(AppWorkItem workItem, string menu, string schema, string nodeId)
        {
            ShellForm shell = SignIn(workItem);
            // Single throws when the main menu has no 资讯 item or more than one, so a renamed or
            // duplicated menu fails the test here rather than further on.
            ToolStripMenuItem news = (ToolStripMenuItem)shell.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "资讯");
            news.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menu).PerformClick();
            object first = null;
            // The null check on the workspace is needed because the sub workspace may not be
            // registered yet right after the click. The wait ends once that workspace shows some
            // smart part.
            Assert.True(Shell.Until(() => workItem.Workspaces["subWorkspace"] != null && (first = workItem.Workspaces["subWorkspace"].ActiveSmartPart) != null));
            if (nodeId != null)
            {
                // The navigation view is kept in the work item's items under "_navi_" plus the
                // schema name. SelectNode's false result, for example when no node has that id,
                // fails the test.
                Assert.True(workItem.Items.Get<NaviView>("_navi_" + schema).SelectNode(nodeId));
            }
            // The active smart part is read again here rather than taken from the wait above. When
            // a node was selected, the caller therefore gets that node's view and not the one the
            // menu first showed.
            return workItem.Workspaces["subWorkspace"].ActiveSmartPart;
        }

        /// <summary>
        /// OnCellContentClick is protected, so it is called by reflection. This raises
        /// CellContentClick as a click on that cell's content would, without moving the mouse or
        /// focus. Column and row are zero-based grid indexes.
        /// </summary>
        internal static void ClickCell(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// The chart is looked up anew on each call, so a poll that calls this repeatedly always
        /// sees the control the view holds at that moment.
        /// </summary>
        internal static ZedGraphControl Chart(Control view)
        {
            return Shell.Find<ZedGraphControl>(view);
        }

        [Fact]
        public void TheCandidateLibraryListsTheSchemesPicksAndChartsATickedOneAgainstTheIndex()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            InvestCombine view = Assert.IsType<InvestCombine>(OpenNode(workItem, "投资备选", "Game", null));
            JDataGridView grid = Shell.Find<JDataGridView>(view);
            // The candidate library is filled asynchronously, so the test waits until exactly four
            // rows are present before reading them.
            Assert.True(Shell.Until(() => grid.Rows.Count == 4));
            // Column 1 holds the security codes, and they must appear in this order.
            Assert.Equal(new[] { "600036", "000858", "002415", "600519" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());

            YieldBetweenIndexesAndStocks yield = Shell.Find<YieldBetweenIndexesAndStocks>(view);
            ((RadioButton)yield.Controls.Find("rbHistory", true)[0]).Checked = true;
            // The history option is set first so that ticking the first row's column-0 cell charts
            // that pick's history.
            ClickCell(grid, 0, 0);
            // The wait ends when exactly one curve is drawn, the ticked pick's.
            Assert.True(Shell.Until(() => Chart(yield).GraphPane.CurveList.Count == 1));
            CurveItem curve = Chart(yield).GraphPane.CurveList[0];
            // The label is the symbol that market 1's static info gives for 600036.
            Assert.Equal(Custom.Data[1].StaticInfoList["600036"].Symbol, curve.Label.Text);
            // At least one point must have a non-zero Y, so a curve that is flat at zero fails.
            Assert.Contains(Enumerable.Range(0, curve.Points.Count), i => curve.Points[i].Y != 0);
            // the index the box asks for as 399300
            ((CheckBox)yield.Controls.Find("jCheckBox7", true)[0]).Checked = true;
            // Ticking the index box adds a second curve after the pick's, and its label is checked
            // at index 1.
            Assert.True(Shell.Until(() => Chart(yield).GraphPane.CurveList.Count == 2));
            Assert.Equal("沪深300", Chart(yield).GraphPane.CurveList[1].Label.Text);
        }

        /// <summary>投资备选 > 个股博弈 (G202), once its grid has rows.</summary>
        private static IndividualShareGameCombine OpenStockGame()
        {
            // G202 is the stock-game node of the Game schema. The wait asks for more than one row
            // so that the order check and the last-row test below have at least two rows to work
            // on.
            IndividualShareGameCombine view = Assert.IsType<IndividualShareGameCombine>(OpenNode(Shell.NewWorkItem(), "投资备选", "Game", "G202"));
            Assert.True(Shell.Until(() => Shell.Find<JDataGridView>(view).Rows.Count > 1));
            return view;
        }

        [Fact]
        public void TheStockGameListsTheMarketsSharesByTheirGainToTheAnalystsTarget()
        {
            IndividualShareGameCombine view = OpenStockGame();
            JDataGridView grid = Shell.Find<JDataGridView>(view);
            // GoalUpRange is converted to double so the values compare numerically and not as
            // text.
            double[] gains = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells["GoalUpRange"].Value)).ToArray();
            // The sequence must equal its own descending sort; equal gains may sit in either
            // order.
            Assert.Equal(gains.OrderByDescending(g => g).ToArray(), gains);
            // The shares with analysts' targets, 中国石油 (78% short of its target) first.
            Assert.Equal("601857", grid.Rows[0].Cells[0].Value);
            // The first gain is compared to 78.0 to two decimal places.
            Assert.Equal(78.0, gains[0], 2);
        }

        [Fact]
        public void TheStockGameSelectsTheRowOfTheShareMadeCurrentAndItsCommandsGoToOneMarket()
        {
            IndividualShareGameCombine view = OpenStockGame();
            JDataGridView grid = Shell.Find<JDataGridView>(view);
            // The last row is used so that selecting it cannot pass merely because the first row
            // is selected by default.
            DataGridViewRow last = grid.Rows[grid.Rows.Count - 1];
            // Cell 1 holds the market number and cell 0 the code. Making that share current must
            // move the grid's selection.
            Custom.Data.SetCurrent(Convert.ToByte(last.Cells[1].Value), (string)last.Cells[0].Value);
            // Exactly one row may be selected, and it must be the one made current.
            Assert.Equal(new[] { last.Index }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray());

            // 分时 of the context menu, twice on the same row
            Custom.Data.SetCurrent(2, "000001");
            // The context-menu handler is called directly with a null sender.
            view.AddIndividualShareGameCombineMinuteIvest(null, EventArgs.Empty);
            // The exchange and code the first call leaves current are recorded.
            string first = Custom.Data.SecurityExchange + ":" + Custom.Data.SecurityID;
            view.AddIndividualShareGameCombineMinuteIvest(null, EventArgs.Empty);
            // A second call on the same row must leave the same exchange and code current, so
            // repeating the command does not switch the share to another market.
            Assert.Equal(first, Custom.Data.SecurityExchange + ":" + Custom.Data.SecurityID);
        }

        [Fact]
        public void InvestmentOpportunitiesShowTheOverviewWhoseMoreLinkOpensTheInstitutionsPool()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // With no node given, the OrganizationResearch schema opens on its overview view.
            InvestOpportunityNav nav = Assert.IsType<InvestOpportunityNav>(OpenNode(workItem, "机构研究", "OrganizationResearch", null));
            InvestOpportunityNaviView overview = Shell.Find<InvestOpportunityNaviView>(nav);
            NavigationDataGridView pool = (NavigationDataGridView)overview.Controls.Find("NavInstituteStockPoolView", true)[0];
            // DV stays null until the pool's data arrives, so both the null check and the row
            // count are needed.
            Assert.True(Shell.Until(() => pool.DV != null && pool.DV.Count > 0));

            // The "more" link of the institutions' pool must switch the overview to the pool's own
            // tab.
            Shell.Click(pool.Controls.Find("lnkMore", true)[0]);
            TabControl tabs = Shell.Find<TabControl>(nav);
            Assert.Equal("机构股票池", tabs.SelectedTab.Text);
            // The pool view is the tab page's first control; IsType fails on any other type.
            InstituteStockPool poolView = Assert.IsType<InstituteStockPool>(tabs.SelectedTab.Controls[0]);
            DataGridView grid = (DataGridView)poolView.Controls.Find("StockPoolView", true)[0];
            // The bar starts on the last week's 买入 ratings; then the last month's.
            Assert.True(Shell.Until(() => grid.DataSource != null), "bound");
            ((ComboBox)poolView.Controls.Find("jComboBox_period", true)[0]).SelectedItem = "最近一月";
            ((Button)poolView.Controls.Find("jButton_search", true)[0]).PerformClick();
            // The period change only takes effect through the search button, so rows are awaited
            // after the click.
            Assert.True(Shell.Until(() => grid.Rows.Count > 0), "searched");
            // Every row's bound 最新评级 value must be 买入.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("买入", ((DataRowView)r.DataBoundItem)["最新评级"]));
        }

        [Fact]
        public void TheSampleStocksCommandChartsTheirAverageChangeAgainstTheCsi300()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            SignIn(workItem);
            // This command opens a separate form rather than a workspace view, so the form is
            // looked up among the open forms. Single fails if none or more than one is open.
            workItem.Commands["StockPicking"].Execute();
            FrmTenSelectedStockAndHSIndex form = Application.OpenForms.OfType<FrmTenSelectedStockAndHSIndex>().Single();
            // The form is registered so Dispose closes it.
            opened.Add(form);
            Assert.True(Shell.Until(() => Chart(form).GraphPane.CurveList.Count == 2));
            // The curves must come in this order: the sample stocks, then the index.
            Assert.Equal(new[] { "样本股", "沪深300指数" }, Chart(form).GraphPane.CurveList.Select(c => c.Label.Text).ToArray());
            // Each curve must have at least one point.
            Assert.All(Chart(form).GraphPane.CurveList, c => Assert.True(c.Points.Count > 0));
        }

        [Fact]
        public void TheProductPagesShowInTheMainWindow()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            SignIn(workItem);
            // Each command runs in turn, and the check after it covers that command's page alone.
            foreach (string command in new[] { "KYGPC", "PSOGPC", "XGSC", "RDJC", "CYTM", "CWFX", "GGTX" })
            {
                workItem.Commands[command].Execute();
                // IsAssignableFrom also accepts subclasses of advPage.
                Assert.IsAssignableFrom<advPage>(workItem.Workspaces["mainWorkspace"].ActiveSmartPart);
            }
        }

        [Fact]
        public void TheQuickWinDecisionListsThePicksOfEveryStrategysStagesWithTheirOwnQuotes()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.OnStandInWebHost();
            SignIn(workItem);
            workItem.Commands["KYJCJX"].Execute();
            Control view = Assert.IsType<BRITEZA.XTrend.Common.QuickWin.StrategyPick>(workItem.Workspaces["mainWorkspace"].ActiveSmartPart);
            CharPanel[] strategies = view.Controls.OfType<CharPanel>().ToArray();
            // The view must have exactly four strategy panels.
            Assert.Equal(4, strategies.Length);
            // A CharPanel indexed by stage yields that stage's grid. The wait ends when all three
            // stages of all four panels have rows.
            Assert.True(Shell.Until(() => strategies.All(s => Enumerable.Range(0, 3).All(stage => s[stage].DataGrid.Rows.Count > 0))));
            // the grids ask their shares' quotes, as their timers do; each row shows its own share's
            ChartGrid[] grids = view.Controls.Find("sGrid", true).Select(g => (ChartGrid)g.Parent).ToArray();
            Array.ForEach(grids, g => g.Request_RData());
            DataGridViewRow[] rows = grids.SelectMany(g => g.DataGrid.Rows.Cast<DataGridViewRow>()).ToArray();
            // Every row of every grid must have received a price.
            Assert.True(Shell.Until(() => rows.All(r => r.Cells["col_nowprice"].Value != null)), "quotes");
            // Rows are grouped by code across all grids. A share that appears in several stages or
            // strategies must show a single price everywhere.
            Assert.All(rows.GroupBy(r => r.Cells["col_code"].Value), g => Assert.Single(g.Select(r => r.Cells["col_nowprice"].Value).Distinct()));
        }

        [Fact]
        public void TheStockPoolCommandListsTheStocksThatEnteredThePoolToday()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            SignIn(workItem);
            // the pool the quick-win sign-in asks for has come and gone before the window opens
            DateTime later = DateTime.Now.AddSeconds(2);
            // The wait needs both the service's IsAuthenicated flag and the deadline to have
            // passed. The cast to QuickWinService fails if the registered IQuickWin is another
            // type.
            Assert.True(Shell.Until(() => ((BRITEZA.XTrend.Services.QuickWinService)workItem.Services.Get<BRITEZA.XTrend.Services.IQuickWin>()).IsAuthenicated && DateTime.Now > later));
            workItem.Commands["StockPool"].Execute();
            StockPoolView form = Application.OpenForms.OfType<StockPoolView>().Single();
            opened.Add(form);
            DataGridView grid = (DataGridView)form.Controls.Find("dgvStockPool", true)[0];
            // Any row at all passes.
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
        }

        [Fact]
        public void TheSelectedStocksPoolListsTheInstitutionsPicks()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.OnStandInWebHost();
            // O111 is the selected-stocks node under OrganizationResearch.
            SelectedStocksCombine view = Assert.IsType<SelectedStocksCombine>(OpenNode(workItem, "机构研究", "OrganizationResearch", "O111"));
            DataGridView grid = (DataGridView)view.Controls.Find("ReportView", true)[0];
            // The last month's buy and overweight ratings.
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // Each row's bound InvestClass must be 买入 or 增持.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Contains((string)((DataRowView)r.DataBoundItem)["InvestClass"], new[] { "买入", "增持" }));
        }

        [Fact]
        public void TheSelectedStocksPoolsDownloadColumnAddsThePicksReport()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.OnStandInWebHost();
            SelectedStocksCombine view = Assert.IsType<SelectedStocksCombine>(OpenNode(workItem, "机构研究", "OrganizationResearch", "O111"));
            DataGridView grid = (DataGridView)view.Controls.Find("ReportView", true)[0];
            Assert.True(Shell.Until(() => grid.Rows.Count > 0));
            // The download table is emptied so the Single below sees only the row this click adds.
            ReportDownloadInfo.Clear();
            // 添加下载 of the first pick, answered Yes; the download manager it opens is closed
            Shell.AnsweringYes(() =>
            {
                // Column14 is the download column of the first row.
                ClickCell(grid, grid.Columns["Column14"].Index, 0);
                // The wait sits inside AnsweringYes so that any question the click raises is
                // answered while the test waits for the row.
                Assert.True(Shell.Until(() => ReportDownloadInfo.ReportDownloadDataTable.Rows.Count > 0));
            });
            // Single fails if the click added no row or more than one.
            BRITEZA.XTrend.Data.DSet.ReportDownloadRow added = ReportDownloadInfo.ReportDownloadDataTable.Cast<BRITEZA.XTrend.Data.DSet.ReportDownloadRow>().Single();
            // The added report's Resid must equal the first row's Column5 value as text.
            Assert.Equal(Convert.ToString(grid.Rows[0].Cells["Column5"].Value), added.Resid);
        }

        [Fact]
        public void TheQuickWinWatchWindowsOpen()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            SignIn(workItem);
            // The commands run in the same order as the form types listed below, but each form is
            // then looked up by its exact type, so the order does not matter to the check.
            foreach (string command in new[] { "QWJC", "QWMRSPFX", "QWZTLS", "JHYDView" })
            {
                workItem.Commands[command].Execute();
            }
            foreach (Type t in new[] { typeof(DJCQWJCView), typeof(QWSPFX), typeof(ZTLSView), typeof(JHYDView) })
            {
                // The match is on the exact type, so subclasses are not accepted, and Single fails
                // on zero forms or duplicates.
                Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == t);
                opened.Add(form);
                // each lists the shares with their last price
                DataGridView grid = (DataGridView)form.Controls.Find("dgvSort", true)[0];
                // The price must be boxed as float, so a double or a string fails. The type's name
                // labels a failure.
                Assert.True(Shell.Until(() => grid.Rows.Count > 0 && grid.Rows.Cast<DataGridViewRow>().All(r => r.Cells["现价"].Value is float)), t.Name);
            }
            // 尾盘猎庄 lists the shares of the trading day, from the web host
            Shell.OnStandInWebHost();
            // This window is opened only after the call above, which comes after the other four
            // checks.
            workItem.Commands["WPLZ"].Execute();
            Form wplz = Application.OpenForms.Cast<Form>().Single(f => f is QWWPLZView);
            opened.Add(wplz);
            DataGridView list = (DataGridView)wplz.Controls.Find("dgvWPLZ", true)[0];
            // Every row's first cell, read as a string, must equal market 1's OrigDate converted
            // with ToString.
            Assert.True(Shell.Until(() => list.Rows.Count > 0 && list.Rows.Cast<DataGridViewRow>().All(r => Convert.ToString(r.Cells[0].Value) == Custom.Data[1].MarketOverview.OrigDate.ToString())), "WPLZ");
        }
    }
}
