/*
 * Round-trips cached data through LocalDA and KLineDataManager on relative paths. Static info
 * written with SetObject is read back into a JData. A missing file, a file of another type and a
 * file that is not a cache all fall back to the default. Day and minute K-lines are saved and
 * reloaded. StockData's float total is recomputed from the finance list once it is set to -1.
 * Tests that write files clear them in a finally block, so later runs start without them.
 */
using System;
using System.IO;
using BRITEZA.XTrend.Data;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// The local cache of static info, as the Flash command loads it (Data\&lt;exchange&gt;\StaticInfo.db).
    /// </summary>
    public class LocalDATests
    {
        [Fact]
        public void CachedStaticInfoIsReadBackAndFillsTheCategory()
        {
            string path = string.Format("{0}\\{1}\\{2}", "Data", Const.ExchangeOfSHA, "StaticInfo.db");
            SecurityStaticInfoList written = new SecurityStaticInfoList();
            written.SecurityExchange = Const.ExchangeOfSHA;
            written.TradeDate = 20240105;
            written.Add(new SecurityStaticInfo { SecurityID = "000001", Symbol = "上证指数", InstrumentType = InstrumentType.CNIndex, IsIndex = true, PrevClosePx = 2954.3f });
            written.Add(new SecurityStaticInfo { SecurityID = "600000", Symbol = "浦发银行", InstrumentType = InstrumentType.CNAEquity, PrevClosePx = 6.9f, IndustryCode = "I" });
            try
            {
                LocalDA.SetObject(path, written);

                JData jdata = new JData();
                jdata[Const.ExchangeOfSHA].StaticInfoList = LocalDA.GetObject<SecurityStaticInfoList>(path, null);
                // ChangedCategory with CategoryType.Empty fills SecurityList from the loaded
                // static info and leaves its first entry, 000001, as the current security.
                jdata.ChangedCategory(0, CategoryType.Empty, null, null);

                SecurityStaticInfo read = jdata[Const.ExchangeOfSHA].StaticInfoList["600000"];
                Assert.Equal("浦发银行", read.Symbol);
                Assert.Equal(InstrumentType.CNAEquity, read.InstrumentType);
                Assert.Equal(6.9f, read.PrevClosePx);
                Assert.Equal(20240105, jdata[Const.ExchangeOfSHA].StaticInfoList.TradeDate);
                // The list keeps the order in which the entries were written: the index first,
                // then the equity.
                Assert.Equal(new[] { "000001", "600000" }, new[] { jdata.SecurityList[0].SecurityID, jdata.SecurityList[1].SecurityID });
                Assert.Equal("000001", jdata.SecurityID);
            }
            finally
            {
                LocalDA.ClearDB(path);
            }
        }

        [Fact]
        public void TheFloatTotalIsRecountedFromTheFinanceListAfterItIsCleared()
        {
            StockData data = new JData()[Const.ExchangeOfSHA];
            data.FinanceInfoList.Add(new SecurityFinancialInfo { SecurityID = "600000", PublicFloatShareQty = 100 });
            data.FinanceInfoList.Add(new SecurityFinancialInfo { SecurityID = "600001", PublicFloatShareQty = 250 });

            // Setting -1 clears the stored total. The next read adds PublicFloatShareQty over the
            // finance list: 100 + 250 = 350.
            data.FloatShareQty = -1;
            Assert.Equal(350f, data.FloatShareQty);
        }

        [Fact]
        public void AMissingOrForeignCacheGivesTheDefault()
        {
            string path = string.Format("{0}\\{1}\\{2}", "Data", Const.ExchangeOfSZA, "FinanceInfo.db");
            LocalDA.ClearDB(path);
            // ClearDB runs first so that no earlier cache exists; reading a missing file gives the
            // passed default, null.
            Assert.Null(LocalDA.GetObject<SecurityFinancialInfoList>(path, null));

            try
            {
                // A cache that holds a StockBonusList is not a SecurityFinancialInfoList, and the
                // plain text then written over the same file under the base directory cannot be
                // read as a cache, so both reads give the default as well.
                LocalDA.SetObject(path, new StockBonusList());
                Assert.Null(LocalDA.GetObject<SecurityFinancialInfoList>(path, null));
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path), "not a cache");
                Assert.Null(LocalDA.GetObject<SecurityFinancialInfoList>(path, null));
            }
            finally
            {
                LocalDA.ClearDB(path);
            }
        }

        [Fact]
        public void KLinesSavedLocallyAreReadBackAndMinuteSavesAppend()
        {
            SecurityData sd = new SecurityData(Const.ExchangeOfSZA, "000002");
            KLineData day = new KLineData();
            day.SecurityExchange = sd.SecurityExchange;
            day.SecurityID = sd.SecurityID;
            day.Add(new KLineDataItem { TradeDate = 20240103, OpenPx = 10, HighPx = 11, LowPx = 9.5f, LastPx = 10.5f, TradeQty = 1000, TradeValue = 10500 });
            // The day bars are added newest first, yet the read-back series comes out in ascending
            // date order.
            day.Add(new KLineDataItem { TradeDate = 20240102, OpenPx = 9, HighPx = 10, LowPx = 8.5f, LastPx = 10, TradeQty = 800, TradeValue = 8000 });

            // Clone gives m5 the same exchange and security as day, and ResetItems then replaces
            // only its bars.
            KLineData m5 = day.Clone();
            m5.ResetItems(new[] {
                new KLineDataItem { TradeDate = 20240105, TradeTime = 935, OpenPx = 10, HighPx = 10.2f, LowPx = 9.9f, LastPx = 10.1f, TradeQty = 50 },
                new KLineDataItem { TradeDate = 20240105, TradeTime = 940, OpenPx = 10.1f, HighPx = 10.3f, LowPx = 10, LastPx = 10.2f, TradeQty = 60 } });
            KLineData m5Later = m5.Clone();
            m5Later.ResetItems(new[] {
                new KLineDataItem { TradeDate = 20240105, TradeTime = 940, OpenPx = 10.1f, HighPx = 10.4f, LowPx = 10, LastPx = 10.3f, TradeQty = 70 },
                new KLineDataItem { TradeDate = 20240105, TradeTime = 945, OpenPx = 10.3f, HighPx = 10.5f, LowPx = 10.2f, LastPx = 10.4f, TradeQty = 40 } });
            try
            {
                // Type 1 saves to the day file and type 2 to the minute file; they sit under
                // DayKLine and MinuteKLine in the exchange folder, as the paths cleared in the
                // finally block show.
                KLineDataManager.SaveKLineData(day, 1);
                KLineDataManager.SaveKLineData(m5, 2);
                KLineDataManager.SaveKLineData(m5Later, 2);

                KLineData readDay = KLineDataManager.ReadKLineData(sd, 1);
                Assert.Equal("000002", readDay.SecurityID);
                Assert.Equal(Const.ExchangeOfSZA, readDay.SecurityExchange);
                Assert.Equal(new[] { 20240102, 20240103 }, new[] { readDay[0].TradeDate, readDay[1].TradeDate });
                Assert.Equal(10500f, readDay[1].TradeValue);

                // The second minute save is appended; the bar saved later wins for 09:40.
                KLineData readM5 = KLineDataManager.ReadKLineData(sd, 2);
                Assert.Equal(new[] { 935, 940, 945 }, new[] { readM5[0].TradeTime, readM5[1].TradeTime, readM5[2].TradeTime });
                Assert.Equal(10.3f, readM5[1].LastPx);
                // A security with no saved file reads back as null, not as an empty series.
                Assert.Null(KLineDataManager.ReadKLineData(new SecurityData(Const.ExchangeOfSZA, "000003"), 1));
            }
            finally
            {
                LocalDA.ClearDB(string.Format("Data\\{0}\\DayKLine\\000002.db", Const.ExchangeOfSZA));
                LocalDA.ClearDB(string.Format("Data\\{0}\\MinuteKLine\\000002.db", Const.ExchangeOfSZA));
            }
        }
    }
}
