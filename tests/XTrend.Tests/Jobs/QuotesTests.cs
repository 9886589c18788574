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
        private static AppWorkItem SignedIn()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.Show(workItem);
            Shell.SignIn(workItem);
            return workItem;
        }

        private static object Active(AppWorkItem workItem, string workspace)
        {
            return workItem.Workspaces[workspace].ActiveSmartPart;
        }

        /// <summary>
        /// The Market navigation node item, as LinkController jumps to it.
        /// </summary>
        private static T Jump<T>(AppWorkItem workItem, string item) where T : class
        {
            (workItem.Items.Get<LinkController>("link") ?? workItem.Items.AddNew<LinkController>("link")).JumpTo("Market", item);
            Assert.True(Shell.Until(() => Active(workItem, "subWorkspace") is T), item + " shows " + Active(workItem, "subWorkspace"));
            return (T)Active(workItem, "subWorkspace");
        }

        [Fact]
        public void TheShanghaiABoardListsTheSharesWithTheirLiveQuotes()
        {
            AppWorkItem workItem = SignedIn();
            ReportCombine view = Jump<ReportCombine>(workItem, "SHAQuote");
            JMarketReport report = Shell.Find<JMarketReport>(view);
            Assert.True(Shell.Until(() => report.GetSecurityIDs().Count > 0 && Custom.Data[1].MarketDataList[report.GetSecurityIDs()[0]].LastPx > 0));
        }

        [Fact]
        public void TheIntradayChartShowsTheDaysMinuteLineAndTheBook()
        {
            AppWorkItem workItem = SignedIn();
            Custom.Data.SED.MinuteDataList.Clear();
            AnalysisCombine view = Jump<AnalysisCombine>(workItem, "Real");
            Assert.NotNull(Shell.Find<MinuteLineCombine>(view));
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600000"].Count > 0));
            // the side panel's book (B.3)
            Assert.True(Shell.Until(() => Shell.Find<MarketDataCombine>(view) != null && Custom.Data.SED.CurrentMarketData.Bids[0].Price > 0));
        }

        [Fact]
        public void TheTradeTickerListsTheDaysTicks()
        {
            AppWorkItem workItem = SignedIn();
            Custom.Data.SED.Transaction.Clear();
            DetailCombine view = Jump<DetailCombine>(workItem, "TradeTicker");
            Assert.True(Shell.Until(() => Custom.Data.SED.Transaction.Count > 0));
        }

        [Fact]
        public void TheMultiStockViewShowsAMinuteLineInEachCell()
        {
            AppWorkItem workItem = SignedIn();
            Custom.Data.SED.MinuteDataList.Clear();
            MultiUniformCombine view = Jump<MultiUniformCombine>(workItem, "XStk");
            Assert.NotNull(Shell.Find<SimpleRealView>(view));
            Assert.True(Shell.Until(() => Custom.Data.SED.MinuteDataList[1, "600036"].Count > 0));
        }

        [Fact]
        public void TheRankingBoardListsTheTopRisers()
        {
            AppWorkItem workItem = SignedIn();
            Custom.Data[1].MarketRanking = null;
            RankCombine view = Jump<RankCombine>(workItem, "SH81");
            Assert.True(Shell.Until(() => Custom.Data[1].MarketRanking != null));
        }

        [Fact]
        public void TheFourDimensionChartIsComputedFromTheKLines()
        {
            AppWorkItem workItem = SignedIn();
            Jump<AnalysisCombine>(workItem, "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            FourDimCombine view = Jump<FourDimCombine>(workItem, "FourDim");
            // the chart's signs are computed from the last day bars
            Assert.NotNull(typeof(FourDimDataControl).GetField("calculate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(Shell.Find<FourDimDataControl>(view)));
        }

        [Fact]
        public void TheOXChartIsComputedFromTheKLines()
        {
            AppWorkItem workItem = SignedIn();
            Jump<AnalysisCombine>(workItem, "KLine");
            Assert.True(Shell.Until(() => Custom.Data.SED.CurrentKData.KLineData.Count > 0));
            OXDataCombine view = Jump<OXDataCombine>(workItem, "OX");
            BRITEZA.XTrend.GDI.OXDataDiagramControl chart = Shell.Find<BRITEZA.XTrend.GDI.OXDataDiagramControl>(view);
            Assert.Same(Custom.Data.SED.CurrentKData.KLineData, chart.CurrentKLineData);
            Assert.Equal("", chart.PointMessage);
            Assert.True(chart.OffsetPrice > 0);
        }
    }
}
