/*
 * Draws chart axes for a frame: JCoordinate renders the border, dotted horizontal grid lines with
 * value labels, and the cursor crosshair with labelled x and y readouts, and asks virtual hooks
 * for scale positions, label text and vertical separators. The K-line family takes x labels from
 * the bars of the current K data and marks month boundaries, while the minute-chart family maps
 * indexes to trading minutes and marks fixed times. Price and volume variants change only the
 * scale positions and how y values are written. XYFrame maps values and data offsets to pixels;
 * XYStatus gives the visible range, cursor index and mouse height.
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
    /// 坐标：画出框架的边框、横向刻度线和刻度值，以及游标（准星）和游标处的横、纵坐标值。
    /// 横向取值由 XYStatus 决定，纵向取值由 XYFrame 的 Y_Bounds／Y_OffSet 决定。
    /// </summary>
    public class JCoordinate : JObject
    {
        /// <summary>
        /// 画边框和刻度。
        /// </summary>
        public virtual void Draw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            RectangleF bounds = xyFrame.Bounds;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            // One pixel is taken off width and height so the right and bottom edges of the border
            // fall inside the frame.
            JStyleDraw.DrawRectangle(new RectangleF(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1), Style.ForeColor, DrawMode.DrawBorder, g);

            foreach (float value in GetScales(xyFrame, xyStatus))
            {
                float y = xyFrame.GetY(value);
                // Scale lines on or beyond the top and bottom edges are skipped, so they neither
                // cover the border nor spill out of the frame.
                if (y <= bounds.Y || y >= bounds.Bottom)
                    continue;
                JStyleDraw.DrawLine(bounds.X, y, bounds.Right, y, 1, Style.ForeColor, DashStyle.Dot, g);
                DrawScale(value, y, xyFrame, g);
            }
            OnDrawXScales(g, xyFrame, xyStatus);
        }

        /// <summary>
        /// 画游标：游标所在数据的竖线和鼠标所在位置的横线。
        /// </summary>
        public void DrawNonius(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Nothing is drawn when the cursor is off or its data index lies outside the visible
            // range.
            if (!xyStatus.Vernier || !IsVisible(xyStatus.Current, xyStatus))
                return;
            RectangleF bounds = xyFrame.Bounds;
            // GetX takes the offset from the first visible index, not the data index itself; the
            // vertical line is dropped if that offset maps left of the frame.
            float x = xyFrame.GetX(xyStatus.Current - xyStatus.Begin);
            if (x >= bounds.X)
            {
                JStyleDraw.DrawLine(x, bounds.Y, x, bounds.Bottom, 1, Style.TagColor, DashStyle.Solid, g);
            }
            // The horizontal line follows the mouse height only while it is strictly inside the
            // frame.
            if (xyStatus.Y > bounds.Y && xyStatus.Y < bounds.Bottom)
            {
                JStyleDraw.DrawLine(bounds.X, xyStatus.Y, bounds.Right, xyStatus.Y, 1, Style.TagColor, DashStyle.Solid, g);
            }
        }

        /// <summary>
        /// 在框架底边的游标处标出游标所在数据的横坐标值。
        /// </summary>
        public void DrawXRuler(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            if (!xyStatus.Vernier || !IsVisible(xyStatus.Current, xyStatus))
                return;
            // Subclasses supply the text; the base returns empty, which draws no x label.
            string text = FormatX(xyStatus.Current);
            if (string.IsNullOrEmpty(text))
                return;
            RectangleF bounds = xyFrame.Bounds;
            float x = xyFrame.GetX(xyStatus.Current - xyStatus.Begin);
            if (x < bounds.X)
                return;
            SizeF size = g.MeasureString(text, Style.DefaultFont);
            // 标签不出框架左右边界
            float left = Math.Max(bounds.X, Math.Min(x - size.Width / 2, bounds.Right - size.Width));
            DrawLabel(text, new RectangleF(left, bounds.Bottom - size.Height, size.Width, size.Height), g);
        }

        /// <summary>
        /// 在框架左边的鼠标高度处标出该处的纵坐标值。
        /// </summary>
        public void DrawYRuler(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            RectangleF bounds = xyFrame.Bounds;
            if (!xyStatus.Vernier || xyStatus.Y <= bounds.Y || xyStatus.Y >= bounds.Bottom)
                return;
            // GetData turns the mouse height back into a value, which the subclass formatting
            // writes as text; the label is centred vertically on the mouse line.
            string text = FormatY(xyFrame.GetData(xyStatus.Y), xyFrame);
            SizeF size = g.MeasureString(text, Style.DefaultFont);
            DrawLabel(text, new RectangleF(bounds.X, xyStatus.Y - size.Height / 2, size.Width, size.Height), g);
        }

        /// <summary>
        /// 刻度值：默认把纵向范围四等分。
        /// </summary>
        protected virtual IList<float> GetScales(XYFrame xyFrame, XYStatus xyStatus)
        {
            // Only the three inner quarter lines are returned, e.g. Y_Min 10 and Y_Max 20 give
            // 12.5, 15 and 17.5; the two ends lie on the border.
            List<float> scales = new List<float>();
            for (int i = 1; i < 4; i++)
            {
                scales.Add(xyFrame.Y_Min + (xyFrame.Y_Max - xyFrame.Y_Min) * i / 4);
            }
            return scales;
        }

        /// <summary>
        /// 在刻度线上方的左端写出刻度值。
        /// </summary>
        protected virtual void DrawScale(float value, float y, XYFrame xyFrame, Graphics g)
        {
            // The text goes through FormatY, so subclasses change the label without overriding
            // this method.
            SizeF size = g.MeasureString(FormatY(value, xyFrame), Style.DefaultFont);
            JStyleDraw.DrawString(FormatY(value, xyFrame), xyFrame.Bounds.X + 2, y - size.Height / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
        }

        /// <summary>
        /// 画横向的分隔线（如日期、时间的分界）。
        /// </summary>
        protected virtual void OnDrawXScales(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
        }

        /// <summary>
        /// 纵坐标值的文字。
        /// </summary>
        protected virtual string FormatY(float value, XYFrame xyFrame)
        {
            // E.g. with Style.Decimals 2, the value 12.5 becomes "12.50".
            return value.ToString("F" + Style.Decimals);
        }

        /// <summary>
        /// 第 index 个数据的横坐标值的文字；没有时为空。
        /// </summary>
        protected virtual string FormatX(int index)
        {
            return string.Empty;
        }

        protected static bool IsVisible(int index, XYStatus xyStatus)
        {
            // True only for a non-negative index within Begin..End inclusive.
            return index >= xyStatus.Begin && index <= xyStatus.End && index >= 0;
        }

        private static void DrawLabel(string text, RectangleF rect, Graphics g)
        {
            // The background fill hides the grid and cursor lines behind the label before the
            // border and text are drawn.
            using (Brush brush = new SolidBrush(Style.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
            JStyleDraw.DrawRectangle(rect, Style.TagColor, DrawMode.DrawBorder, g);
            JStyleDraw.DrawString(text, rect.X, rect.Y + rect.Height / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
        }

        /// <summary>
        /// 把成交量之类的大数写成带“万”“亿”的短文字。
        /// </summary>
        protected static string FormatVolume(float value)
        {
            return JStyleDraw.FormatAmount(value);
        }
    }

    /// <summary>
    /// K线坐标：横坐标为当前K线的日期（分钟周期带时间），按月在框架中画出分界线。
    /// </summary>
    public class CoordinateK : JCoordinate
    {
        protected override string FormatX(int index)
        {
            // Indexes outside the current K data give an empty label, so no x ruler is drawn.
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            if (index < 0 || index >= kLineData.Count)
                return string.Empty;
            return FormatDate(kLineData[index]);
        }

        protected override void OnDrawXScales(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            // Starting at Begin + 1, and never below 1, lets each bar be compared with the one
            // before it. TradeDate is a yyyymmdd integer, and dividing by 100 keeps year and
            // month, so a line falls on the first bar of each new month.
            for (int i = Math.Max(xyStatus.Begin + 1, 1); i <= xyStatus.End && i < kLineData.Count; i++)
            {
                // 月份变化处画一条竖线
                if (kLineData[i].TradeDate / 100 != kLineData[i - 1].TradeDate / 100)
                {
                    // The x position is the bar's offset from Begin, as in the cursor drawing.
                    float x = xyFrame.GetRealXPos(i - xyStatus.Begin);
                    JStyleDraw.DrawLine(x, xyFrame.Bounds.Y, x, xyFrame.Bounds.Bottom, 1, Style.ForeColor, DashStyle.Dot, g);
                }
            }
        }

        /// <summary>
        /// K线的日期文字：yyyy-MM-dd，有交易时间时再加 HH:mm。
        /// </summary>
        public static string FormatDate(KLineDataItem item)
        {
            // TradeDate is read as a yyyymmdd integer and split by division and remainder.
            string date = string.Format("{0:0000}-{1:00}-{2:00}", item.TradeDate / 10000, item.TradeDate / 100 % 100, item.TradeDate % 100);
            if (item.TradeTime > 0)
            {
                // TradeTime may be hhmm or hhmmss: values of 10000 and above drop the seconds, so
                // 93000 and 930 both give "09:30".
                int hhmm = item.TradeTime >= 10000 ? item.TradeTime / 100 : item.TradeTime;
                date += string.Format(" {0:00}:{1:00}", hhmm / 100, hhmm % 100);
            }
            return date;
        }
    }

    /// <summary>
    /// K线价格区坐标：普通坐标四等分；黄金分割坐标画在 0.191、0.382、0.5、0.618、0.809 处；
    /// 百分比坐标四等分，刻度写成相对 BasePrice 的涨跌幅。
    /// </summary>
    public class CoordinateKK : CoordinateK
    {
        private CoordinateType coordinateType = CoordinateType.Common;
        /// <summary>
        /// Zero means no base, and Percent mode then falls back to plain prices.
        /// </summary>
        private float basePrice = 0;

        /// <summary>
        /// 坐标类型。
        /// </summary>
        public CoordinateType CoordinateType
        {
            get { return coordinateType; }
            set { coordinateType = value; }
        }

        /// <summary>
        /// 百分比坐标的基准价格（通常为第一根可见K线的收盘价）。
        /// </summary>
        public float BasePrice
        {
            get { return basePrice; }
            set { basePrice = value; }
        }

        protected override IList<float> GetScales(XYFrame xyFrame, XYStatus xyStatus)
        {
            // E.g. Y_Min 10 and Y_Max 20 give lines at 11.91, 13.82, 15, 16.18 and 18.09; every
            // other type uses the quarter lines.
            if (coordinateType == CoordinateType.GoldenSection)
            {
                List<float> scales = new List<float>();
                foreach (float rate in new float[] { 0.191f, 0.382f, 0.5f, 0.618f, 0.809f })
                {
                    scales.Add(xyFrame.Y_Min + (xyFrame.Y_Max - xyFrame.Y_Min) * rate);
                }
                return scales;
            }
            return base.GetScales(xyFrame, xyStatus);
        }

        protected override string FormatY(float value, XYFrame xyFrame)
        {
            // Example: BasePrice 10 and value 11 give "10.00%"; value 9.5 gives "-5.00%".
            if (coordinateType == CoordinateType.Percent && basePrice != 0)
            {
                return ((value - basePrice) / basePrice * 100).ToString("F2") + "%";
            }
            return base.FormatY(value, xyFrame);
        }
    }

    /// <summary>
    /// K线成交量区坐标：刻度为成交量，以万、亿为单位。
    /// </summary>
    public class CoordinateKVolumn : CoordinateK
    {
        protected override string FormatY(float value, XYFrame xyFrame)
        {
            // Volume scales use the short large-number form instead of fixed decimals.
            return FormatVolume(value);
        }
    }

    /// <summary>
    /// 分时坐标：横坐标为一个交易日的 241 分钟（9:30～11:30，13:01～15:00），
    /// 在 10:30、11:30、14:00 处画分界线。
    /// </summary>
    public class CoordinateM : JCoordinate
    {
        /// <summary>
        /// 第 index 分钟的时间（hhmm）。
        /// </summary>
        public static int GetTime(int index)
        {
            // Indexes 0 to 120 count from 9:30, so 120 is 11:30; from 121 they count from 13:01,
            // so 240 is 15:00. E.g. 60 gives 570 + 60 = 630 minutes, written as 1030.
            int minutes = index <= 120 ? 9 * 60 + 30 + index : 13 * 60 + 1 + (index - 121);
            return minutes / 60 * 100 + minutes % 60;
        }

        protected override string FormatX(int index)
        {
            int time = GetTime(index);
            // Splits hhmm, e.g. 1030 becomes "10:30".
            return string.Format("{0:00}:{1:00}", time / 100, time % 100);
        }

        protected override void OnDrawXScales(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Indexes 60, 120 and 180 are 10:30, 11:30 and 14:00; the midday break at 120 is solid
            // and the others dotted; marks outside the visible range or left of the frame are
            // skipped.
            foreach (int index in new int[] { 60, 120, 180 })
            {
                if (index < xyStatus.Begin || index > xyStatus.End)
                    continue;
                float x = xyFrame.GetX(index - xyStatus.Begin);
                if (x < xyFrame.Bounds.X)
                    continue;
                JStyleDraw.DrawLine(x, xyFrame.Bounds.Y, x, xyFrame.Bounds.Bottom, 1, Style.ForeColor, index == 120 ? DashStyle.Solid : DashStyle.Dot, g);
            }
        }
    }

    /// <summary>
    /// 分时价格区坐标：框架中线为基准价（昨收），上下各四格；刻度写价格和相对中线的涨跌幅，
    /// 高于中线用上涨色，低于用下跌色。
    /// </summary>
    public class CoordinateMM : CoordinateM
    {
        protected override IList<float> GetScales(XYFrame xyFrame, XYStatus xyStatus)
        {
            List<float> scales = new List<float>();
            // Eight parts give seven lines, the fourth lying on the middle price.
            for (int i = 1; i < 8; i++)
            {
                scales.Add(xyFrame.Y_Min + (xyFrame.Y_Max - xyFrame.Y_Min) * i / 8);
            }
            return scales;
        }

        protected override void DrawScale(float value, float y, XYFrame xyFrame, Graphics g)
        {
            float middle = (xyFrame.Y_Max + xyFrame.Y_Min) / 2;
            // Rounding to four decimals keeps float error alone from putting the middle line above
            // or below the middle.
            Color color = JStyleDraw.GetColor((float)Math.Round(value - middle, 4), 0);
            SizeF size = g.MeasureString(FormatY(value, xyFrame), Style.DefaultFont);
            JStyleDraw.DrawString(FormatY(value, xyFrame), xyFrame.Bounds.X + 2, y - size.Height / 2, StringAlignment.Near, color, Style.DefaultFont, g);
            // The right-hand percent is skipped when the middle is zero to avoid dividing by zero;
            // e.g. Y_Min 9 and Y_Max 11 give middle 10, and the line at 10.25 reads 2.50%.
            if (middle != 0)
            {
                string percent = ((value - middle) / middle * 100).ToString("F2") + "%";
                JStyleDraw.DrawString(percent, xyFrame.Bounds.Right - 2, y - size.Height / 2, StringAlignment.Far, color, Style.DefaultFont, g);
            }
        }
    }

    /// <summary>
    /// 分时成交量区坐标：刻度为成交量，以万、亿为单位。
    /// </summary>
    public class CoordinateMVolumn : CoordinateM
    {
        protected override string FormatY(float value, XYFrame xyFrame)
        {
            // Same short volume form as the K-line volume area.
            return FormatVolume(value);
        }
    }
}
