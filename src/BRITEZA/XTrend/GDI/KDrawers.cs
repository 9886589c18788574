/*
 * Turns K-line bars and indicator arrays into shapes on the chart. The MultiDiagram subclasses are
 * called once per bar through OnInitXYElement. Each picks one of several paths (up, down and
 * equal, or a color index) and adds that bar's lines and rectangles to it; the caller of Draw
 * decides how each path is colored and filled. KSignalMark, the Adv classes and CodedCandles.Draw
 * instead read named arrays from GuideData and paint directly. The coded-candle variants turn each
 * value into a sign through a delegate and reuse CodedCandles. Indicator entries equal to
 * float.MinValue are skipped or passed through as "no value".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 蜡烛线：收盘高于开盘的进第 0 条路径，低于的进第 1 条，相等的进第 2 条。
    /// 实体从开盘价到收盘价，上下影线不穿过实体。
    /// </summary>
    public class JCandletick : MultiDiagram<KLineDataItem>
    {
        protected override void OnInitXYElement(XYElementEventArgs<KLineDataItem> e)
        {
            KLineDataItem item = e.Datas[e.Index];
            // A close above the open picks path 0, below picks path 1, and equal picks path 2.
            // JAmerica and JHistogram use the same rule, so their colors agree.
            int pathIndex = item.LastPx > item.OpenPx ? 0 : (item.LastPx < item.OpenPx ? 1 : 2);
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            // When no path comes back for the chosen index, this bar adds nothing.
            if (path == null)
                return;

            // A larger y is lower on screen, as the body test below assumes. So top is the y of
            // the higher of open and close, and bottom is the y of the lower.
            float high = e.GetY(item.HighPx);
            float low = e.GetY(item.LowPx);
            float top = e.GetY(Math.Max(item.OpenPx, item.LastPx));
            float bottom = e.GetY(Math.Min(item.OpenPx, item.LastPx));

            // At one pixel or less a body cannot be seen, so only the line from high to low is
            // added.
            if (UnitWidth <= 1)
            {
                path.AddLine(e.X, high, e.X, low);
                // CloseFigure makes each segment its own figure, so the next AddLine is not joined
                // to the previous end point.
                path.CloseFigure();
                return;
            }
            // The upper wick is added only when the high lies above the body top, so no
            // zero-length line is added.
            if (high < top)
            {
                path.AddLine(e.X, high, e.X, top);
                path.CloseFigure();
            }
            if (low > bottom)
            {
                path.AddLine(e.X, bottom, e.X, low);
                path.CloseFigure();
            }
            if (bottom > top)
            {
                // Example: X 50 and UnitWidth 6 give a body from x 47 to x 53, spanning the open
                // and close.
                path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, top, UnitWidth, bottom - top));
            }
            else
            {
                // 开盘等于收盘：实体画成一条横线
                path.AddLine(e.X - UnitWidth / 2, top, e.X + UnitWidth / 2, top);
                path.CloseFigure();
            }
        }
    }

    /// <summary>
    /// 美国线：最高到最低的竖线，左边短横为开盘，右边短横为收盘；按涨、跌、平分三条路径。
    /// </summary>
    public class JAmerica : MultiDiagram<KLineDataItem>
    {
        protected override void OnInitXYElement(XYElementEventArgs<KLineDataItem> e)
        {
            KLineDataItem item = e.Datas[e.Index];
            int pathIndex = item.LastPx > item.OpenPx ? 0 : (item.LastPx < item.OpenPx ? 1 : 2);
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            if (path == null)
                return;
            // The ticks are half a bar wide but never narrower than one pixel, so they stay
            // visible on thin bars.
            float half = Math.Max(UnitWidth / 2, 1);
            path.AddLine(e.X, e.GetY(item.HighPx), e.X, e.GetY(item.LowPx));
            path.CloseFigure();
            // The open tick runs from the left into the center line, and the close tick runs from
            // the center line to the right.
            path.AddLine(e.X - half, e.GetY(item.OpenPx), e.X, e.GetY(item.OpenPx));
            path.CloseFigure();
            path.AddLine(e.X, e.GetY(item.LastPx), e.X + half, e.GetY(item.LastPx));
            path.CloseFigure();
        }
    }

    /// <summary>
    /// 成交量柱：从零线到成交量，按K线的涨、跌、平分三条路径。
    /// </summary>
    public class JHistogram : MultiDiagram<KLineDataItem>
    {
        protected override void OnInitXYElement(XYElementEventArgs<KLineDataItem> e)
        {
            KLineDataItem item = e.Datas[e.Index];
            int pathIndex = item.LastPx > item.OpenPx ? 0 : (item.LastPx < item.OpenPx ? 1 : 2);
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            if (path == null)
                return;
            float vy = e.GetY(item.TradeQty);
            // At a UnitWidth of one pixel or less, a line from the volume's y to Y0 replaces the
            // rectangle.
            if (UnitWidth <= 1)
            {
                path.AddLine(e.X, vy, e.X, e.Y0);
                path.CloseFigure();
            }
            else
            {
                path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, vy, UnitWidth, e.Y0 - vy));
            }
        }
    }

    /// <summary>
    /// DDZ 彩色柱：从零线到数值，颜色序号（0～2）即路径序号。
    /// </summary>
    public class JDDZMutiColorLine : MultiDiagram<DDZMutiColorLineDataItem>
    {
        protected override void OnInitXYElement(XYElementEventArgs<DDZMutiColorLineDataItem> e)
        {
            DDZMutiColorLineDataItem item = e.Datas[e.Index];
            // ColorIndex is used directly as the path index, so its value picks which of the
            // caller's colors applies.
            GraphicsPath path = e.ChoosedGraphicsPath(item.ColorIndex);
            if (path == null)
                return;
            float vy = e.GetY(item.Value);
            float width = Math.Max(UnitWidth, 1);
            // Min and Abs let a value whose y lies on the other side of Y0 still form a rectangle
            // with positive height. The width is at least one pixel.
            path.AddRectangle(new RectangleF(e.X - width / 2, Math.Min(vy, e.Y0), width, Math.Abs(e.Y0 - vy)));
        }
    }

    /// <summary>
    /// 在K线上下标出信号：指标值为 -1 的K线（牛股出击、超跌反弹）在最低价下方画向上的箭头，
    /// 波段顶在最高价上方画向下的箭头。
    /// </summary>
    public abstract class KSignalMark : JObject
    {
        public void Draw(Graphics g, GuideData guideData, GuideItem item, XYFrame xyFrame, XYStatus xyStatus)
        {
            // The array is looked up by the item's formula name, and the K-lines come from the
            // current security.
            float[] values = guideData[item.FormulaData.Name];
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            using (Brush brush = new SolidBrush(item.Color))
            {
                // The walk starts at the first visible bar, never below 0. It stops at the last
                // visible bar or at the end of either array, whichever comes first.
                for (int i = Math.Max(0, xyStatus.Begin); i <= xyStatus.End && i < values.Length && i < kLineData.Count; i++)
                {
                    if (!IsSignal(values[i]))
                        continue;
                    // x is measured from the first visible bar; marks to the left of the frame are
                    // skipped.
                    float x = xyFrame.GetX(i - xyStatus.Begin);
                    if (x < xyFrame.Bounds.X)
                        continue;
                    if (Below)
                    {
                        // The tip sits 2 px under the low and the base 8 px lower. Clamping the
                        // tip to Bottom - 10 keeps the base 2 px inside the frame.
                        float y = Math.Min(xyFrame.GetY(kLineData[i].LowPx) + 2, xyFrame.Bounds.Bottom - 10);
                        g.FillPolygon(brush, new PointF[] { new PointF(x, y), new PointF(x - 5, y + 8), new PointF(x + 5, y + 8) });
                    }
                    else
                    {
                        // This mirrors the case above: the tip sits 2 px over the high and the
                        // base 8 px higher, clamped so the base stays 2 px below the frame top.
                        float y = Math.Max(xyFrame.GetY(kLineData[i].HighPx) - 2, xyFrame.Bounds.Y + 10);
                        g.FillPolygon(brush, new PointF[] { new PointF(x, y), new PointF(x - 5, y - 8), new PointF(x + 5, y - 8) });
                    }
                }
            }
        }

        /// <summary>
        /// 标记画在K线下方（true）还是上方（false）。
        /// </summary>
        protected abstract bool Below { get; }

        protected virtual bool IsSignal(float value)
        {
            // The test is exact equality with -1; any other value, float.MinValue included, is not
            // a signal.
            return value == -1;
        }
    }

    /// <summary>
    /// 牛股出击的买入信号。
    /// </summary>
    public class NGCJMark : KSignalMark
    {
        protected override bool Below { get { return true; } }
    }

    /// <summary>
    /// 超跌反弹的信号。
    /// </summary>
    public class CDFTLine : KSignalMark
    {
        protected override bool Below { get { return true; } }
    }

    /// <summary>
    /// 波段顶的信号：非零值处。
    /// </summary>
    public class BDDLine : KSignalMark
    {
        protected override bool Below { get { return false; } }

        protected override bool IsSignal(float value)
        {
            // Any nonzero value counts except float.MinValue and NaN.
            return value != 0 && value != float.MinValue && !float.IsNaN(value);
        }
    }

    /// <summary>
    /// 按一组代码给K线着色的蜡烛线：代码为正的进第 0 条路径（上涨色），为负的进第 1 条（下跌色），
    /// 为零的进第 2 条（平盘色）。
    /// </summary>
    internal class CodedCandles : MultiDiagram<KLineDataItem>
    {
        /// <summary>
        /// Holds one code per bar, indexed like the bars; bars past the end of the array draw
        /// nothing.
        /// </summary>
        public float[] Codes = new float[0];

        protected override void OnInitXYElement(XYElementEventArgs<KLineDataItem> e)
        {
            // Bars with no code, or with float.MinValue as their code, are left undrawn.
            if (e.Index >= Codes.Length || Codes[e.Index] == float.MinValue)
                return;
            int pathIndex = Codes[e.Index] > 0 ? 0 : (Codes[e.Index] < 0 ? 1 : 2);
            GraphicsPath path = e.ChoosedGraphicsPath(pathIndex);
            KLineDataItem item = e.Datas[e.Index];
            float top = e.GetY(Math.Max(item.OpenPx, item.LastPx));
            float bottom = e.GetY(Math.Min(item.OpenPx, item.LastPx));
            path.AddLine(e.X, e.GetY(item.HighPx), e.X, e.GetY(item.LowPx));
            path.CloseFigure();
            // The body is at least one pixel tall, so an equal open and close still shows. Bars
            // one pixel wide or less get only the high-to-low line.
            if (UnitWidth > 1)
            {
                path.AddRectangle(new RectangleF(e.X - UnitWidth / 2, top, UnitWidth, Math.Max(bottom - top, 1)));
            }
        }

        /// <summary>
        /// 用 guideData 中线型为 lineType 的各项的代码画当前K线。
        /// </summary>
        public static void Draw(Graphics g, GuideData guideData, GuideLineType lineType, Func<float, float> toCode, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Every guide item of the requested line type that has data gets its own CodedCandles
            // pass over the current K-lines.
            foreach (GuideItem item in guideData.Guide.Items)
            {
                if (item.LineType != lineType || !guideData.Contains(item.FormulaData.Name))
                    continue;
                float[] values = guideData[item.FormulaData.Name];
                float[] codes = new float[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    // float.MinValue is passed through unchanged, so toCode never sees a missing
                    // entry and the bar is skipped later.
                    codes[i] = values[i] == float.MinValue ? float.MinValue : toCode(values[i]);
                }
                CodedCandles candles = new CodedCandles();
                candles.Codes = codes;
                candles.Draw(g, Data.SED.CurrentKData.KLineData.Items, xyFrame, xyStatus,
                    Style.UpColor, DrawMode.Fill, Style.KDownColor, DrawMode.Fill, Style.EqualColor, DrawMode.DrawBorder, 0.6f);
            }
        }
    }

    /// <summary>
    /// 多空博弈K线：器官代码 -2（多方）画上涨色，2（空方）画下跌色，0 画平盘色。
    /// </summary>
    public class AdvOrganKLine : JObject
    {
        public void Draw(Graphics g, GuideData guideData, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Negating maps -2 to 2, which is path 0 and the up color, and 2 to -2, which is path
            // 1 and the down color. A 0 stays on path 2.
            CodedCandles.Draw(g, guideData, GuideLineType.ADVORGANKLINE, delegate(float v) { return -v; }, xyFrame, xyStatus);
        }
    }

    /// <summary>
    /// 成本模型第一版K线：收盘在成本线之上（代码 3、4）画上涨色，之下（-3、-4）画下跌色。
    /// </summary>
    public class AdvCP1H : JObject
    {
        public void Draw(Graphics g, GuideData guideData, XYFrame xyFrame, XYStatus xyStatus)
        {
            // The identity mapping keeps the sign: 3 and 4 pick path 0, while -3 and -4 pick path
            // 1.
            CodedCandles.Draw(g, guideData, GuideLineType.ADVCP1H, delegate(float v) { return v; }, xyFrame, xyStatus);
        }
    }

    /// <summary>
    /// 成本模型第二版K线：趋势向上且收在短线活筹线之上（代码 ±5）画上涨色，收在其下（±6）画下跌色。
    /// </summary>
    public class AdvCP2H : JObject
    {
        public void Draw(Graphics g, GuideData guideData, XYFrame xyFrame, XYStatus xyStatus)
        {
            // A magnitude of 5 maps to 1 (path 0), a magnitude of 6 maps to -1 (path 1), and
            // anything else maps to 0 (path 2). The sign of the code is ignored.
            CodedCandles.Draw(g, guideData, GuideLineType.ADVCP2H, delegate(float v) { return Math.Abs(v) == 5 ? 1 : (Math.Abs(v) == 6 ? -1 : 0); }, xyFrame, xyStatus);
        }
    }

    /// <summary>
    /// 操盘线：画出这条线，并在线的转向处标出买（B）、卖（S）点。
    /// 转向点算一次后留在表中，换证券或数据时用 ClearList 清掉。
    /// </summary>
    public class AdvCPX : JObject
    {
        /// <summary>
        /// Both fields are static, so every AdvCPX instance shares one list of turn indexes and one
        /// cached array length.
        /// </summary>
        private static List<int> turns = new List<int>();
        /// <summary>
        /// -1 means nothing has been computed yet. No array has that length, so the next Draw
        /// recomputes.
        /// </summary>
        private static int turnsCount = -1;

        /// <summary>
        /// 清掉算好的转向点。
        /// </summary>
        public static void ClearList()
        {
            turns.Clear();
            turnsCount = -1;
        }

        public void Draw(Graphics g, GuideData guideData, XYFrame xyFrame, XYStatus xyStatus)
        {
            foreach (GuideItem item in guideData.Guide.Items)
            {
                if (item.LineType != GuideLineType.ADVCPX || !guideData.Contains(item.FormulaData.Name))
                    continue;
                float[] values = guideData[item.FormulaData.Name];
                // The turns are recomputed only when the array length differs from the cached
                // length. A new array of the same length reuses the old turns until ClearList
                // runs.
                if (turnsCount != values.Length)
                {
                    turns.Clear();
                    for (int i = 2; i < values.Length; i++)
                    {
                        if (values[i - 2] == float.MinValue)
                            continue;
                        // A turn at i-1 is where the slope sign from i-2 to i-1 differs from the
                        // sign from i-1 to i, and the last step is not flat. Example: 3, 1, 2
                        // gives a turn at index 1. So does 2, 2, 3, because a flat step has sign
                        // 0.
                        if (Math.Sign(values[i] - values[i - 1]) != Math.Sign(values[i - 1] - values[i - 2]) && values[i] != values[i - 1])
                            turns.Add(i - 1);
                    }
                    turnsCount = values.Length;
                }

                Drawer.DrawIdenticalDiagram<FlexLine>(g, values, xyFrame, xyStatus, item.Color, DrawMode.DrawBorder);

                foreach (int i in turns)
                {
                    // Only turns inside the visible range are labeled.
                    if (i < xyStatus.Begin || i > xyStatus.End)
                        continue;
                    float x = xyFrame.GetX(i - xyStatus.Begin);
                    if (x < xyFrame.Bounds.X)
                        continue;
                    // A turn followed by a rise is a buy, drawn as "B" 8 px below the point in the
                    // up color; otherwise it is drawn as "S" 8 px above in the down color. i + 1
                    // stays in range because the last possible turn is one before the final index.
                    bool buy = values[i + 1] > values[i];
                    JStyleDraw.DrawString(buy ? "B" : "S", x, xyFrame.GetY(values[i]) + (buy ? 8 : -8), StringAlignment.Center, buy ? Style.UpColor : Style.DownColor, Style.DefaultFont, g);
                }
            }
        }
    }
}
