/*
 * Sends QuickWinService requests through the shared Reply helper and checks the decoded Data of
 * each reply. Reply is given lambdas that attach and detach a handler on the matching response
 * event, plus the request to send. Every test reads QuickWin, Ticks and Custom from the statically
 * imported QuoteSession, so all of them share one session, whose current security the last test
 * expects to be 600000.
 */
using System.Linq;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using Xunit;
using static XTrend.Tests.Quote.QuoteSession;

namespace XTrend.Tests.Quote
{
    public class QuickWinTests
    {
        [Fact]
        public void Level2PriceDetailListsTheBidLevelsBestFirst()
        {
            QuickWinService w = QuickWin;
            DeleDetailInPrice bids = Reply<ResponseEventArgs<DeleDetailInPrice>>(h => w.DELEGATE_DETAIL_INPRICE_RESPONSE += h, h => w.DELEGATE_DETAIL_INPRICE_RESPONSE -= h,
                () => w.RequestDeleDetailInPrice(1, "600000", 0, -2, 70)).Data;

            Assert.Equal(0, bids.Flag);
            Assert.Equal(-2, bids.Offset);
            Assert.Equal(15, bids.Count);
            // Each level must be strictly below the one before it, so index 0 holds the highest
            // bid and a repeated price fails the test.
            Assert.True(Enumerable.Range(1, bids.Count - 1).All(i => bids[i].DPrice < bids[i - 1].DPrice));
            // The 0.0001f slack lets a best bid that is float-equal to the last tick's second
            // field pass; a higher bid fails.
            Assert.True(bids[0].DPrice < Ticks("600000").Last()[1] + 0.0001f);
        }

        [Fact]
        public void FundFlowHistoryHasADayForEveryTradingDay()
        {
            QuickWinService w = QuickWin;
            MainBillHistoryData days = Reply<ResponseEventArgs<MainBillHistoryData>>(h => w.QUICKWIN_12_RESPONSE += h, h => w.QUICKWIN_12_RESPONSE -= h,
                () => w.Request50012(1, "600000", -1, -1)).Data;

            Assert.True(days.IsGuid);
            Assert.Equal(161, days.Count);
            Assert.Equal(20240315, days[days.Count - 1].TradeDate);
            MainBillDateHisItem today = days[days.Count - 1];
            // The precision argument 0 rounds both sides to whole units before comparing, so 100.4
            // against 100.3 still passes.
            Assert.Equal(today.BuyAmount - today.SellAmount, today.NetAmount, 0);
        }

        [Fact]
        public void MarketSortOrdersAndPagesAsAsked()
        {
            QuickWinService w = QuickWin;
            MarketSort sort = Reply<ResponseEventArgs<MarketSort>>(h => w.QUICKWIN_27_RESPONSE += h, h => w.QUICKWIN_27_RESPONSE -= h,
                () => w.Request50027(0, 2, 0, 1, 5)).Data;

            Assert.Equal(2, sort.SortRow);
            Assert.Equal(5, sort.Count);
            float[] changes = sort.Items.Select(i => i.ZDF).ToArray();
            // OrderByDescending is stable, so the two sequences match only if the ZDF values
            // already never rise; ties are allowed.
            Assert.Equal(changes.OrderByDescending(c => c), changes);
        }

        [Fact]
        public void StockPoolListsTheStocksInTheOrderTheyJoined()
        {
            QuickWinService w = QuickWin;
            StockPool2 pool = Reply<ResponseEventArgs<StockPool2>>(h => w.QUICKWIN_51_RESPONSE += h, h => w.QUICKWIN_51_RESPONSE -= h,
                () => w.Request50051(0, "000000", 91500, -1)).Data;

            Assert.Equal("000000", pool.SecurityID);
            Assert.True(pool.Count > 0);
            Assert.Equal(Enumerable.Range(1, pool.Count), pool.Items.Select(i => i.Index));
            // Each item is paired with its successor, so join times may repeat but never go
            // backwards.
            Assert.True(pool.Items.Zip(pool.Items.Skip(1), (a, b) => a.TradeTime <= b.TradeTime).All(x => x));
        }

        [Fact]
        public void ReplyForAnotherSecurityThanTheCurrentOneIsDropped()
        {
            QuickWinService w = QuickWin;
            Assert.Equal("600000", Custom.Data.SecurityID);
            // The 1500 argument and Assert.Null require that no reply arrives for a code other
            // than Custom's current security; the request for the current code must then be
            // answered.
            Assert.Null(Reply<ResponseEventArgs<DDXData>>(h => w.QUICKWIN_16_RESPONSE += h, h => w.QUICKWIN_16_RESPONSE -= h,
                () => w.Request50016(1, "600036", -1, -1), 1500));
            Assert.NotNull(Reply<ResponseEventArgs<DDXData>>(h => w.QUICKWIN_16_RESPONSE += h, h => w.QUICKWIN_16_RESPONSE -= h,
                () => w.Request50016(1, "600000", -1, -1)));
        }
    }
}
