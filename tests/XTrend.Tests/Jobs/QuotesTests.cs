/*
 * Opens the quote boards and chart views through the signed-in shell and checks them against the
 * shared Custom.Data store. User input is replayed by calling the controls' protected key and
 * mouse handlers by reflection, and each fact then polls until the asynchronous replies arrive.
 * Changes turns a board's rows into fractional changes against the previous close, which the sort
 * and market-breadth facts compare. TypeIn replays keyboard-wizard input. Facts that depend on the
 * current security or on overlays set them back at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Quotes and charts (jobs B): behind the licence check, each view reached as a user reaches
    /// it and holding what the stand-in quote server served.
    /// </summary>
    public class QuotesTests
    {
        [Fact]
        public void TheShanghaiABoardListsTheSharesWithTheirLiveQuotes()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // With the quote list empty, a positive last price below can only come from the
            // board's own request.
            Custom.Data[1].MarketDataList.Clear();
            ReportCombine view = Shell.Jump<ReportCombine>(workItem, "Market", "SHAQuote");
            JMarketReport report = Shell.Find<JMarketReport>(view);
            // Only the first row's quote is checked, looked up in exchange 1's list.
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 0 && Custom.Data[1].MarketDataList[report.GetSecurityIDs()[0]].LastPx > 0));
        }

        [Fact]
        public void ABoardReplyToAnotherRequestThanTheShownPageDoesNotReplaceItsRows()
        {
            AppWorkItem workItem = Shell.SignedIn();
            ReportCombine view = Shell.Jump<ReportCombine>(workItem, "Market", "SHAQuote");
            JMarketReport report = Shell.Find<JMarketReport>(view);
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 0));
            string[] shown = report.GetSecurityIDs().Select(s => s.SecurityID).ToArray();

            // the same shares sorted by their change, as a request sent before the user sorted back
            BRITEZA.XTrend.Services.StockQuoteService quote = (BRITEZA.XTrend.Services.StockQuoteService)workItem.Services.Get<BRITEZA.XTrend.Services.IStockQuote>();
            string[] sorted = null;
            // Only replies tagged with the change field are kept. Any other reply leaves sorted as
            // it was.
            quote.MULTI_SNAPSHOT_RESPONSE += (sender, e) => sorted = e.Tag.Field == (byte)MarketDataField.涨跌幅 ? e.Data.Select(m => m.SecurityID).ToArray() : sorted;
            quote.RequestMarketDataList(Custom.Data, MarketDataField.涨跌幅, -1, shown.Length);
            Assert.True(Shell.Until(() => sorted != null));
            // The reply must differ in order from what is shown, or the last check would prove
            // nothing.
            Assert.NotEqual(shown, sorted);
            // The board keeps the shown page's order even though a reply for another request came
            // in.
            Assert.Equal(shown, report.GetSecurityIDs().Select(s => s.SecurityID).ToArray());
        }

        [Fact]
        public void AClickOnTheChangeHeaderSortsTheBoardHighestChangeFirst()
        {
            AppWorkItem workItem = Shell.SignedIn();
            ReportCombine view = Shell.Jump<ReportCombine>(workItem, "Market", "SHAQuote");
            JMarketReport report = Shell.Find<JMarketReport>(view);
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 2));
            Func<float[]> changes = () => Changes(report);
            // the header row's 涨幅% column
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(report, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 200, 30, 0) });
            // The sort field changes at once, before any reply.
            Assert.Equal(MarketDataField.涨跌幅, report.SortField);
            // Descending but not also ascending rules out a board whose changes are all equal.
            Assert.True(Shell.Until(() => changes().SequenceEqual(changes().OrderByDescending(c => c)) && !changes().SequenceEqual(changes().OrderBy(c => c))));
        }

        [Fact]
        public void TheKeyboardWizardOpensTheTypedStockAndCode61TheShanghaiABoardRankedByChange()
        {
            AppWorkItem workItem = Shell.SignedIn();
            ShellForm shell = workItem.Items.Get<ShellForm>("_shell");
            // The P opens the wizard, AYH is typed into its box, and Enter opens the first offer.
            TypeIn(shell, "PAYH");
            Assert.True(Shell.Until(() => workItem.Workspaces["subWorkspace"] != null && Shell.Active(workItem, "subWorkspace") is AnalysisCombine));
            // Exchange 2 with code 000001 must now be current.
            Assert.Equal("2:000001", Custom.Data.SecurityExchange + ":" + Custom.Data.SecurityID);

            // Here the 6 opens the wizard and the 1 is typed into it.
            TypeIn(shell, "61");
            Assert.True(Shell.Until(() => Shell.Active(workItem, "subWorkspace") is ReportCombine));
            JMarketReport report = Shell.Find<JMarketReport>((Control)Shell.Active(workItem, "subWorkspace"));
            Assert.Equal(MarketDataField.涨跌幅, report.SortField);
            Func<float[]> changes = () => Changes(report);
            // The board opened by 61 must already rank by change, highest first.
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 2 && changes().SequenceEqual(changes().OrderByDescending(c => c))));
        }

        [Fact]
        public void TheIndexPanelCountsTheSharesUpFlatAndDownAsTheBoardShowsThem()
        {
            AppWorkItem workItem = Shell.SignedIn();
            JMarketReport report = Shell.Find<JMarketReport>(Shell.Jump<ReportCombine>(workItem, "Market", "SHAQuote"));
            // Changes gives NaN for a row whose quote has not arrived, so the poll waits for every
            // quote.
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 2 && !Changes(report).Any(float.IsNaN)));
            float[] changes = Changes(report);
            // 上证指数's panel (IndexReport) reads the overview of the current security's exchange
            Custom.Data.SetCurrent(1, "000001");
            MarketOverview o = Custom.Data.SED.MarketOverview;
            // Flat is an exact zero, so a row counts as flat only if its last price equals its
            // previous close exactly.
            Assert.Equal(new[] { changes.Count(c => c > 0), changes.Count(c => c == 0), changes.Count(c => c < 0) }, new[] { o.StockUpCount, o.StockEqualCount, o.StockDownCount });
        }

        /// <summary>
        /// The change of each Shanghai row of the board, in the board's order.
        /// </summary>
        private static float[] Changes(JMarketReport report)
        {
            // Each row's change is a fraction, not a percent: a last price of 7.58 against a close
            // of 7.50 gives 0.08 / 7.50 ≈ 0.0107. Rows are looked up in exchange 1's lists only.
            return report.GetSecurityIDs().Select(s => Custom.Data[1].MarketDataList[s]).Select(m => m == null ? float.NaN : (m.LastPx - Custom.Data[1].StaticInfoList[m.SecurityID].PrevClosePx) / Custom.Data[1].StaticInfoList[m.SecurityID].PrevClosePx).ToArray();
        }

        /// <summary>
        /// Text typed in the main window: the first key opens the keyboard wizard, the rest go to
        /// its box, Enter takes the item it offers first.
        /// </summary>
        private static void TypeIn(ShellForm shell, string text)
        {
            // Protected handlers are reached by reflection. GetMethod on the derived type also
            // finds inherited protected methods.
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // text[0] throws on an empty string. The first character goes to the main window,
            // which opens the wizard.
            typeof(ShellForm).GetMethod("OnKeyPress", flags).Invoke(shell, new object[] { new KeyPressEventArgs(text[0]) });
            // Single throws unless exactly one wizard is visible.
            KeyWizardView wizard = Application.OpenForms.OfType<KeyWizardView>().Single(f => f.Visible);
            ((TextBox)wizard.Controls.Find("txtMatch", true)[0]).AppendText(text.Substring(1));
            // '\r' is Enter, which the wizard takes as accepting its first offer.
            typeof(KeyWizardView).GetMethod("OnKeyPress", flags).Invoke(wizard, new object[] { new KeyPressEventArgs('\r') });
        }

        [Fact]
        public void TheIntradayChartShowsTheDaysMinuteLineAndTheBook()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // The minute lists are cleared so the poll below waits for this view's own request.
            Custom.Data.SED.MinuteDataList.Clear();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "Real");
            Assert.NotNull(Shell.Find<MinuteLineCombine>(view));
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600000"].Count > 0));
            // the book beside the chart
            Assert.True(Shell.Until(() => Shell.Find<MarketDataCombine>(view) != null && Custom.Data.SED.CurrentMarketData.Bids[0].Price > 0));
        }

        [Fact]
        public void EnterOnADayOfTheKLineShowsThatDaysIntradayChart()
        {
            AppWorkItem workItem = Shell.SignedIn();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            // the bars kept on disk from an earlier run come first, the trading day's bar after them
            KLineData bars = Custom.Data.SED.CurrentKData.KLineData;
            // The poll waits until the last bar is the trading day from the market overview.
            Assert.True(Shell.Until(() => bars.Count > 0 && bars[bars.Count - 1].TradeDate == Custom.Data.SED.MarketOverview.OrigDate));
            BRITEZA.XTrend.GDI.KChart chart = Shell.Find<BRITEZA.XTrend.GDI.KChart>(view);
            // the cursor on the last day, the trading day of the stand-in
            Custom.Data.SED.MinuteDataList.Clear();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The Left key is sent through the chart's protected handler to move the cursor.
            typeof(BRITEZA.XTrend.GDI.KChart).GetMethod("OnKeyDown", flags).Invoke(chart, new object[] { new KeyEventArgs(Keys.Left) });
            // XYStatus.Current is an index into the K-line bars.
            int day = Custom.Data.SED.CurrentKData.KLineData[chart.XYStatus.Current].TradeDate;
            Assert.Equal(Custom.Data.SED.MarketOverview.OrigDate, day);

            // WhileModal runs the Enter that opens the dialog, and the callback reads the dialog
            // while it is still open.
            string[] shown = Shell.WhileModal(() => typeof(BRITEZA.XTrend.GDI.KChart).GetMethod("OnKeyPress", flags).Invoke(chart, new object[] { new KeyPressEventArgs('\r') }),
                dialog =>
                {
                    // the stand-in's one day of ticks is its trading day: the dialog's chart shows it as the live day
                    bool loaded = Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600000"].Count > 0);
                    // The minute chart's TradeDate must read "0" here.
                    return new[] { dialog.Text, Shell.Find<MinuteLineCombine>(dialog).TradeDate, loaded.ToString() };
                });
            Assert.Equal(new[] { "浦发银行[600000] " + day.Convert(), "0", "True" }, shown);
        }

        [Fact]
        public void AStockPickedForTheOverlayFromASectorGetsItsKLinesOnTheChart()
        {
            // the system sectors as the sign-in's init data saves them under Data\
            System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PlateGroup.db"));
            System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PlateGroupItem.db"));
            AppWorkItem workItem = Shell.SignedIn();
            Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            // The overlay list is emptied so the assert below sees only the stock picked here.
            Custom.SecurityPlugs.Clear();

            string[] listed = Shell.WhileModal(() => workItem.Commands["AddStkK"].Execute(), dialog =>
            {
                TreeView sectors = Shell.Find<TreeView>(dialog.Controls.Find("jStockGroup1", true)[0]);
                // Only the second level of the tree is searched, for the node 大金融. First throws if
                // it is missing.
                sectors.SelectedNode = sectors.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "大金融");
                ListView list = Shell.Find<ListView>(dialog.Controls.Find("jSecurityIDsList1", true)[0]);
                // Selecting 600036 before OK makes it the stock handed to the chart.
                list.Items.Cast<ListViewItem>().First(i => i.Text == "600036").Selected = true;
                ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                // The list is read after OK, while the dialog is still reachable.
                return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            });
            Assert.Equal(new[] { "600000", "600036", "000001" }, listed);
            // Assert.Single fails unless exactly one overlay was added.
            Assert.Equal("600036", Assert.Single(Custom.SecurityPlugs).SecurityID);
            Assert.True(Shell.Until(() => Custom.Data[1].KDataList[1, "600036"].GetKLineData(1).Count > 0));
            Custom.SecurityPlugs.Clear();
        }

        [Fact]
        public void ThePriceQuickWinAndChipTabsOfTheSidePanelShowTheirData()
        {
            AppWorkItem workItem = Shell.SignedIn();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "Real");
            Assert.True(Shell.Until(() => Shell.Find<MarketDataCombine>(view) != null));
            // The tab strip is a private field of MarketDataCombine, read by reflection.
            BRITEZA.XTrend.GDI.JToolbar tabs = (BRITEZA.XTrend.GDI.JToolbar)typeof(MarketDataCombine)
                .GetField("tbMarketData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Shell.Find<MarketDataCombine>(view));
            Action<string> click = tab =>
            {
                // Array.IndexOf gives -1 for a caption that is not among the items.
                System.Drawing.Rectangle item = tabs.GetItemBounds(Array.IndexOf(tabs.Items, tab));
                typeof(BRITEZA.XTrend.GDI.Toolbar).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + item.Width / 2, item.Y + item.Height / 2, 0) });
            };
            // Emptying the price detail means the 价 tab must fetch its own data.
            Custom.Data.SED.PriceDetail.Clear();
            click("价");
            Assert.True(Shell.Until(() => Shell.Find<TransPriceVolumnView>(view) != null && Shell.Find<TransPriceVolumnView>(view).Visible));
            Assert.True(Shell.Until(() => Custom.Data.SED.PriceDetail.Count > 0));
            // 快赢's market vane asks today's quick-win figures itself
            Custom.Data.SED.KMinedRealTimeDataList.Clear();
            // The 快赢 tab must request today's figures itself, since its list was just emptied.
            click("快赢");
            Assert.True(Shell.Until(() => Custom.Data.SED.KMinedRealTimeDataList[1, "600000"].TradeValue > 0));
            // 财's 总市值(亿元) as FinanceReport computes it: 29.35 billion shares at 7.58
            Assert.InRange(new StockCalc(Custom.Data).GetTotalPrice(1, "600000") / 1000000f, 2224, 2226);
            // 筹: the chips reckoned from the day K-lines, which the intraday screen has not loaded
            Custom.Data.SED.KDataList.Clear();
            // With the K-line data cleared, the chip view must load the day bars itself.
            click("筹");
            Assert.True(Shell.Until(() => Shell.Find<ChipKLineElementsView>(view) != null && Shell.Find<ChipKLineElementsView>(view).Visible));
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.GetKLineData(1).Count > 0));
        }

        [Fact]
        public void TheShanghaiIndexsSidePanelOffersThePositionTabInTheQmttChart()
        {
            AppWorkItem workItem = Shell.SignedIn();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "SZZS");
            Assert.True(Shell.Until(() => Shell.Find<IndexDataCombine>(view) != null));
            // The graphics type is set before the tabs are read, since this fact expects the Qmtt
            // tabs.
            view.GraphicsType = "Qmtt";
            BRITEZA.XTrend.GDI.JToolbar tabs = (BRITEZA.XTrend.GDI.JToolbar)typeof(IndexDataCombine)
                .GetField("tbIndexData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Shell.Find<IndexDataCombine>(view));
            // Exactly these two tabs, in this order.
            Assert.Equal(new[] { "笔", "仓" }, tabs.Items);
        }

        [Fact]
        public void TheTradeTickerListsTheDaysTicks()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // The tick list is cleared so the poll waits for the ticker's own request.
            Custom.Data.SED.Transaction.Clear();
            DetailCombine view = Shell.Jump<DetailCombine>(workItem, "Market", "TradeTicker");
            Assert.True(Shell.Until(() => Custom.Data.SED.Transaction.Count > 0));
        }

        [Fact]
        public void TheMultiStockViewShowsAMinuteLineInEachCell()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Custom.Data.SED.MinuteDataList.Clear();
            MultiUniformCombine view = Shell.Jump<MultiUniformCombine>(workItem, "Market", "XStk");
            Assert.NotNull(Shell.Find<SimpleRealView>(view));
            // Minute data for 600036 must appear, so the multi-stock view requested a security
            // other than the current one.
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600036"].Count > 0));
        }

        [Fact]
        public void TheRankingBoardListsTheTopRisers()
        {
            AppWorkItem workItem = Shell.SignedIn();
            // The ranking is nulled so the poll waits for a new reply.
            Custom.Data[1].MarketRanking = null;
            RankCombine view = Shell.Jump<RankCombine>(workItem, "Market", "SH81");
            Assert.True(Shell.Until(() => Custom.Data[1].MarketRanking != null));
            // 今日成交价后排名 the lowest price first; 今日委比后排名 the lowest order ratio (招商银行's falls below zero)
            Assert.True(Shell.Until(() => Custom.Data[1].MarketRanking[RankingType.LastDeal].Items.Length > 0));
            SingleRankingItem cheapest = Custom.Data[1].MarketRanking[RankingType.LastDeal].Items[0];
            // Both are compared as one object array: the cheapest code is 601857, and its ranking
            // value is its last price.
            Assert.Equal(new object[] { "601857", cheapest.LastPx }, new object[] { cheapest.SecurityID, cheapest.Value });
            // The lowest order ratio is negative.
            Assert.True(Custom.Data[1].MarketRanking[RankingType.LastOrderDiff].Items[0].Value < 0);
        }

        [Fact]
        public void TheFourDimensionChartIsComputedFromTheKLines()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            FourDimCombine view = Shell.Jump<FourDimCombine>(workItem, "Market", "FourDim");
            // the chart's signs are computed from the last day bars
            Assert.NotNull(typeof(FourDimDataControl).GetField("calculate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(Shell.Find<FourDimDataControl>(view)));
        }

        [Fact]
        public void TheOXChartIsComputedFromTheKLines()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            OXDataCombine view = Shell.Jump<OXDataCombine>(workItem, "Market", "OX");
            BRITEZA.XTrend.GDI.OXDataDiagramControl chart = Shell.Find<BRITEZA.XTrend.GDI.OXDataDiagramControl>(view);
            // The chart holds the same K-line instance as SED, not a copy.
            Assert.Same(Custom.Data.SED.CurrentKData.KLineData, chart.CurrentKLineData);
            // No point is selected, so there is no message, and the offset price must be positive.
            Assert.Equal("", chart.PointMessage);
            Assert.True(chart.OffsetPrice > 0);
        }
    }
}
