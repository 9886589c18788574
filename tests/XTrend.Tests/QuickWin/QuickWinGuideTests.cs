using System.Linq;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using Xunit;
using static XTrend.Tests.Quote.QuoteSession;

namespace XTrend.Tests.QuickWinTools
{
    public class QuickWinGuideTests
    {
        // The chart's day K-line of 600000 for the first half of March, from the quote stand-in.
        private static KLineData KLine()
        {
            StockQuoteService q = Stock;
            // The first test below expects eleven bars in this date range.
            return Reply<ResponseEventArgs<KLineData, KLineDataResponseTag>>(h => q.KLINE_DATA_RESPONSE += h, h => q.KLINE_DATA_RESPONSE -= h,
                () => q.RequestKLineData(1, "600000", 1, 1, 20240301, 20240315)).Data;
        }

        [Fact]
        public void StockFundGuideDrawsTheDailyNetInflowOfTheChosenOrderSizeAndItsSum()
        {
            QuickWinService w = QuickWin;
            Custom.QWGuideData.SFHD = Reply<ResponseEventArgs<StockFundHistoryData>>(h => w.QUICKWIN_21_RESPONSE += h, h => w.QUICKWIN_21_RESPONSE -= h,
                () => w.Request50021(1, "600000", StockFundType.Big, -1, -1)).Data;
            KLineData kline = KLine();
            GGZJ guide = (GGZJ)Guide.Create(typeof(GGZJ).FullName);

            var values = guide.GetValues(Custom.QWGuideData, kline);

            // Single throws if any bar's date has no fund record or has more than one.
            float[] net = kline.Items.Select(k => Custom.QWGuideData.SFHD.Items.Single(d => d.TradeDate == k.TradeDate).NetAmount).ToArray();
            Assert.Equal(11, net.Length);
            Assert.Equal(net, values["净流入"]);
            // Compared to zero decimal places, which leaves room for float rounding in the running
            // sum.
            Assert.Equal(net.Sum(), values["累计"].Last(), 0);
        }

        [Fact]
        public void FundGuidesLeaveDaysWithoutFundDataAtZero()
        {
            KLineData kline = KLine();
            QuickWinGuideData data = new QuickWinGuideData();
            data.FUHD = new FundUnusualHistoryData();
            data.FUHD.Add(new FundUnusualHistoryDataItem { TradeDate = kline[3].TradeDate, NetAmount = 5, Unusual = 2.5f });

            float[] unusual = new ZJYD().GetValues(data, kline)["异动"];

            // Only bar 3 has a record, so its 2.5 is the whole sum and every other day is zero.
            Assert.Equal(2.5f, unusual[3]);
            Assert.Equal(2.5f, unusual.Sum());
            // For this data ZSZJ returns no series at all, rather than zero-filled ones.
            Assert.Empty(new ZSZJ().GetValues(data, kline));
        }
    }
}
