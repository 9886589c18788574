using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using Xunit;

namespace XTrend.Tests.GDI
{
    /// <summary>
    /// The charts draw the current security's data as the program holds it in Custom.Data.
    /// </summary>
    [Collection("WinForms")]
    public class ChartTests
    {
        private static void ShowSecurity(byte exchange, string securityID, float prevClose)
        {
            SecurityStaticInfoList list = Custom.Data[exchange].StaticInfoList;
            if (list.IndexOf(securityID) < 0)
                list.Add(new SecurityStaticInfo { SecurityID = securityID, Symbol = "测试", InstrumentType = InstrumentType.CNAEquity, PrevClosePx = prevClose });
            Custom.Data.SetCurrent(exchange, securityID);
        }

        /// <summary>600000 current with thirty flat day bars, 1 to 30 January 2024.</summary>
        private static void ShowThirtyDayBars()
        {
            ShowSecurity(Const.ExchangeOfSHA, "600000", 10);
            Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(Enumerable.Range(0, 30).Select(i => new KLineDataItem
            {
                TradeDate = 20240101 + i, OpenPx = 10, HighPx = 11, LowPx = 9, LastPx = 10, TradeQty = 1000, TradeValue = 10000
            }).ToArray());
        }

        private static bool IsColor(Bitmap bmp, int x, int y, Color color)
        {
            return bmp.GetPixel(x, y).ToArgb() == color.ToArgb();
        }

        [Fact]
        public void KLineChartDrawsEachCandleAtItsPriceWithTheHighestHighAtTheTopOfThePriceArea()
        {
            ShowSecurity(Const.ExchangeOfSHA, "600000", 10);
            // 30 falling day bars around 10; bar 22 rises to the highest high (20), bar 26 is a
            // rising bar with a high of 12. The chart shows the last bars (at least 20).
            KLineDataItem[] bars = Enumerable.Range(0, 30).Select(i => new KLineDataItem
            {
                TradeDate = 20240101 + i, OpenPx = 10.5f, HighPx = 11, LowPx = 9, LastPx = 9.5f, TradeQty = 1000, TradeValue = 10000
            }).ToArray();
            bars[22] = new KLineDataItem { TradeDate = 20240123, OpenPx = 11, HighPx = 20, LowPx = 10.5f, LastPx = 19, TradeQty = 5000, TradeValue = 90000 };
            bars[26] = new KLineDataItem { TradeDate = 20240127, OpenPx = 10, HighPx = 12, LowPx = 9.5f, LastPx = 11.5f, TradeQty = 2000, TradeValue = 22000 };
            Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(bars);

            using (KChart chart = new KChart())
            {
                chart.Size = new Size(620, 420);
                chart.Draw();
                Bitmap bmp = (Bitmap)chart.BackgroundImage;

                // The price area is the K pane's frame: one header row below the chart's top row.
                XYFrame frame = chart.XYFrame;
                XYStatus status = chart.XYStatus;
                Assert.Equal(29, status.End);
                Assert.InRange(status.Begin, 0, 15);
                float top = frame.Bounds.Y + Custom.Style.RowHeight;
                // The K pane takes 3/5 of the panes' height (K:V:G = 3:1:1).
                float bottom = frame.Bounds.Y + frame.Bounds.Height * 3 / 5;
                Func<float, int> yOf = price => (int)Math.Round(top + (20 - price) / (20 - 9) * (bottom - top));
                Func<int, int> xOf = i => (int)Math.Round(frame.GetX(i - status.Begin));

                // The rising bar with the highest high reaches the top edge of the price area.
                int x22 = xOf(22);
                Assert.True(Enumerable.Range(x22 - 1, 3).Any(x => IsColor(bmp, x, (int)Math.Ceiling(top), Custom.Style.UpColor)), "highest high at the top");
                Assert.False(Enumerable.Range(x22 - 2, 5).Any(x => IsColor(bmp, x, (int)top - 3, Custom.Style.UpColor)), "nothing above the price area");

                // Bar 26's wick starts at its own high, below the top, and its body spans open to close.
                int x26 = xOf(26);
                Assert.False(Enumerable.Range(x26 - 1, 3).Any(x => IsColor(bmp, x, yOf(12) - 3, Custom.Style.UpColor)), "above bar 26's high");
                // The moving-average lines cross the wick, and where they meet a pixel may go either way.
                Assert.True(Enumerable.Range(yOf(11.9f), yOf(11.6f) - yOf(11.9f) + 1).Any(y => Enumerable.Range(x26 - 1, 3).Any(x => IsColor(bmp, x, y, Custom.Style.UpColor))), "bar 26's wick");
                // A rising body is hollow: its sides stand 0.6 of a slot apart, its inside is empty.
                int half = (int)Math.Round(frame.GetSpaceX() * 0.6f / 2);
                Assert.True(Enumerable.Range(x26 - half - 1, 3).Any(x => IsColor(bmp, x, yOf(10.8f), Custom.Style.UpColor)), "bar 26's body");
                Assert.False(IsColor(bmp, x26 - half / 2, yOf(10.8f), Custom.Style.UpColor), "hollow body");

                // A falling bar is filled with the fall colour between its open and close.
                Assert.True(IsColor(bmp, xOf(15), yOf(10), Custom.Style.KDownColor), "falling bar body");
            }
        }

        [Fact]
        public void AKLineChartShowingFewerBarsThanConfiguredKeepsTheConfiguredCount()
        {
            ShowThirtyDayBars();
            int configured = CustomConfig.KLineElementCount;
            try
            {
                CustomConfig.KLineElementCount = 100;
                using (KChart chart = new KChart())
                {
                    chart.Size = new Size(620, 420);
                    chart.Draw();
                    // all 30 bars are shown, but the user's setting stays 100 for the next chart
                    Assert.Equal(30, chart.XYStatus.Amount);
                }
                Assert.Equal(100, CustomConfig.KLineElementCount);
            }
            finally
            {
                CustomConfig.KLineElementCount = configured;
                Config.Save();
            }
        }

        [Fact]
        public void OXChartCountsItsBarsBackFromTheChosenEndDate()
        {
            ShowThirtyDayBars();
            using (OXDataControl control = new OXDataControl())
            {
                // 10 bars ending on 20 January, ten days before the last bar
                ((DateTimePicker)control.Controls.Find("dateTimePicker", true).Single()).Value = new DateTime(2024, 1, 20);
                ((NumericUpDown)control.Controls.Find("numericUpDownKNumber", true).Single()).Value = 10;
                control.Init();
                OXDataDiagramControl chart = (OXDataDiagramControl)control.Controls.Find("oxDataDiagramControl", true).Single();
                Assert.Equal(20240120, chart.EndKLinePos);
                Assert.Equal(20240110, chart.StartKLinePos);
            }
        }

        [Fact]
        public void FourDimensionChartOfThreeDayBarsShowsEachLetterOnEveryPriceRowItReached()
        {
            // A new share with three day bars A, B, C from 10 up to 12, 12 and 13: one row per 1.0.
            SiDuKLineData data = new SiDuKLineData { MinPrice = 10, MaxPrice = 13 };
            foreach (float high in new float[] { 12, 12, 13 })
                data.Items.Add(new SiDuKLineDataItem { LowPx = 10, HighPx = high, OpenPx = 10, ClosePx = high });
            FourDimCalculate calculate = new FourDimCalculate();
            calculate.Init(3, 0, 3, 1, 3, 1, data, new RectangleF(60, 40, 300, 60), 10, 20);

            FourDimSign[,] all = calculate.Signs[0].Signs;
            Func<int, string> letters = row => new string(Enumerable.Range(0, 3).Where(x => all[x, row].IsSigned).Select(x => all[x, row].SignChar).ToArray());
            Assert.Equal("ABC", letters(0));
            Assert.Equal("C", letters(2));
        }

        [Fact]
        public void IntradayIndexChartCentresOnThePreviousCloseAndSpansTheDaysRange()
        {
            ShowSecurity(Const.ExchangeOfSHA, "600000", 10);
            if (Custom.Data[1].StaticInfoList.IndexOf("000001") < 0)
                Custom.Data[1].StaticInfoList.Add(new SecurityStaticInfo { SecurityID = "000001", Symbol = "上证指数", PrevClosePx = 3000, IsIndex = true });
            // The day moves 10 up, 30 up and 20 down from the index's previous close.
            float prev = Custom.Data[1].StaticInfoList["000001"].PrevClosePx;
            MinuteData minutes = new MinuteData { SecurityExchange = 1, SecurityID = "000001" };
            minutes.AddRange(new[] {
                new MinuteDataItem { TimeStamp = 930, LastPx = prev + 10, Volume = 100 },
                new MinuteDataItem { TimeStamp = 931, LastPx = prev + 30, Volume = 300 },
                new MinuteDataItem { TimeStamp = 932, LastPx = prev - 20, Volume = 200 } });
            Custom.Data[1].MinuteDataList.Add(minutes);

            using (IndexMM diagram = new IndexMM())
            using (XYFrame frame = new XYFrame())
            using (XYStatus status = new XYStatus())
            using (Bitmap bmp = new Bitmap(300, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                status.Count = 3;
                status.Amount = 241;
                status.End = 2;
                frame.SetBounds(0, 0, 300, 200);
                diagram.Draw(g, frame, status);

                // The previous close sits in the middle; the farther extreme (30 away) is just
                // inside the edge, the nearer one (20 away) inside the other half.
                Assert.Equal(100, frame.GetY(prev), 1);
                Assert.InRange(frame.GetY(prev + 30), 0, 2);
                Assert.InRange(frame.GetY(prev - 20), 150, 170);
            }
        }

        private class RankView : SingleBiVolumeRankView
        {
            public void DoubleClickAt(int y)
            {
                OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, 10, y, 0));
            }
        }

        [Fact]
        public void RankingListsItsItemsInOrderOneRowEach()
        {
            ShowSecurity(Const.ExchangeOfSHA, "600000", 10);
            SingleSpecialRank rank = new SingleSpecialRank { SecurityExchange = 1, RankingType = SpecialRankType.BiVolume };
            foreach (string id in new[] { "600010", "600020", "600030" })
            {
                if (Custom.Data[1].StaticInfoList.IndexOf(id) < 0)
                    Custom.Data[1].StaticInfoList.Add(new SecurityStaticInfo { SecurityID = id, Symbol = id, PrevClosePx = 10 });
                rank.Add(new SingleSpecialRankItem { SecurityExchange = 1, SecurityID = id, Price = 10, Value = 1000 });
            }
            Custom.Data.SED.SpecialRank.AddSingleSpecialRank(rank);

            using (RankView view = new RankView())
            {
                view.Size = new Size(300, 140);
                view.Draw();
                string picked = null;
                view.ItemDoubleClick += (sender, e) => picked = e.SecurityID;

                // Rows are (140 - 20) / 6 = 20 high: title strip, header row, then the items.
                view.DoubleClickAt(45);
                Assert.Equal("600010", picked);
                view.DoubleClickAt(65);
                Assert.Equal("600020", picked);
                view.DoubleClickAt(85);
                Assert.Equal("600030", picked);
                picked = null;
                view.DoubleClickAt(105);
                Assert.Null(picked);
            }
        }

        private class EntrustView : MarketPriceEntrustView
        {
            public void Wheel(int delta)
            {
                OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 10, 60, delta));
            }
        }

        [Fact]
        public void OrderListWhoseRowsAllShowStaysAtItsTopOnAWheelTurn()
        {
            using (EntrustView view = new EntrustView())
            {
                view.Size = new Size(300, 200);
                view.Draw();
                view.Wheel(120);
                view.Wheel(-120);
                Assert.Equal(0, view.Diagram.StartIndex);
            }
        }
    }
}
