/*
 * Tests StockQuoteService replies from the local quote server by comparing each decoded reply with
 * values recomputed from the tick CSV via Ticks, or with Custom.Data lists. All tests except the
 * sign-in test reuse the shared Stock session, so they rely on its loading step having filled
 * Custom.Data. The sign-in test builds its own connections instead. Every request goes through
 * Reply, so a reply that never arrives becomes null and the member access that follows throws.
 */
using System;
using System.Linq;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using Xunit;
using static XTrend.Tests.Quote.QuoteSession;

namespace XTrend.Tests.Quote
{
    public class StockQuoteTests
    {
        [Fact]
        public void SignInAcceptsAUserOfTheServerAndRefusesAWrongPassword()
        {
            StockQuoteService good = NewQuote("trader", "888888");
            var signedIn = new System.Threading.ManualResetEvent(false);
            // The handler is attached before Connect, so an event raised during Connect is still
            // caught.
            good.Authenicated += (s, e) => signedIn.Set();
            good.Connect();
            // Checked as soon as Connect returns; the event wait below then confirms Authenicated
            // also fired.
            Assert.True(good.IsAuthenicated);
            Assert.True(signedIn.WaitOne(5000));
            good.Disconnect();
            Assert.False(good.IsAuthenicated);

            StockQuoteService bad = NewQuote("trader", "wrong");
            // bad.Connect serves as the request. AuthError carries the exception in Data, and its
            // Message must contain the expected text.
            var refused = Reply<ResponseEventArgs<Exception>>(h => bad.AuthError += h, h => bad.AuthError -= h, bad.Connect);
            Assert.Contains("密码", refused.Data.Message);
            Assert.False(bad.IsAuthenicated);
        }

        [Fact]
        public void SnapshotCarriesTheCloseOfTheDayAndTheBook()
        {
            StockQuoteService q = Stock;
            var ticks = Ticks("600000");
            MarketData md = Reply<ResponseEventArgs<MarketData>>(h => q.MD_SNAPSHOT_RESPONSE += h, h => q.MD_SNAPSHOT_RESPONSE -= h,
                () => q.RequestMarketData(1, "600000")).Data;

            Assert.Equal("600000", md.SecurityID);
            // Each tick is {time, price, volume}. With prices 10.0, 10.3 and 10.1, LastPx must be
            // 10.1 and HighPx 10.3, and the total volume is the sum of every tick's volume.
            Assert.Equal(ticks.Last()[1], md.LastPx);
            Assert.Equal(ticks.Max(t => t[1]), md.HighPx);
            Assert.Equal(ticks.Sum(t => t[2]), md.TotalVolumeTraded);
            Assert.Equal(10, md.Bids.Length);
            // The best bid must be below the best offer, so the book is not crossed.
            Assert.True(md.Bids[0].Price < md.Offers[0].Price);
        }

        [Fact]
        public void MinuteLineCoversTheDayMinuteByMinute()
        {
            StockQuoteService q = Stock;
            var e = Reply<ResponseEventArgs<MinuteData, int>>(h => q.MINUTE_DATA_RESPONSE += h, h => q.MINUTE_DATA_RESPONSE -= h,
                () => q.RequestMinuteData(1, "600000", 0));

            MinuteDataItem[] items = e.Data.Items.ToArray();
            // There must be exactly one item per entry of Const.RTMinTimes, in the same order,
            // with no gaps or extras.
            Assert.Equal(Const.RTMinTimes, items.Select(i => i.TimeStamp).ToArray());
            // This overload rounds both doubles to 0 decimals before comparing, so float summing
            // error in the volumes does not fail the test.
            Assert.Equal(Ticks("600000").Sum(t => t[2]), items.Sum(i => i.Volume), 0);
            Assert.Equal(Ticks("600000").Last()[1], items.Last().LastPx);
        }

        [Fact]
        public void KLinesByDateRangeAndByOffsetEndOnTheTradingDay()
        {
            StockQuoteService q = Stock;
            var byDate = Reply<ResponseEventArgs<KLineData, KLineDataResponseTag>>(h => q.KLINE_DATA_RESPONSE += h, h => q.KLINE_DATA_RESPONSE -= h,
                () => q.RequestKLineData(1, "600000", 1, 1, 20240301, 20240315)).Data;
            // One bar per trading day in the range, with both requested endpoint days present as
            // the first and last bars.
            Assert.Equal(11, byDate.Count);
            Assert.Equal(20240301, byDate[0].TradeDate);
            Assert.Equal(20240315, byDate[byDate.Count - 1].TradeDate);
            // The last bar's close equals the last tick's price, so the day's bar reflects the
            // tick file.
            Assert.Equal(Ticks("600000").Last()[1], byDate[byDate.Count - 1].LastPx);

            // .Data is not taken here, so Tag stays reachable. A negative offset of 120 must yield
            // 120 bars in ascending order, ending on the same day as the range query above.
            var byOffset = Reply<ResponseEventArgs<KLineData, KLineDataResponseTag>>(h => q.KLINE_DATA_RESPONSE += h, h => q.KLINE_DATA_RESPONSE -= h,
                () => q.RequestKLineData2(1, "600000", 3, 2, 0, -120));
            Assert.Equal(120, byOffset.Tag.Count);
            Assert.Equal(20240315, byOffset.Data[119].TradeDate);
            Assert.True(byOffset.Data[0].TradeDate < byOffset.Data[1].TradeDate);
        }

        [Fact]
        public void TicksComeInPagesAndTheLatestOnRequest()
        {
            StockQuoteService q = Stock;
            int total = Ticks("600000").Count;
            var first = Reply<ResponseEventArgs<Transaction, int>>(h => q.TRANSACTION_RESPONSE += h, h => q.TRANSACTION_RESPONSE -= h,
                () => q.RequestTransaction(1, "600000", 1, 100));
            // Tag carries the total tick count, while Items holds only the requested page, whose
            // indexes start at 1.
            Assert.Equal(total, first.Tag);
            Assert.Equal(Enumerable.Range(1, 100), first.Data.Items.Select(i => i.Index));

            var rest = Reply<ResponseEventArgs<Transaction, int>>(h => q.TRANSACTION_RESPONSE += h, h => q.TRANSACTION_RESPONSE -= h,
                () => q.RequestTransaction(1, "600000", 201, 100));
            // A page starting at 201 holds what remains after 200 ticks: for a total of 250 that
            // is 50. This holds only when the total is between 200 and 300.
            Assert.Equal(total - 200, rest.Data.Items.Length);

            var latest = Reply<ResponseEventArgs<Transaction, int>>(h => q.TRANSACTION_RESPONSE += h, h => q.TRANSACTION_RESPONSE -= h,
                () => q.RequestTransaction(1, "600000", -1, 50));
            // A start of -1 asks for the newest ticks: 50 items, the last of which has the highest
            // index.
            Assert.Equal(total, latest.Data.Items.Last().Index);
            Assert.Equal(50, latest.Data.Items.Length);
        }

        [Fact]
        public void CancelDetailRepliesAreNotReadAsMinuteInflows()
        {
            StockQuoteService q = Stock;
            var cancels = Reply<ResponseEventArgs<MarketCancelDetail, int>>(h => q.MARKET_CANCEL_DETAIL_RESPONSE += h, h => q.MARKET_CANCEL_DETAIL_RESPONSE -= h,
                () => q.RequestMarketCancelDetail(1, "600000", 1, 400));
            Assert.NotEmpty(cancels.Data.Items);

            // The same cancel-detail request is sent again, but only the minute buy/sell event is
            // watched, with a 1000 ms wait. A null result means that event was never raised for
            // this reply.
            var inflows = Reply<ResponseEventArgs<MinuteBuySell, int>>(h => q.MINUTE_BUY_SELL_RESPONSE += h, h => q.MINUTE_BUY_SELL_RESPONSE -= h,
                () => q.RequestMarketCancelDetail(1, "600000", 1, 400), 1000);
            Assert.Null(inflows);
        }

        [Fact]
        public void MultiSnapshotListIsSortedByTheAskedField()
        {
            StockQuoteService q = Stock;
            // Sorting is requested on the change field with -1, and the reply must be in
            // descending order.
            var e = Reply<ResponseEventArgs<MarketData[], ReportResponseTag>>(h => q.MULTI_SNAPSHOT_RESPONSE += h, h => q.MULTI_SNAPSHOT_RESPONSE -= h,
                () => q.RequestMarketDataList(Custom.Data, MarketDataField.涨跌幅, -1, 20));

            Func<MarketData, SecurityStaticInfo> info = md => Custom.Data[md.SecurityExchange].StaticInfoList[md.SecurityID];
            // Change is (last − previous close) / previous close, so a previous close of 10 and a
            // last price of 11 give 0.1.
            float[] changes = e.Data.Select(md => (md.LastPx - info(md).PrevClosePx) / info(md).PrevClosePx).ToArray();
            // The reply covers the whole security list, not just 20 entries.
            Assert.Equal(Custom.Data.SecurityList.Count, e.Data.Length);
            Assert.Equal(changes.OrderByDescending(c => c), changes);
        }

        [Fact]
        public void UnknownSecurityGetsNoData()
        {
            StockQuoteService q = Stock;
            var e = Reply<ResponseEventArgs<KLineData, KLineDataResponseTag>>(h => q.KLINE_DATA_RESPONSE += h, h => q.KLINE_DATA_RESPONSE -= h,
                () => q.RequestKLineData(1, "999999", 1, 1, 20240301, 20240315));
            // A reply still arrives for an unknown code, so e is not null, but it is marked
            // unusable and holds no bars.
            Assert.False(e.Usable);
            Assert.Equal(0, e.Data.Count);
        }

        [Fact]
        public void MarketRankingListsTheTopRisersFirst()
        {
            StockQuoteService q = Stock;
            MarketRanking ranking = Reply<ResponseEventArgs<MarketRanking>>(h => q.MARKET_RANGKNG_RESPONSE += h, h => q.MARKET_RANGKNG_RESPONSE -= h,
                () => q.RequestMarketRanking(1, 0)).Data;

            SecurityStaticInfoList info = Custom.Data[1].StaticInfoList;
            var rise = ranking[RankingType.TopRise].Items;
            // Exactly four top risers, ordered by the same change ratio computed from exchange 1's
            // static list.
            Assert.Equal(4, rise.Length);
            float[] changes = rise.Select(i => (i.LastPx - info[i.SecurityID].PrevClosePx) / info[i.SecurityID].PrevClosePx).ToArray();
            Assert.Equal(changes.OrderByDescending(c => c), changes);
        }
    }
}
