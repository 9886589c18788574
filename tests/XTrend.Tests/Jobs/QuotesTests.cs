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
            Custom.Data[1].MarketDataList.Clear();
            ReportCombine view = Shell.Jump<ReportCombine>(workItem, "Market", "SHAQuote");
            JMarketReport report = Shell.Find<JMarketReport>(view);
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
            quote.MULTI_SNAPSHOT_RESPONSE += (sender, e) => sorted = e.Data.Select(m => m.SecurityID).ToArray();
            quote.RequestMarketDataList(Custom.Data, MarketDataField.涨跌幅, -1, shown.Length);
            Assert.True(Shell.Until(() => sorted != null));
            Assert.NotEqual(shown, sorted);
            Assert.Equal(shown, report.GetSecurityIDs().Select(s => s.SecurityID).ToArray());
        }

        [Fact]
        public void TheIntradayChartShowsTheDaysMinuteLineAndTheBook()
        {
            AppWorkItem workItem = Shell.SignedIn();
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
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            BRITEZA.XTrend.GDI.KChart chart = Shell.Find<BRITEZA.XTrend.GDI.KChart>(view);
            // the cursor on the last day, the trading day of the stand-in
            Custom.Data.SED.MinuteDataList.Clear();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(BRITEZA.XTrend.GDI.KChart).GetMethod("OnKeyDown", flags).Invoke(chart, new object[] { new KeyEventArgs(Keys.Left) });
            int day = Custom.Data.SED.CurrentKData.KLineData[chart.XYStatus.Current].TradeDate;
            Assert.Equal(Custom.Data.SED.MarketOverview.OrigDate, day);

            string[] shown = Shell.WhileModal(() => typeof(BRITEZA.XTrend.GDI.KChart).GetMethod("OnKeyPress", flags).Invoke(chart, new object[] { new KeyPressEventArgs('\r') }),
                dialog =>
                {
                    // the stand-in's one day of ticks is its trading day: the dialog's chart shows it as the live day
                    bool loaded = Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600000"].Count > 0);
                    return new[] { dialog.Text, Shell.Find<MinuteLineCombine>(dialog).TradeDate, loaded.ToString() };
                });
            Assert.Equal(new[] { "浦发银行[600000] " + day.Convert(), "0", "True" }, shown);
        }

        [Fact]
        public void AStockPickedForTheOverlayGetsItsKLinesOnTheChart()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Shell.Jump<AnalysisCombine>(workItem, "Market", "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            Custom.SecurityPlugs.Clear();

            Shell.WhileModal(() => workItem.Commands["AddStkK"].Execute(), dialog =>
            {
                // the list a system sector fills (the sector tree reads Data\PlateGroup.db, which the data download brings)
                BRITEZA.XTrend.GDI.JSecurityIDsList list = (BRITEZA.XTrend.GDI.JSecurityIDsList)dialog.Controls.Find("jSecurityIDsList1", true)[0];
                list.AddStocks(new System.Collections.Generic.List<SecurityData> { new SecurityData(1, "600036") });
                Shell.Find<ListView>(list).Items[0].Selected = true;
                ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                return 0;
            });
            Assert.Equal("600036", Assert.Single(Custom.SecurityPlugs).SecurityID);
            Assert.True(Shell.Until(() => Custom.Data[1].KDataList[1, "600036"].GetKLineData(1).Count > 0));
            Custom.SecurityPlugs.Clear();
        }

        [Fact]
        public void ThePriceAndChipTabsOfTheSidePanelShowTheirData()
        {
            AppWorkItem workItem = Shell.SignedIn();
            AnalysisCombine view = Shell.Jump<AnalysisCombine>(workItem, "Market", "Real");
            Assert.True(Shell.Until(() => Shell.Find<MarketDataCombine>(view) != null));
            BRITEZA.XTrend.GDI.JToolbar tabs = (BRITEZA.XTrend.GDI.JToolbar)typeof(MarketDataCombine)
                .GetField("tbMarketData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Shell.Find<MarketDataCombine>(view));
            Action<string> click = tab =>
            {
                System.Drawing.Rectangle item = tabs.GetItemBounds(Array.IndexOf(tabs.Items, tab));
                typeof(BRITEZA.XTrend.GDI.Toolbar).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + item.Width / 2, item.Y + item.Height / 2, 0) });
            };
            Custom.Data.SED.PriceDetail.Clear();
            click("价");
            Assert.True(Shell.Until(() => Shell.Find<TransPriceVolumnView>(view) != null && Shell.Find<TransPriceVolumnView>(view).Visible));
            Assert.True(Shell.Until(() => Custom.Data.SED.PriceDetail.Count > 0));
            // 筹: the chips reckoned from the day K-lines, which the intraday screen has not loaded
            Custom.Data.SED.KDataList.Clear();
            click("筹");
            Assert.True(Shell.Until(() => Shell.Find<ChipKLineElementsView>(view) != null && Shell.Find<ChipKLineElementsView>(view).Visible));
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.GetKLineData(1).Count > 0));
        }

        [Fact]
        public void TheTradeTickerListsTheDaysTicks()
        {
            AppWorkItem workItem = Shell.SignedIn();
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
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600036"].Count > 0));
        }

        [Fact]
        public void TheRankingBoardListsTheTopRisers()
        {
            AppWorkItem workItem = Shell.SignedIn();
            Custom.Data[1].MarketRanking = null;
            RankCombine view = Shell.Jump<RankCombine>(workItem, "Market", "SH81");
            Assert.True(Shell.Until(() => Custom.Data[1].MarketRanking != null));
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
            Assert.Same(Custom.Data.SED.CurrentKData.KLineData, chart.CurrentKLineData);
            Assert.Equal("", chart.PointMessage);
            Assert.True(chart.OffsetPrice > 0);
        }
    }
}
