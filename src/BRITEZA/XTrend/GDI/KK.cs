/*
 * Draws the three stacked K-line areas: prices, volume and a general indicator. Each OnDraw first
 * sets the frame's X range to the number of visible bars and derives the Y range from the visible
 * data. It then draws the coordinate, and only when K-lines exist does it draw its guide. All
 * three read the current security's K-lines through SED, so they show the same bars.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// K线区：纵向范围为可见K线的最低价到最高价（最高价顶到区的上边），
    /// 画坐标、按K线类型画K线，再画价格指标（KPriceGuide）的各条线。
    /// </summary>
    public class KK : KDiagram<CoordinateKK>
    {
        private KLineType kLineType = KLineType.Candletick;

        /// <summary>
        /// 坐标类型。
        /// </summary>
        public CoordinateType CoordinateType
        {
            get { return Coordinate.CoordinateType; }
            set { Coordinate.CoordinateType = value; }
        }

        /// <summary>
        /// K线类型。
        /// </summary>
        public KLineType KLineType
        {
            get { return kLineType; }
            set { kLineType = value; }
        }

        protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = SED.CurrentKData.KLineData;
            // The X range spans exactly the visible bar count, starting at offset 0.
            xyFrame.X_Bounds = xyStatus.Amount;
            xyFrame.X_OffSet = 0;
            if (kLineData.Count > 0 && xyStatus.End >= 0)
            {
                int high, low;
                // Example: a visible low of 9.5 and high of 11.0 give Y_Bounds 1.5 and Y_OffSet
                // -9.5, so the lowest low maps to 0 of the range and the highest high to its top.
                kLineData.GetHLPriceIndex(xyStatus.Begin, xyStatus.End, out high, out low);
                xyFrame.Y_Bounds = kLineData[high].HighPx - kLineData[low].LowPx;
                xyFrame.Y_OffSet = -kLineData[low].LowPx;
                // The base price is the close of the first visible bar, with Begin clamped into
                // the range 0 to Count-1.
                Coordinate.BasePrice = kLineData[Math.Min(Math.Max(0, xyStatus.Begin), kLineData.Count - 1)].LastPx;
            }
            // The coordinate is drawn even when there are no K-lines; in that case the Y range is
            // left as it was.
            Coordinate.Draw(g, xyFrame, xyStatus);
            if (kLineData.Count == 0)
                return;

            Guide guide = BRITEZA.XTrend.Common.Custom.Guide.KPriceGuide;
            // SetKLineType runs before InitGuide and DrawGuide, so both see the rewritten line
            // types.
            SetKLineType(guide);
            InitGuide(guide);
            DrawGuide(g, xyFrame, xyStatus);
        }

        /// <summary>
        /// 价格指标里画K线的那一项按当前的K线类型画：蜡烛线、美国线或收盘价走势线。
        /// </summary>
        private void SetKLineType(Guide guide)
        {
            // America maps to BarKLine, Trend maps to Closed, and every other type maps to KLine.
            GuideLineType lineType = kLineType == KLineType.America ? GuideLineType.BarKLine
                : kLineType == KLineType.Trend ? GuideLineType.Closed : GuideLineType.KLine;
            foreach (GuideItem item in guide.Items)
            {
                // Items of any of the three K-line types are rewritten in place. The guide is the
                // shared KPriceGuide, so the change stays in effect after this draw.
                if (item.LineType == GuideLineType.KLine || item.LineType == GuideLineType.BarKLine || item.LineType == GuideLineType.Closed)
                {
                    item.LineType = lineType;
                }
            }
        }
    }

    /// <summary>
    /// 成交量区：纵向范围为 0 到可见K线最大成交量的 1.05 倍，画量柱和成交量指标（KVolumnGuide）。
    /// </summary>
    public class KVolumn : KDiagram<CoordinateKVolumn>
    {
        protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = SED.CurrentKData.KLineData;
            xyFrame.X_Bounds = xyStatus.Amount;
            xyFrame.X_OffSet = 0;
            // Volume starts at zero, so the offset is 0.
            xyFrame.Y_OffSet = 0;
            if (kLineData.Count > 0 && xyStatus.End >= 0)
            {
                int volumn, amount;
                kLineData.GetHVolumnAmountIndex(xyStatus.Begin, xyStatus.End, out volumn, out amount);
                // Example: a largest visible volume of 1000 gives Y_Bounds 1050, which leaves 5%
                // of headroom above the tallest bar.
                xyFrame.Y_Bounds = kLineData[volumn].TradeQty * 1.05f;
            }
            Coordinate.Draw(g, xyFrame, xyStatus);
            if (kLineData.Count == 0)
                return;

            InitGuide(BRITEZA.XTrend.Common.Custom.Guide.KVolumnGuide);
            DrawGuide(g, xyFrame, xyStatus);
        }
    }

    /// <summary>
    /// 指标区：画普通指标（KNormalGuide，缺省为 MACD），纵向范围为可见部分各条线的最小值到最大值，
    /// 上下各留 5%。
    /// </summary>
    public class KGuide : KDiagram<CoordinateK>
    {
        protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = SED.CurrentKData.KLineData;
            xyFrame.X_Bounds = xyStatus.Amount;
            xyFrame.X_OffSet = 0;
            if (kLineData.Count > 0)
            {
                // InitGuide runs before the range scan, so GuideData holds this guide's values
                // when the loop below reads them.
                InitGuide(BRITEZA.XTrend.Common.Custom.Guide.KNormalGuide);
            }

            float min = float.MaxValue, max = float.MinValue;
            // The range is taken only when the guide has exactly one value per K-line; otherwise
            // the frame falls back to a zero range.
            if (GuideData != null && GuideData.Guide != null && GuideData.ElementCount == kLineData.Count)
            {
                foreach (GuideItem item in GuideData.Guide.Items)
                {
                    if (!GuideData.Contains(item.FormulaData.Name))
                        continue;
                    float[] values = GuideData[item.FormulaData.Name];
                    for (int i = Math.Max(0, xyStatus.Begin); i <= xyStatus.End && i < values.Length; i++)
                    {
                        // float.MinValue, NaN and infinities are ignored, so missing or undefined
                        // entries do not stretch the range.
                        if (values[i] == float.MinValue || float.IsNaN(values[i]) || float.IsInfinity(values[i]))
                            continue;
                        min = Math.Min(min, values[i]);
                        max = Math.Max(max, values[i]);
                    }
                }
            }
            // If no value was found, min is still float.MaxValue, which is above max, so the zero
            // range below is used.
            if (min <= max)
            {
                // Example: min 2 and max 12 give a margin of 0.5, Y_Bounds 11 and Y_OffSet -1.5.
                // So 2 sits 0.5 above the bottom of the range and 12 sits 0.5 below its top.
                float margin = (max - min) * 0.05f;
                xyFrame.Y_Bounds = max - min + margin * 2;
                xyFrame.Y_OffSet = margin - min;
            }
            else
            {
                xyFrame.Y_Bounds = 0;
                xyFrame.Y_OffSet = 0;
            }
            Coordinate.Draw(g, xyFrame, xyStatus);
            if (kLineData.Count > 0)
            {
                DrawGuide(g, xyFrame, xyStatus);
            }
        }
    }
}
