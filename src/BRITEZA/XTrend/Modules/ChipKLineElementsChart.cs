/*
 * Estimates a chip (holding-cost) distribution from the first K-line up to the selected one and
 * draws it as horizontal bars. First, the price range over those bars is split into 100 levels.
 * Then each bar decays all existing chips by its turnover and spreads its volume evenly over the
 * levels between its low and high. From the result come the profit ratio (chips at or below the
 * selected close) and the volume-weighted average cost, which are written under the title.
 * ChipKLineElementsChart only forwards XYStatus to its diagram.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 筹码分布：按当前K线从第一根到所指的一根（K线图的 Current，没有时为最后一根）推算持仓成本的分布。
    /// 每根K线按换手率（成交量 / 流通股本）把原有筹码衰减，再把当日成交均匀摊到最低价到最高价之间。
    /// 价位从下到上画成横条，成本低于所指K线收盘价的（获利盘）用上涨色，其余用下跌色；
    /// 标题行下写获利比例和平均成本。
    /// </summary>
    public class ChipKLineElements : JBoundsDiagram
    {
        /// <summary>
        /// 价位档数
        /// </summary>
        private const int Levels = 100;

        private XYStatus xyStatus = new XYStatus();

        /// <summary>
        /// 数据位置（取自K线图）
        /// </summary>
        public XYStatus XYStatus
        {
            get { return xyStatus; }
            // Null is replaced by a fresh XYStatus, so OnDraw can read Current without a null
            // check.
            set { xyStatus = value ?? new XYStatus(); }
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            KLineData kline = SED.CurrentKData.KLineData;
            float rowHeight = Style.RowHeight;
            DrawString("筹码分布", bounds.X + bounds.Width / 2, bounds.Y + rowHeight / 2, StringAlignment.Center, Style.TitleColor, Style.DefaultFont, g);
            if (kline.Count == 0)
            {
                return;
            }
            // An out-of-range Current, including -1, falls back to the last bar. For example,
            // Current 250 with 200 bars uses index 199.
            int last = xyStatus.Current >= 0 && xyStatus.Current < kline.Count ? xyStatus.Current : kline.Count - 1;
            float floatShares = SED.FinanceInfoList[Data.SecurityID].PublicFloatShareQty;

            float low = float.MaxValue, high = float.MinValue;
            for (int i = 0; i <= last; i++)
            {
                low = Math.Min(low, kline[i].LowPx);
                high = Math.Max(high, kline[i].HighPx);
            }
            // If every bar has the same price, the range is widened by 0.01 so that step is not
            // zero and Level does not divide by zero.
            if (high <= low)
            {
                high = low + 0.01f;
            }
            float step = (high - low) / Levels;

            double[] chips = new double[Levels];
            for (int i = 0; i <= last; i++)
            {
                KLineDataItem item = kline[i];
                // 没有流通股本时按全部换手计，只留最近一根的筹码
                double turnover = floatShares > 0 ? Math.Min(item.TradeQty / floatShares, 1.0) : 1.0;
                for (int j = 0; j < Levels; j++)
                {
                    // Decay the existing chips by the share that changed hands. A turnover of 1
                    // wipes them, leaving only this bar's volume.
                    chips[j] *= 1 - turnover;
                }
                // Map the bar's low and high to level indices. The following example assumes float
                // shares of 1,000,000, a TradeQty of 50,000 and levels 10 to 19. The turnover is
                // then 0.05, old chips become 95% of their value, and each of the 10 levels gains
                // 5,000.
                int from = Level(item.LowPx, low, step), to = Level(item.HighPx, low, step);
                // With float shares the added amount is turnover*floatShares, which is TradeQty
                // capped at the float. Without float shares it is the raw TradeQty.
                double share = (floatShares > 0 ? turnover * floatShares : item.TradeQty) / (to - from + 1);
                for (int j = from; j <= to; j++)
                {
                    chips[j] += share;
                }
            }

            double total = 0, profit = 0, cost = 0, max = 0;
            // LastPx of the selected bar serves as its close and splits profit from loss.
            float close = kline[last].LastPx;
            for (int j = 0; j < Levels; j++)
            {
                // Each level is valued at its midpoint. For example, with low 10 and step 0.1,
                // level 5 is priced at 10.55.
                float price = low + (j + 0.5f) * step;
                total += chips[j];
                cost += chips[j] * price;
                if (price <= close) profit += chips[j];
                max = Math.Max(max, chips[j]);
            }
            // No chips means no ratio or cost can be computed, so only the title is drawn.
            if (total <= 0)
            {
                return;
            }

            float y = bounds.Y + rowHeight * 1.5f;
            DrawString("获利比例", bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            DrawString((profit / total * 100).ToString("F2") + "%", bounds.Right - Style.TextSpace, y, StringAlignment.Far, Style.UpColor, Style.DefaultFont, g);
            y += rowHeight;
            DrawString("平均成本", bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            DrawString(((float)(cost / total)).ConvertToString(Style.Decimals), bounds.Right - Style.TextSpace, y, StringAlignment.Far, Style.EqualColor, Style.DefaultFont, g);

            RectangleF area = new RectangleF(bounds.X, y + rowHeight / 2, bounds.Width - Style.Space, bounds.Bottom - y - rowHeight / 2);
            // Stop when the space under the two text rows is used up, or when every level is
            // empty.
            if (area.Height <= 0 || max <= 0)
            {
                return;
            }
            float barHeight = area.Height / Levels;
            for (int j = 0; j < Levels; j++)
            {
                if (chips[j] <= 0) continue;
                float price = low + (j + 0.5f) * step;
                float width = (float)(chips[j] / max) * area.Width;
                // Level 0 is drawn at the bottom. The height is shrunk by half a pixel to leave a
                // gap between bars, but it is never below 0.5.
                RectangleF bar = new RectangleF(area.X, area.Bottom - (j + 1) * barHeight, width, Math.Max(barHeight - 0.5f, 0.5f));
                DrawRectangle(bar, price <= close ? Style.UpColor : Style.DownColor, DrawMode.FillMode, g);
            }
        }

        /// <summary>
        /// Truncates to a level index and clamps it to 0..99. A price equal to high would give 100
        /// and is clamped to 99.
        /// </summary>
        private static int Level(float price, float low, float step)
        {
            return Math.Max(0, Math.Min(Levels - 1, (int)((price - low) / step)));
        }
    }

    /// <summary>
    /// 筹码分布图
    /// </summary>
    public class ChipKLineElementsChart : JStyleChart<ChipKLineElements>
    {
        /// <summary>
        /// 数据位置（取自K线图）
        /// </summary>
        public XYStatus XYStatus
        {
            get { return Diagram.XYStatus; }
            set { Diagram.XYStatus = value; }
        }
    }
}
