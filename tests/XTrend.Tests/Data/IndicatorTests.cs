/*
 * Runs MA, MA2, MACD, KDJ, RSI and HLD over small hand-built bar series and compares each output
 * array, keyed by line name, with values worked out by hand. Bars builds a fresh KLineData from
 * the four static arrays, using each close as the open. Near allows a 0.001 tolerance for float
 * rounding.
 */
using System.Collections.Generic;
using BRITEZA.XTrend.Data;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// The K-line chart's indicators on six daily bars; expected values are worked out by hand
    /// from the textbook definitions (EMA seeded with the first value, SMA(N,1) = (X + (N-1)·Y)/N).
    /// </summary>
    public class IndicatorTests
    {
        static readonly float[] Close = { 10f, 11f, 12f, 11.5f, 12.5f, 13f };
        static readonly float[] High = { 10.5f, 11.2f, 12f, 12.4f, 12.6f, 13f };
        static readonly float[] Low = { 9.5f, 9.8f, 10.6f, 11f, 11.2f, 12f };
        static readonly float[] Volume = { 100f, 200f, 300f, 100f, 400f, 600f };

        static KLineData Bars()
        {
            KLineData kd = new KLineData();
            for (int i = 0; i < Close.Length; i++)
            {
                // TradeDate counts up by one from a start value, so each bar has a distinct,
                // increasing date.
                kd.Add(new KLineDataItem { TradeDate = 20240102 + i, OpenPx = Close[i], HighPx = High[i], LowPx = Low[i], LastPx = Close[i], TradeQty = Volume[i] });
            }
            return kd;
        }

        static void Near(float expected, float actual)
        {
            Assert.InRange(actual, expected - 0.001f, expected + 0.001f);
        }

        [Fact]
        public void MovingAveragesOfPriceAndVolumeStartWhenTheirWindowIsFull()
        {
            IDictionary<string, float[]> price = new MA().GetValues(Bars(), null);
            // MA1 is the 5-bar mean: (10+11+12+11.5+12.5)/5 = 11.4, then (11+12+11.5+12.5+13)/5 = 12.
            Assert.Equal(new float[] { 0, 0, 0, 0, 11.4f, 12f }, price["MA1"]);
            // MA returns five lines. The first four entries of MA1 are 0 because its 5-bar window
            // is not yet full.
            Assert.Equal(5, price.Count);

            IDictionary<string, float[]> volume = new MA2().GetValues(Bars(), null);
            // (100+200+300+100+400)/5 = 220, (200+300+100+400+600)/5 = 320.
            Assert.Equal(new float[] { 0, 0, 0, 0, 220f, 320f }, volume["MA1"]);
        }

        [Fact]
        public void MacdIsTheGapOfTheTwelveAndTwentySixBarEmas()
        {
            IDictionary<string, float[]> v = new MACD().GetValues(Bars(), null);
            // EMA12: 10, 10 + 1·2/13 = 10.1538; EMA26: 10, 10 + 1·2/27 = 10.0741 -> DIF1 = 0.0798.
            // DEA1 = 0.0798·2/10 = 0.0160; MACD1 = 2·(DIF1 - DEA1) = 0.1276.
            float[] dif = { 0f, 0.079772f, 0.221135f, 0.289483f, 0.419505f, 0.556479f };
            // The later entries follow the same recurrences: EMA weights of 2/13 and 2/27, DEA as
            // an EMA of DIF with weight 2/10, and MACD as twice the gap between DIF and DEA.
            float[] dea = { 0f, 0.015954f, 0.05699f, 0.103489f, 0.166692f, 0.244649f };
            float[] macd = { 0f, 0.127635f, 0.328288f, 0.371987f, 0.505625f, 0.62366f };
            for (int i = 0; i < dif.Length; i++)
            {
                Near(dif[i], v["DIF"][i]);
                Near(dea[i], v["DEA"][i]);
                Near(macd[i], v["MACD"][i]);
            }
        }

        [Fact]
        public void KdjSmoothsTheStochasticOfTheNineBarRange()
        {
            IDictionary<string, float[]> v = new KDJ().GetValues(Bars(), null);
            // RSV1 = (11 - 9.5)/(11.2 - 9.5)·100 = 88.235; K1 = (88.235 + 2·50)/3 = 62.745;
            // D1 = (62.745 + 2·50)/3 = 54.248; J1 = 3·62.745 - 2·54.248 = 79.739.
            float[] k = { 50f, 62.7451f, 75.1634f, 73.0974f, 80.9897f, 87.3265f };
            // At bar 0, RSV is (10 - 9.5)/(10.5 - 9.5)·100 = 50, so K, D and J all stay at the
            // starting 50.
            float[] d = { 50f, 54.2484f, 61.22f, 65.1792f, 70.4493f, 76.0751f };
            float[] j = { 50f, 79.7386f, 103.0501f, 88.934f, 102.0704f, 109.8293f };
            for (int i = 0; i < k.Length; i++)
            {
                Near(k[i], v["K"][i]);
                Near(d[i], v["D"][i]);
                Near(j[i], v["J"][i]);
            }
        }

        [Fact]
        public void RsiIsTheShareOfRisesInAllMoves()
        {
            float[] rsi = new RSI().GetValues(Bars(), null)["RSI1"];
            // Moves: +1, +1, -0.5, +1, +0.5. Smoothed rises/moves at bar 3: 0.2546/0.3380 -> 75.34.
            // The first bar has no move yet: 0, not 0/0.
            Near(0f, rsi[0]);
            // Bars 1 and 2 have seen only rises so far, so the share of rises in all moves is 100.
            Near(100f, rsi[1]);
            Near(100f, rsi[2]);
            Near(75.3425f, rsi[3]);
            Near(84.5095f, rsi[4]);
            Near(87.3346f, rsi[5]);
        }

        [Fact]
        public void TheTrafficLightCarIsTheCloseAgainstTheTurnoverWeightedCost()
        {
            // Eight bars at 10 and a ninth at 12, equal volume and float: the 8-bar cost weighs
            // the current bar 1 and the older ones 7/8 .. 1/8, so (12 + 10·3.5)/4.5 = 10.4444 and
            // the car is (12 - 10.4444)/10.4444·100 = 14.894.
            KLineData kd = new KLineData();
            // Only the last bar moves off the flat price of 10, so the car at index 8 reflects a
            // single jump against an otherwise flat cost.
            for (int i = 0; i < 9; i++)
            {
                float px = i == 8 ? 12f : 10f;
                kd.Add(new KLineDataItem { TradeDate = 20240102 + i, OpenPx = px, HighPx = px, LowPx = px, LastPx = px, TradeQty = 100f });
            }
            FloatShareItem floatShare = new FloatShareItem();
            // One float-change entry, dated before the first bar, sets the float for the whole
            // series at 10000. With equal volumes, this gives every bar the same turnover weight.
            floatShare.FloatItem.Add(new FloagShareChangedItem { Date = 20240101, FloatQty = 10000f });

            float[] car = new HLD().GetValues(kd, floatShare)["汽车"];
            Near(14.894f, car[8]);
        }
    }
}
