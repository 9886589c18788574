/*
 * Drives the news, report and research views of the signed-in main window. SignedIn prepares the
 * XSLT files and web host entries and signs in. Node opens a navigation tree from the 资讯 menu and
 * selects a node. Shows waits until the flattened text of a view contains an expected phrase. Text
 * walks the whole control tree, adding control text, grid cells and the document text of each
 * JXMLBrowser, so one substring check covers lists, grids and rendered feeds. The download-manager
 * facts act on the windows that a command opens from a timer's Tick handler, which is started
 * before the command runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// News, reports and research (jobs G): behind the licence check, each view reached as the user
    /// reaches it (资讯 menu, its navigation tree, a command) and holding what the stand-in served.
    /// </summary>
    public class NewsAndResearchTests : IDisposable
    {
        /// <summary>
        /// Set by SignedIn and read by Dispose. It stays null in a fact that never signs in, and
        /// then Dispose does nothing.
        /// </summary>
        private AppWorkItem workItem;

        /// <summary>
        /// Closes the test's quote sessions and, once the feeds it asked for have come in, its
        /// main window: a window left open would hold its browsers into later tests' modal dialogs.
        /// </summary>
        public void Dispose()
        {
            if (workItem != null)
            {
                workItem.Services.Get<IStockQuote>().Disconnect();
                workItem.Services.Get<IQuickWin>().Disconnect();
                // A deadline half a second ahead is polled through Shell.Until. Its result is
                // ignored; the call only lets that time pass before the window is disposed.
                DateTime settled = DateTime.Now.AddMilliseconds(500);
                Shell.Until(() => DateTime.Now > settled);
                // The main window is kept in the work item under _shell.
                workItem.Items.Get<ShellForm>("_shell").Dispose();
            }
        }

        /// <summary>
        /// The signed-in main window, with the web host entries of VelneMex.resx on the stand-in's
        /// web port as start.sh writes them, and the program's XSLTs in the start folder (the test
        /// host's, where TemplateConfig looks).
        /// </summary>
        private AppWorkItem SignedIn()
        {
            // Stored in the field so that Dispose can disconnect and close what this fact opened.
            workItem = Shell.NewWorkItem();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "XSLTs"));
            foreach (string xsl in Directory.GetFiles(Path.Combine(bin, "XSLTs")))
            {
                string copy = Path.Combine(Application.StartupPath, "XSLTs", Path.GetFileName(xsl));
                // Copies each XSLT only when the copy is missing or its text differs, overwriting
                // an outdated copy.
                if (!File.Exists(copy) || File.ReadAllText(copy) != File.ReadAllText(xsl)) File.Copy(xsl, copy, true);
            }
            Shell.OnStandInWebHost();
            Shell.Show(workItem);
            Shell.SignIn(workItem);
            return workItem;
        }

        /// <summary>
        /// 资讯 → the menu item of a navigation tree, then its node; the view it shows.
        /// </summary>
        private static T Node<T>(AppWorkItem workItem, string menu, string schema, string nodeId) where T : Control
        {
            // Items[5] is the sixth top-level menu, taken by position. The item inside it is found
            // by text with Single.
            ToolStripMenuItem news = (ToolStripMenuItem)workItem.Items.Get<ShellForm>("_shell").MainMenuStrip.Items[5];
            news.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menu).PerformClick();
            NaviView navi = null;
            // navi is assigned inside the condition. After the wait it holds the view registered
            // under _navi_ plus the schema, whose tree has at least one node.
            Assert.True(Shell.Until(() => (navi = workItem.Items.Get<NaviView>("_navi_" + schema)) != null && Shell.Find<TreeView>(navi) != null && Shell.Find<TreeView>(navi).Nodes.Count > 0));
            // SelectNode returning false, for example for an unknown node id, fails the assert.
            Assert.True(navi.SelectNode(nodeId));
            return Assert.IsType<T>(workItem.Workspaces["subWorkspace"].ActiveSmartPart);
        }

        /// <summary>
        /// What the view shows, once it shows expected: its controls' text, grid cells and the
        /// pages its feed browsers were given.
        /// </summary>
        private static string Shows(Control view, string expected)
        {
            // The wait's result is ignored. The Assert.Contains below then fails with the full
            // text if the phrase never appeared.
            Shell.Until(() => Text(view).Contains(expected));
            string text = Text(view);
            Assert.Contains(expected, text);
            return text;
        }

        private static string Text(Control control)
        {
            // Each control adds its own text and a newline, then its grid cells separated by tabs,
            // then its browser's document, then its children recursively, depth first.
            System.Text.StringBuilder text = new System.Text.StringBuilder(control.Text).Append('\n');
            DataGridView grid = control as DataGridView;
            if (grid != null)
            {
                foreach (DataGridViewRow row in grid.Rows)
                    foreach (DataGridViewCell cell in row.Cells)
                        text.Append(cell.FormattedValue).Append('\t');
            }
            if (control is JXMLBrowser) text.Append(((JXMLBrowser)control).DocumentText);
            foreach (Control child in control.Controls) text.Append(Text(child));
            return text.ToString();
        }

        [Fact]
        public void StockNewsListsTheCurrentSharesNewsAndSearchesThemByTitle()
        {
            // The command opens the share news of the current security, 600000, so no other bank's
            // name may appear. A title search then replaces the list, and the wait runs until the
            // first headline's phrase is gone.
            SignedIn();
            workItem.Commands["StockNews_ToolBar"].Execute();
            IndividualShareNewsCombine view = Assert.IsType<IndividualShareNewsCombine>(Shell.Active(workItem, "mainWorkspace"));
            string page = Shows(view, "浦发银行获机构密集调研");
            Assert.DoesNotContain("招商银行", page);

            view.Controls.Find("txtTitle", true)[0].Text = "主力资金";
            ((Button)view.Controls.Find("btnSearch", true)[0]).PerformClick();
            Assert.True(Shell.Until(() => !Text(view).Contains("获机构密集调研")));
            Assert.Contains("主力资金连续净流入", Text(view));
        }

        [Fact]
        public void TheStockNewsNodeListsTheStockNewsOnly()
        {
            SignedIn();
            // Node N201 shows share news only, so a disclosure phrase from another feed must be
            // absent.
            string shown = Shows(Node<IndividualShareNewsCombine>(workItem, "新闻阅读", "NewsReading", "N201"), "获机构密集调研");
            Assert.DoesNotContain("年度报告预约披露", shown);
        }

        [Fact]
        public void ReportBrowserListsTheCurrentSharesReports()
        {
            SignedIn();
            workItem.Commands["MenuReportRes_TB"].Execute();
            ReportBrowseCombine view = Assert.IsType<ReportBrowseCombine>(Shell.Active(workItem, "mainWorkspace"));
            // The latest reports of every share first, then the current share's.
            Assert.True(Shell.Until(() => Text(view).Contains("浦发银行(600000)") && !Text(view).Contains("平安银行(000001)")));
            DataGridView grid = (DataGridView)view.Controls.Find("ReportView", true)[0];
            // one page of them: the pager counts the reports
            Assert.True(Shell.Until(() => Shell.Find<GridViewPagination>(view).NMax == grid.Rows.Count), "counted " + Shell.Find<GridViewPagination>(view).NMax);

            // 添加下载 of the first report, answered Yes: its title, file and length in the download list
            ReportDownloadInfo.Clear();
            // Clears the download list first, so the single row found afterwards is the one this
            // click added. The protected OnCellContentClick is invoked on Column5 of row 0, as a
            // click on that cell would, and AnsweringYes answers the confirmation box.
            Shell.AnsweringYes(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Column5"].Index, 0) }));
            BRITEZA.XTrend.Data.DSet.ReportDownloadRow added = ReportDownloadInfo.ReportDownloadDataTable.Cast<BRITEZA.XTrend.Data.DSet.ReportDownloadRow>().Single();
            // Cells are turned into strings so they compare with the row's string fields.
            Assert.Equal(new[] { grid.Rows[0].Cells["Column1"].Value, grid.Rows[0].Cells["Column6"].Value, grid.Rows[0].Cells["Column8"].Value }.Select(Convert.ToString), new[] { added.Title, added.FilePath, added.Size });
        }

        /// <summary>
        /// Seeds one report, then opens the download manager through its command. A 100 ms timer,
        /// started first, closes every message box after keeping its strings. The first time the
        /// manager is visible, the timer reads its text, enters an address, ticks the row and
        /// presses send. The sent row must then be gone.
        /// </summary>
        [Fact]
        public void DownloadManagerMailsTheCheckedReports()
        {
            SignedIn();
            ReportDownloadInfo.Clear();
            ReportDownloadInfo.AddItem(new ReportDownloadItem("浦发银行(600000)：息差企稳，维持“买入”评级", "/reports/202403/1037.pdf", "921600", "1037"));
            string listed = null;
            System.Collections.Generic.List<object> messages = new System.Collections.Generic.List<object>();
            // The timer is disposed when the using block ends after the command returns, so it
            // stops acting after that.
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    // ToList takes a copy, since closing a form changes Application.OpenForms
                    // during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            // The message the box shows
                            messages.AddRange(form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form)));
                            form.Close();
                        }
                        else if (form is DownloadManager && form.Visible && listed == null)
                        {
                            listed = Text(form);
                            form.Controls.Find("jTextBox_email", true)[0].Text = "user@mail.test";
                            form.ValidateChildren();
                            ReportDownloadInfo.ReportDownloadDataTable[0].Chk = true;
                            ((Button)form.Controls.Find("jButton_send", true)[0]).PerformClick();
                        }
                    }
                };
                user.Start();
                workItem.Commands["ReportDownLoadManage"].Execute();
            }
            Assert.Contains("息差企稳，维持“买入”评级", listed);
            Assert.Contains("发送成功", messages);
            Assert.Equal(0, ReportDownloadInfo.ReportDownloadDataTable.Rows.Count);
        }

        /// <summary>
        /// Two reports of 921600 and 512000 bytes. Sorting column 1 ascending puts 512000 first, so
        /// row 0 of the sorted view is the report added second. Clicking column 2 of row 0 must
        /// untick that report, and it must be the only unticked row.
        /// </summary>
        [Fact]
        public void DownloadManagerTogglesTheClickedReportOfASortedList()
        {
            SignedIn();
            ReportDownloadInfo.Clear();
            ReportDownloadInfo.AddItem(new ReportDownloadItem("浦发银行(600000)：息差企稳，维持“买入”评级", "/reports/202403/1037.pdf", "921600", "1037"));
            ReportDownloadInfo.AddItem(new ReportDownloadItem("招商银行(600036)：零售优势稳固", "/reports/202403/1038.pdf", "512000", "1038"));
            string clicked = null;
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    foreach (DownloadManager form in Application.OpenForms.OfType<DownloadManager>().Where(f => f.Visible).ToList())
                    {
                        // sorted by 大小, the smaller (later added) report first, then its 选择 unticked (added reports come ticked)
                        DataGridView grid = (DataGridView)form.Controls.Find("jDataGridView1", true)[0];
                        grid.Sort(grid.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
                        // Read from sorted row 0 after the click, so it names the report the click
                        // landed on.
                        clicked = Convert.ToString(grid.Rows[0].Cells[0].Value);
                        // The command returns only after this close.
                        form.Close();
                    }
                };
                user.Start();
                workItem.Commands["ReportDownLoadManage"].Execute();
            }
            Assert.Equal("招商银行(600036)：零售优势稳固", clicked);
            Assert.Equal(new[] { clicked }, ReportDownloadInfo.ReportDownloadDataTable.Cast<BRITEZA.XTrend.Data.DSet.ReportDownloadRow>().Where(r => !r.Chk).Select(r => r.Title));
        }

        [Fact]
        public void LatestAnnouncementsListTodaysAnnouncements()
        {
            SignedIn();
            // Node R101 of the 情报提示 tree must show a board-resolution announcement.
            Shows(Node<LatestReportCombine>(workItem, "情报提示", "Report", "R101"), "董事会决议公告");
        }

        [Fact]
        public void SpecialPromptsListTheComingSuspensions()
        {
            SignedIn();
            Shows(Node<SpecialPromptCombine>(workItem, "情报提示", "Report", "R102"), "招商银行：停牌提示");
        }

        [Fact]
        public void SpecialTreatmentListsTheYearsStNotices()
        {
            SignedIn();
            SpecialStocksCombine view = Node<SpecialStocksCombine>(workItem, "情报提示", "Report", "R103");
            Shows(view, "关于实施ST的公告");
            // 撤销ST
            ((JButtonToolbar)view.Controls.Find("jButtonToolbar", true)[0]).SetCurrent(1);
            // Waiting for the ST notice to vanish shows that the toolbar switch has reloaded the
            // list before the revocation notice is checked.
            Assert.True(Shell.Until(() => !Text(view).Contains("关于实施ST的公告")));
            Assert.Contains("中国石油：关于撤销ST的公告", Text(view));
        }

        [Fact]
        public void ShareholderMeetingsListTheComingWeeksMeetings()
        {
            SignedIn();
            Shows(Node<StockHolderMettingCombine>(workItem, "情报提示", "Report", "R104"), "中国石油：年度股东大会");
        }

        [Fact]
        public void ScheduledDisclosuresListTheReportDates()
        {
            SignedIn();
            Shows(Node<ReservePublishCombine>(workItem, "情报提示", "Report", "R105"), "报告预约披露");
        }

        [Fact]
        public void ScheduledDisclosuresCountTheBSharesOnceSwitchedToThem()
        {
            SignedIn();
            ReservePublishCombine view = Node<ReservePublishCombine>(workItem, "情报提示", "Report", "R105");
            GridViewPagination pager = Shell.Find<GridViewPagination>(view);
            // Waits for a positive A-share count first, so the zero below comes from the switch
            // and not from a list still loading.
            Assert.True(Shell.Until(() => pager.NMax > 0));
            // B股: the stand-in holds no B-share disclosures
            ((RadioButton)view.Controls.Find("BRadio", true)[0]).Checked = true;
            Assert.True(Shell.Until(() => pager.NMax == 0), "counted " + pager.NMax);
        }

        [Fact]
        public void DividendsListTheMonthsExRightsNotices()
        {
            SignedIn();
            Shows(Node<BounsCombine>(workItem, "情报提示", "Report", "R106"), "除权除息公告");
        }

        [Fact]
        public void IssuesAndListingsListTheHalfYearsIssues()
        {
            SignedIn();
            Shows(Node<PublishOnMarketCombine>(workItem, "情报提示", "Report", "R107"), "首次公开发行股票发行公告");
        }

        [Fact]
        public void RestrictedSharesListTheUnlockSchedule()
        {
            SignedIn();
            Shows(Node<LimitShareCombine>(workItem, "情报提示", "Report", "R108"), "首发原股东限售股份");
        }

        /// <summary>
        /// Walks R201 to R207 in turn, each Node call replacing the sub workspace's part. R204's
        /// toolbar is switched to its second button before the preview phrase is waited for.
        /// </summary>
        [Fact]
        public void NewShareCentreShowsEachOfItsViews()
        {
            SignedIn();
            // The week's subscriptions, lotteries and listings by day
            Assert.Contains("上市", Shows(Node<NewShareCalendarCombine>(workItem, "情报提示", "Report", "R201"), "德隆食品"));
            Shows(Node<NewShareDataViewCombine>(workItem, "情报提示", "Report", "R202"), "华信科技");
            Shows(Node<NewShareInformationCombine>(workItem, "情报提示", "Report", "R203"), "新股提示：恒通电气");
            NewShareOnMarketListCombine onMarket = Node<NewShareOnMarketListCombine>(workItem, "情报提示", "Report", "R204");
            Shows(onMarket, "华信科技发行上市一览");
            // 新股上市预告
            ((JButtonToolbar)onMarket.Controls.Find("jButtonToolbar", true)[0]).SetCurrent(1);
            Shows(onMarket, "恒通电气新股上市预告");
            Shows(Node<NewShareWaitingOnMarketList>(workItem, "情报提示", "Report", "R205"), "安和医疗");
            Shows(Node<NewShareTrackCombine>(workItem, "情报提示", "Report", "R206"), "中科智联");
            Shows(Node<NewSharePriceForecastCombine>(workItem, "情报提示", "Report", "R207"), "恒通电气");
        }

        [Fact]
        public void NewSharePriceForecastHeadsEachShareWithItsWholeListingDate()
        {
            SignedIn();
            // The first row of the new-share list, fetched directly from the remoting service.
            // Column 0 must head the entry in brackets, and column 4, a DateTime, must appear in
            // full as yyyy-MM-dd after 上市日.
            System.Data.DataRow share = workItem.Services.Get<RemotingService>().GetIntelligencePrompt().GetNewShareList().Rows[0];
            // The date, not the first nine characters of its text (e.g. "12/04/202").
            string shown = Shows(Node<NewSharePriceForecastCombine>(workItem, "情报提示", "Report", "R207"), "[" + share[0] + "]");
            Assert.Contains("上市日" + ((DateTime)share[4]).ToString("yyyy-MM-dd"), shown);
        }

        [Fact]
        public void MacroDataChartsTheSeriesWithItsNews()
        {
            SignedIn();
            MacroDataCombine view = Node<MacroDataCombine>(workItem, "新闻阅读", "NewsReading", "N102");
            Shows(view, "宏观数据：CPI同比上涨0.4%");
            ZedGraph.ZedGraphControl chart = Shell.Find<ZedGraph.ZedGraphControl>(view);
            // The wait ends once the chart's first curve holds at least one point.
            Assert.True(Shell.Until(() => chart.GraphPane.CurveList.Count > 0 && chart.GraphPane.CurveList[0].Points.Count > 0));
        }

        [Fact]
        public void AnalysisCommentsListTheWeeksComments()
        {
            SignedIn();
            Shows(Node<AnalyseCommentCombine>(workItem, "情报提示", "Report", "R109"), "短期震荡不改中期趋势");
        }

        [Fact]
        public void AuthorityMediaListsTheNewspapersArticles()
        {
            SignedIn();
            // Today's articles of the node's newspaper.
            string shown = Shows(Node<AuthorityMediaReportCombine>(workItem, "新闻阅读", "NewsReading", "N202"), "中国证券报：");
            Assert.DoesNotContain("上海证券报", shown);
        }

        [Fact]
        public void IndustryDynamicsListTheIndustrysNews()
        {
            SignedIn();
            DynamicIndustryCombine view = Node<DynamicIndustryCombine>(workItem, "新闻阅读", "NewsReading", "N203");
            Shows(view, "地产行业动态：");
            // The upstream industries' news, then the news of the industry's companies.
            Shows(view, "钢铁行业动态：");
            ((JButtonToolbar)view.Controls.Find("jButtonToolbarIndustry", true)[0]).SetCurrent(2);
            // SetCurrent(2) picks the toolbar's third button, after which news of the industry's
            // companies must appear.
            Shows(view, "地产行业公司新闻：浦发银行");
        }

        [Fact]
        public void AnalystResearchOpensTheFavouriteAnalystsPageAndBestAnalystsListTheRanked()
        {
            SignedIn();
            AnalystResearch research = Node<AnalystResearch>(workItem, "机构研究", "OrganizationResearch", "O202");
            // The favourite-analysts page address must start with the local host, the configured
            // WebPort and the analyst page with its altids query.
            Assert.StartsWith("http://127.0.0.1:" + StandIn.Ports["WebPort"] + "/fxs/fxsscj.jsp?altids=", research.URL);
            string shown = Shows(Node<BestAnalyst>(workItem, "机构研究", "OrganizationResearch", "O110"), "李明");
            Assert.Contains("中信证券", shown);
        }

        [Fact]
        public void StrategyGameListsTheStrategyNews()
        {
            SignedIn();
            Shows(Node<TacticGameCombine>(workItem, "新闻阅读", "NewsReading", "N204"), "市场策略周报");
        }

        [Fact]
        public void ExchangeAnnouncementsOpenTheExchangesPagesOnTheSettingsHost()
        {
            SignedIn();
            // Both exchange pages are expected under the same /InformationNotice/ path of the
            // local web host, differing only in the page name.
            string web = "http://127.0.0.1:" + StandIn.Ports["WebPort"] + "/InformationNotice/";
            Assert.Equal("上海证券交易所公告 " + web + "IndexSH.aspx", Page(workItem.Commands["SHGG"].Execute));
            Assert.Equal("深圳证券交易所公告 " + web + "Index.aspx", Page(workItem.Commands["SZGG"].Execute));
        }

        /// <summary>
        /// The title and address of the web dialog a command shows.
        /// </summary>
        private static string Page(System.Action command)
        {
            Form dialog = null;
            // dialog is captured inside the reader delegate, so it can be disposed after
            // WhileModal returns.
            string shown = Shell.WhileModal(command, d => (dialog = d).Text + " " + Shell.Find<WebBrowserCombine>(d).URL);
            // Closed, it still holds its browser, which a later modal dialog would disable.
            dialog.Dispose();
            return shown;
        }

        [Fact]
        public void FeedViewersRenderTheirFeeds()
        {
            SignedIn();
            Shows(Node<DHQNewsCombine>(workItem, "新闻阅读", "NewsReading", "N205"), "宏观数据：");
            Shows(Node<XmlBrowserCombine>(workItem, "新闻阅读", "NewsReading", "N206"), "短期震荡不改中期趋势");
            // The RSS viewer is matched on a raw title element, which appears in Text only through
            // a JXMLBrowser's DocumentText.
            Shows(Node<RssView>(workItem, "新闻阅读", "NewsReading", "N207"), "<title>浦发银行：年度报告摘要</title>");
        }
    }
}
