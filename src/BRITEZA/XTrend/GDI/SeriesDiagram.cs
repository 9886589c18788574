/*
 * Draws charts that line up with an XYStatus data position shared with a K-line or intraday chart.
 * StatusDiagram holds that position. For diagrams aligned to K-lines, it uses a position covering
 * every current K-line until an outside position arrives. Its static helpers turn keyed records
 * into float arrays indexed like the K-lines or the intraday minutes. SeriesDiagram asks a
 * subclass for named series, writes their values at LabelIndex in a title row, then scales a frame
 * to the visible values and draws bars or lines. CategoryBarsDiagram instead draws one bar per
 * named value, and StatusChart forwards XYStatus to its diagram.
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
    /// 带数据位置（XYStatus）的样式图形：位置通常由K线图或分时图传来，使本图与之对齐。
    /// </summary>
    public abstract class StatusDiagram : JBoundsDiagram
    {
        /// <summary>
        /// Position set from outside. The setter replaces null with an empty XYStatus, so
        /// DrawStatus can read Count without a null check.
        /// </summary>
        private XYStatus xyStatus = new XYStatus();
        /// <summary>
        /// Reused fallback position that DrawStatus rewrites on each read while the outside
        /// position is still empty.
        /// </summary>
        private XYStatus kLineStatus = new XYStatus();

        /// <summary>
        /// 数据位置。
        /// </summary>
        public XYStatus XYStatus
        {
            get { return xyStatus; }
            set { xyStatus = value ?? new XYStatus(); }
        }

        /// <summary>
        /// 是否按交易日与K线对齐。
        /// </summary>
        protected virtual bool AlignedToKLine
        {
            get { return false; }
        }

        /// <summary>
        /// 绘制所用的数据位置：与K线对齐而还未收到K线图的位置时，为当前K线的全部（至少 20 根的宽度）。
        /// </summary>
        protected virtual XYStatus DrawStatus
        {
            get
            {
                // A non-empty outside position wins. Otherwise, for K-line-aligned diagrams, the
                // fallback spans all current K-lines: with 120 K-lines, Count and Amount become
                // 120 and End 119. Only these three fields are written.
                if (!AlignedToKLine || xyStatus.Count > 0)
                    return xyStatus;
                int count = Data.SED.CurrentKData.KLineData.Count;
                kLineStatus.Count = count;
                kLineStatus.Amount = count;
                kLineStatus.End = count - 1;
                return kLineStatus;
            }
        }

        /// <summary>
        /// 标题行里要标出数值的数据下标：显示游标时为游标处，否则为最后一个可见数据。
        /// </summary>
        protected virtual int LabelIndex
        {
            // Current is used only while Vernier is set. The result may lie outside a series, and
            // callers check the range.
            get { return DrawStatus.Vernier ? DrawStatus.Current : DrawStatus.End; }
        }

        /// <summary>
        /// 把成交额、成交量之类的大数写成带“万”“亿”的短文字。
        /// </summary>
        protected static string FormatAmount(float value)
        {
            return JStyleDraw.FormatAmount(value);
        }

        #region 对齐数据

        /// <summary>
        /// 按交易日对齐到当前K线：第 i 个值为与第 i 根K线同一交易日的数据，没有时为 missing。
        /// </summary>
        protected static float[] AlignByTradeDate<T>(IList<T> items, Func<T, int> tradeDate, Func<T, float> value, float missing)
        {
            // Items are first keyed by trade date, so when two items share a date the later one in
            // the list wins. A null list yields an array filled with missing. Example: K-lines on
            // dates A, B, C with items for A and C give [vA, missing, vC]. The result length
            // equals the current K-line count.
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            Dictionary<int, float> byDate = new Dictionary<int, float>();
            if (items != null)
            {
                foreach (T item in items)
                {
                    byDate[tradeDate(item)] = value(item);
                }
            }
            float[] values = new float[kLineData.Count];
            for (int i = 0; i < values.Length; i++)
            {
                float v;
                values[i] = byDate.TryGetValue(kLineData[i].TradeDate, out v) ? v : missing;
            }
            return values;
        }

        /// <summary>
        /// 按分钟对齐到分时图的数据位置（Const.RTMinTimes），没有数据的分钟为 missing。
        /// </summary>
        protected static float[] AlignByMinute<T>(IList<T> items, Func<T, int> timeStamp, Func<T, float> value, float missing)
        {
            // Every slot starts as missing, so minutes without data stay missing after the fill.
            float[] values = new float[MinuteCount];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = missing;
            }
            if (items != null)
            {
                foreach (T item in items)
                {
                    // Items whose time is not in Const.RTMinTimes get -1 and are skipped. A later
                    // item for the same minute overwrites an earlier one.
                    int index = GetMinuteIndex(timeStamp(item));
                    if (index >= 0 && index < values.Length)
                        values[index] = value(item);
                }
            }
            return values;
        }

        /// <summary>
        /// 分时图的数据位置数：9:15～9:24 集合竞价 10 个，9:30～11:30 与 13:01～15:00 共 241 分钟。
        /// </summary>
        public static readonly int MinuteCount = Const.RTMinTimes.Length;

        /// <summary>
        /// 时间（hhmm，可带秒 hhmmss）在分时中的位置（同分时图）；交易时间以外为 -1。
        /// </summary>
        public static int GetMinuteIndex(int time)
        {
            // Values above 9999 are taken as hhmmss and lose their seconds: 93512 becomes 935
            // before the lookup. Array.IndexOf gives -1 when no entry matches.
            return Array.IndexOf(Const.RTMinTimes, time > 9999 ? time / 100 : time);
        }

        /// <summary>
        /// 各值自前向后的累计，missing 处仍为 missing（不计入）。
        /// </summary>
        protected static float[] Accumulate(float[] values, float missing)
        {
            // Example with missing m: [1, m, 2] gives [1, m, 3]. A missing slot neither adds to
            // nor resets the running sum, and the test against missing is exact equality.
            float[] sums = new float[values.Length];
            float sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == missing)
                {
                    sums[i] = missing;
                    continue;
                }
                sum += values[i];
                sums[i] = sum;
            }
            return sums;
        }

        #endregion
    }

    /// <summary>
    /// 序列图：与数据位置对齐画一组或几组数值（柱或线）。顶行为标题和各组在标注位置的数值，
    /// 其下为坐标区；纵向范围为可见部分的最小值到最大值，画柱时含零线。
    /// </summary>
    public abstract class SeriesDiagram : StatusDiagram
    {
        /// <summary>
        /// 一组数值。
        /// </summary>
        protected class Series
        {
            public string Name;
            public Color Color;
            public float[] Values;
            /// <summary>
            /// 画成柱（正值用上涨色、负值用下跌色）还是线（用 Color）。
            /// </summary>
            public bool IsBar;
            /// <summary>
            /// 柱一律用 Color，不分正负。
            /// </summary>
            public bool SameColor;

            /// <summary>
            /// SameColor is not set here, so it starts false; callers assign the field after
            /// construction.
            /// </summary>
            public Series(string name, Color color, float[] values, bool isBar)
            {
                Name = name;
                Color = color;
                Values = values;
                IsBar = isBar;
            }
        }

        private JCoordinate coordinate = new CoordinateMVolumn();

        /// <summary>
        /// 标题。
        /// </summary>
        protected abstract string Title { get; }

        /// <summary>
        /// 要画的各组数值，下标与数据位置对齐。柱中没有数据处为 0，线中为 float.MinValue。
        /// </summary>
        protected abstract IList<Series> GetSeries();

        /// <summary>
        /// 标题行里数值的文字。
        /// </summary>
        protected virtual string FormatValue(float value)
        {
            return FormatAmount(value);
        }

        /// <summary>
        /// Works in three passes: the title row, a y-range scan over the visible data, then the
        /// frame and the series. GetSeries is called once, so all passes see the same arrays.
        /// </summary>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            XYStatus xyStatus = DrawStatus;
            IList<Series> seriesList = GetSeries();

            float x = bounds.X + Style.TextSpace;
            float titleY = bounds.Y + Style.RowHeight / 2f;
            DrawString(Title, x, titleY, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            // Each label is placed right after the previous one: x advances by the measured text
            // width plus TextSpace.
            x += g.MeasureString(Title, Style.DefaultFont).Width + Style.TextSpace;
            int index = LabelIndex;
            foreach (Series series in seriesList)
            {
                // A value shows as "-" when LabelIndex falls outside the series or the slot holds
                // the line sentinel float.MinValue.
                string text = series.Name + ": " + (index >= 0 && index < series.Values.Length && series.Values[index] != float.MinValue ? FormatValue(series.Values[index]) : "-");
                // Bar series are labelled in TagColor because their bars switch between up and
                // down colors; lines and SameColor bars use their own color.
                DrawString(text, x, titleY, StringAlignment.Near, series.IsBar && !series.SameColor ? Style.TagColor : series.Color, Style.DefaultFont, g);
                x += g.MeasureString(text, Style.DefaultFont).Width + Style.TextSpace;
            }

            // The frame starts one row below the top and is one pixel smaller each way, so the
            // right and bottom borders stay inside bounds. A frame with no area skips everything
            // below the title.
            RectangleF frameBounds = new RectangleF(bounds.X, bounds.Y + Style.RowHeight, bounds.Width - 1, bounds.Height - Style.RowHeight - 1);
            if (frameBounds.Width <= 0 || frameBounds.Height <= 0)
                return;

            float min = float.MaxValue, max = float.MinValue;
            bool hasBar = false;
            foreach (Series series in seriesList)
            {
                hasBar |= series.IsBar;
                // Only slots from Begin (clamped at 0) through End count, so the scale follows the
                // visible part. float.MinValue, NaN and infinity are left out.
                for (int i = Math.Max(0, xyStatus.Begin); i <= xyStatus.End && i < series.Values.Length; i++)
                {
                    float v = series.Values[i];
                    if (v == float.MinValue || float.IsNaN(v) || float.IsInfinity(v))
                        continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            // Bars grow from zero, so zero must be on the axis: visible bar values 10 to 30 widen
            // the range to 0 to 30. min <= max holds only if some value was found.
            if (hasBar && min <= max)
            {
                min = Math.Min(min, 0);
                max = Math.Max(max, 0);
            }

            using (XYFrame xyFrame = new XYFrame())
            {
                xyFrame.SetBounds(frameBounds);
                // The x axis spans Amount slots, starting at offset 0.
                xyFrame.X_Bounds = xyStatus.Amount;
                xyFrame.X_OffSet = 0;
                if (min < max)
                {
                    // Adds five percent padding on each side: min 0 and max 30 give a margin of
                    // 1.5, Y_Bounds 33 and Y_OffSet 1.5.
                    float margin = (max - min) * 0.05f;
                    xyFrame.Y_Bounds = max - min + margin * 2;
                    xyFrame.Y_OffSet = margin - min;
                }
                else
                {
                    // 没有数据或各值相同：以该值为中线
                    float middle = min <= max ? min : 0;
                    // A single value v is centred with span 2|v|: a value of 5 gives span 10 and
                    // offset 0. With no data, middle is 0, the span falls back to 1 and the offset
                    // to 0.5, so Y_Bounds is never zero.
                    xyFrame.Y_Bounds = Math.Max(Math.Abs(middle) * 2, 1);
                    xyFrame.Y_OffSet = xyFrame.Y_Bounds / 2 - middle;
                }
                // Axes are drawn before the series and DrawNonius after them, so the cursor
                // overlay sits on top of the data.
                coordinate.Draw(g, xyFrame, xyStatus);

                foreach (Series series in seriesList)
                {
                    if (series.IsBar)
                    {
                        // SameColor bars pass their own color as both the rising and falling
                        // colors. Otherwise positives and negatives take UpColor and DownColor,
                        // and values equal to the reference take EqualColor.
                        Drawer.DrawMultiDiagram<Bars, float>(g, series.Values, xyFrame, xyStatus,
                            series.SameColor ? series.Color : Style.UpColor, DrawMode.Fill, series.SameColor ? series.Color : Style.DownColor, DrawMode.Fill, Style.EqualColor, DrawMode.Fill, 0.6f);
                    }
                    else
                    {
                        Drawer.DrawIdenticalDiagram<FlexLine>(g, series.Values, xyFrame, xyStatus, series.Color, DrawMode.DrawBorder);
                    }
                }
                coordinate.DrawNonius(g, xyFrame, xyStatus);
            }
        }
    }

    /// <summary>
    /// 分类柱图：一组带名称的数值各画一根柱（正值向上用上涨色，负值向下用下跌色），柱下写名称、
    /// 柱旁写数值。
    /// </summary>
    public abstract class CategoryBarsDiagram : StatusDiagram
    {
        /// <summary>
        /// 标题。
        /// </summary>
        protected abstract string Title { get; }

        /// <summary>
        /// 各柱的名称与数值。
        /// </summary>
        protected abstract IList<KeyValuePair<string, float>> GetItems();

        /// <summary>
        /// 数值的文字。
        /// </summary>
        protected virtual string FormatValue(float value)
        {
            return FormatAmount(value);
        }

        /// <summary>
        /// The bar area gives up two rows at the top for the title and value labels and two at the
        /// bottom for names. This layout never reads DrawStatus, so the bars do not follow the x
        /// position.
        /// </summary>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            DrawString(Title, bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight / 2f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            IList<KeyValuePair<string, float>> items = GetItems();
            // 柱区：上留标题和数值各一行，下留名称一行
            RectangleF area = new RectangleF(bounds.X + Style.TextSpace, bounds.Y + Style.RowHeight * 2, bounds.Width - Style.TextSpace * 2, bounds.Height - Style.RowHeight * 4);
            if (items.Count == 0 || area.Width <= 0 || area.Height <= 0)
                return;

            // min and max start at 0, so the zero line always lies inside the area. Example:
            // values 30 and -10 give range 40 and zeroY at three quarters of the height. When all
            // values are non-negative, zero sits at the bottom.
            float max = 0, min = 0;
            foreach (KeyValuePair<string, float> item in items)
            {
                max = Math.Max(max, item.Value);
                min = Math.Min(min, item.Value);
            }
            float range = max - min;
            // When every value is 0 the range is 0, so the baseline goes to the bottom and each
            // bar gets height 0 instead of a division by zero.
            float zeroY = range == 0 ? area.Bottom : area.Y + area.Height * max / range;
            DrawHLine(zeroY, area.X, area.Right, 1, Style.ForeColor, DashStyle.Solid, g);

            // Each item gets an equal slot with a bar 60% as wide centred in it: 4 items over 200
            // pixels give slots of 50 and bars of 30.
            float slot = area.Width / items.Count;
            float barWidth = slot * 0.6f;
            for (int i = 0; i < items.Count; i++)
            {
                float value = items[i].Value;
                float height = range == 0 ? 0 : area.Height * Math.Abs(value) / range;
                float cx = area.X + slot * i + slot / 2;
                RectangleF bar = value >= 0
                    ? new RectangleF(cx - barWidth / 2, zeroY - height, barWidth, height)
                    : new RectangleF(cx - barWidth / 2, zeroY, barWidth, height);
                DrawRectangle(bar, value >= 0 ? Style.UpColor : Style.DownColor, DrawMode.Fill, g);
                // Value labels sit half a row beyond the bar's free end: above positive bars and
                // below negative ones.
                float labelY = value >= 0 ? bar.Y - Style.RowHeight / 2f : bar.Bottom + Style.RowHeight / 2f;
                DrawString(FormatValue(value), cx, labelY, StringAlignment.Center, value >= 0 ? Style.UpColor : Style.DownColor, Style.DefaultFont, g);
                DrawString(items[i].Key, cx, area.Bottom + Style.RowHeight * 1.5f, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
            }
        }
    }

    /// <summary>
    /// 带数据位置的图表：XYStatus 交给其图形。
    /// </summary>
    public class StatusChart<T> : JStyleChart<T> where T : StatusDiagram, new()
    {
        /// <summary>
        /// 数据位置（通常取自K线图或分时图）。
        /// </summary>
        public XYStatus XYStatus
        {
            // Reads and writes go straight to the diagram, where a null set becomes an empty
            // XYStatus.
            get { return Diagram.XYStatus; }
            set { Diagram.XYStatus = value; }
        }
    }
}
