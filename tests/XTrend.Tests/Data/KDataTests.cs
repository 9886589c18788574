/*
 * Checks how KData derives the series the chart shows from the day and minute bars held in a
 * JData. It covers week bars merged from day bars, forward adjustment for a stock bonus, switching
 * to a minute period while adjustment is on, and the marker for an ex-date. DataWith registers
 * 600000 as the current A-share equity, so SED.CurrentKData belongs to it. DataWithBonus adds a
 * 10-for-10 bonus and loads the day bars into series 1; series 2 holds 5-minute bars.
 */
using BRITEZA.XTrend.Data;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// The K-line periods and the price adjustment for bonus events, through JData and KData as
    /// the K-line chart uses them.
    /// </summary>
    public class KDataTests
    {
        static KLineDataItem Bar(int date, float open, float high, float low, float close, float qty)
        {
            // TradeValue is set to volume times close so that each bar carries a turnover.
            return new KLineDataItem { TradeDate = date, OpenPx = open, HighPx = high, LowPx = low, LastPx = close, TradeQty = qty, TradeValue = qty * close };
        }

        static JData DataWith(string securityID)
        {
            JData jdata = new JData();
            SecurityStaticInfoList list = new SecurityStaticInfoList();
            list.SecurityExchange = Const.ExchangeOfSHA;
            list.Add(new SecurityStaticInfo { SecurityID = securityID, Symbol = "浦发银行", InstrumentType = InstrumentType.CNAEquity });
            jdata[Const.ExchangeOfSHA].StaticInfoList = list;
            jdata.SetCurrent(Const.ExchangeOfSHA, securityID);
            return jdata;
        }

        /// <summary>
        /// 600000 over the given day bars, with 10 bonus shares for every 10 held from 20240104:
        /// adjusted, prices before the ex-date halve and volumes double.
        /// </summary>
        static JData DataWithBonus(params KLineDataItem[] days)
        {
            JData jdata = DataWith("600000");
            StockBonus bonus = new StockBonus();
            bonus.SecurityID = "600000";
            bonus.Add(new BonusAndDividendItem { ExDate = 20240104, ConvertRatio = 10 });
            jdata.SED.StockBonusList.Items.Add(bonus);
            jdata.SED.CurrentKData.GetKLineData(1).ResetItems(days);
            return jdata;
        }

        [Fact]
        public void WeekBarsAreBuiltFromTheDayBarsOfEachWeek()
        {
            KData kd = DataWith("600000").SED.CurrentKData;
            // Mon 1 Jan 2024 to Fri 5 Jan, then Mon 8 Jan to Wed 10 Jan.
            kd.GetKLineData(1).ResetItems(new[] {
                Bar(20240101, 10, 11, 9, 10.5f, 100), Bar(20240102, 10.5f, 12, 10, 11, 100),
                Bar(20240103, 11, 11.5f, 10.5f, 11, 100), Bar(20240104, 11, 13, 10.8f, 12.5f, 100),
                Bar(20240105, 12.5f, 12.8f, 12, 12.2f, 100),
                Bar(20240108, 12.2f, 12.4f, 11, 11.5f, 50), Bar(20240109, 11.5f, 11.8f, 11.2f, 11.6f, 50),
                Bar(20240110, 11.6f, 12, 11.4f, 11.9f, 50) });

            // After Periods is set, KLineData returns the merged series. Each week bar opens at
            // its first day's open, takes the highest high and the lowest low, closes at its last
            // day's close, sums the volumes, and is dated by its last trading day.
            kd.Periods = KLineDatePeriods.Week;

            KLineData week = kd.KLineData;
            Assert.Equal(2, week.Count);
            Assert.Equal(20240105, week[0].TradeDate);
            // For the first week this gives open 10, high 13, low 9, close 12.2 and volume 5·100 =
            // 500.
            Assert.Equal(new[] { 10f, 13f, 9f, 12.2f, 500f }, new[] { week[0].OpenPx, week[0].HighPx, week[0].LowPx, week[0].LastPx, week[0].TradeQty });
            Assert.Equal(new[] { 12.2f, 12.4f, 11f, 11.9f, 150f }, new[] { week[1].OpenPx, week[1].HighPx, week[1].LowPx, week[1].LastPx, week[1].TradeQty });
            Assert.Equal(20240110, week[1].TradeDate);
        }

        [Fact]
        public void ForwardAdjustmentRescalesTheBarsBeforeTheExDate()
        {
            JData jdata = DataWithBonus(
                Bar(20240102, 20, 21, 19, 20, 100), Bar(20240103, 20, 20.5f, 19.5f, 20, 100),
                Bar(20240104, 10, 10.5f, 9.5f, 10, 200), Bar(20240105, 10, 10.2f, 9.8f, 10, 200));
            KData kd = jdata.SED.CurrentKData;

            // With Pre adjustment, the bars before the ex-date are rescaled to the post-event
            // level. A 10-for-10 bonus doubles the shares, so a close of 20 becomes 10 and a
            // volume of 100 becomes 200.
            jdata.BonusType = BonusType.Pre;
            kd.BonusIndex = int.MaxValue;

            KLineData adjusted = kd.KLineData;
            Assert.Equal(new[] { 10f, 10f, 10f, 10f }, adjusted.GetLastPxItems());
            Assert.Equal(new[] { 200f, 200f, 200f, 200f }, adjusted.GetVolumnItems());
            // The high is scaled as well: 21 halves to 10.5.
            Assert.Equal(10.5f, adjusted[0].HighPx);
            // The downloaded series itself is left as it was.
            Assert.Equal(20f, kd.GetKLineData(1)[0].LastPx);
        }

        [Fact]
        public void MinuteBarsStayMinuteBarsWhenSwitchingFromAnAdjustedDayChart()
        {
            JData jdata = DataWithBonus(
                Bar(20240102, 20, 21, 19, 20, 100), Bar(20240103, 20, 20.5f, 19.5f, 20, 100),
                Bar(20240104, 10, 10.5f, 9.5f, 10, 200), Bar(20240105, 10, 10.2f, 9.8f, 10, 200));
            KData kd = jdata.SED.CurrentKData;
            KLineDataItem[] m5 = {
                Bar(20240105, 10, 10.1f, 9.9f, 10, 50), Bar(20240105, 10, 10.2f, 10, 10.1f, 50),
                Bar(20240105, 10.1f, 10.2f, 10, 10.2f, 50), Bar(20240105, 10.2f, 10.3f, 10.1f, 10.3f, 50) };
            // TradeTime steps through 935, 940, 945 and 950. The pairs merge into two 10-minute
            // bars that close at 10.1 and 10.3.
            for (int i = 0; i < m5.Length; i++) m5[i].TradeTime = 935 + 5 * i;
            kd.GetKLineData(2).ResetItems(m5);
            jdata.BonusType = BonusType.Pre;
            kd.BonusIndex = int.MaxValue;

            // The switch happens while adjustment is on for the day chart, yet the new period must
            // be built from the minute series in slot 2.
            kd.Periods = KLineDatePeriods.M10;

            // Four 5-minute bars make two 10-minute bars, not the four (adjusted) day bars.
            KLineData m10 = kd.KLineData;
            Assert.Equal(2, m10.Count);
            Assert.Equal(new[] { 10.1f, 10.3f }, m10.GetLastPxItems());
        }

        [Fact]
        public void AnExDateWithoutATradingDayIsMarkedOnTheNextBar()
        {
            JData jdata = DataWithBonus(
                Bar(20240102, 20, 21, 19, 20, 100), Bar(20240103, 20, 20.5f, 19.5f, 20, 100),
                Bar(20240105, 10, 10.2f, 9.8f, 10, 200));
            KData kd = jdata.SED.CurrentKData;
            jdata.BonusType = BonusType.Pre;
            kd.BonusIndex = int.MaxValue;

            // No bar falls on the ex-date, so the marker goes to the next bar present and
            // BonusItem is 1 only at index 2.
            Assert.Equal(new[] { 0f, 0f, 1f }, kd.BonusItem);
        }
    }
}
