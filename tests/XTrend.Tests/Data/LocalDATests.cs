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
                jdata.ChangedCategory(0, CategoryType.Empty, null, null);

                SecurityStaticInfo read = jdata[Const.ExchangeOfSHA].StaticInfoList["600000"];
                Assert.Equal("浦发银行", read.Symbol);
                Assert.Equal(InstrumentType.CNAEquity, read.InstrumentType);
                Assert.Equal(6.9f, read.PrevClosePx);
                Assert.Equal(20240105, jdata[Const.ExchangeOfSHA].StaticInfoList.TradeDate);
                Assert.Equal(new[] { "000001", "600000" }, new[] { jdata.SecurityList[0].SecurityID, jdata.SecurityList[1].SecurityID });
                Assert.Equal("000001", jdata.SecurityID);
            }
            finally
            {
                LocalDA.ClearDB(path);
            }
        }

        [Fact]
        public void AMissingOrForeignCacheGivesTheDefault()
        {
            string path = string.Format("{0}\\{1}\\{2}", "Data", Const.ExchangeOfSZA, "FinanceInfo.db");
            LocalDA.ClearDB(path);
            Assert.Null(LocalDA.GetObject<SecurityFinancialInfoList>(path, null));

            try
            {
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
    }
}
