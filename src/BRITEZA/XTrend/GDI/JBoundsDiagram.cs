/*
 * Gives bounded diagrams a set of drawing helpers that follow the current style. JBoundsDiagram
 * records the drawing area through SetBounds and then passes it to the virtual OnDraw(Graphics,
 * RectangleF), so a later redraw without an area reuses the same bounds. Its protected helpers
 * only forward to the static JStyleDraw, which reads colors and fonts from Style on every call.
 * Text is placed by its measured size around a vertical midline. Colors come from comparing a
 * value with a reference. Rectangles are normalized before they are filled or outlined. Every
 * brush and pen is created for one call and disposed right after it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 带样式的规则图形：在给定区域内绘制，并提供按当前样式（Custom.Style）绘制文字、矩形、横线和数值的方法。
    /// </summary>
    public abstract class JBoundsDiagram : BoundsDiagram
    {
        /// <summary>
        /// 在给定区域内绘制。区域同时记为图形边界。
        /// </summary>
        public void Draw(Graphics g, RectangleF bounds)
        {
            // The bounds must be stored first, because OnDraw(Graphics) and any code that reads
            // Bounds while drawing expect this area.
            SetBounds(bounds);
            OnDraw(g, bounds);
        }

        /// <summary>
        /// 按上次设置的边界绘制。
        /// </summary>
        protected override void OnDraw(Graphics g)
        {
            OnDraw(g, Bounds);
        }

        /// <summary>
        /// 在区域内绘制图形内容。
        /// </summary>
        protected virtual void OnDraw(Graphics g, RectangleF bounds)
        {
        }

        /// <summary>
        /// 当前证券所在交易所的数据。
        /// </summary>
        protected static StockData SED
        {
            get { return Data.SED; }
        }

        /// <summary>
        /// 宽、高为负的区域换成同一块宽、高为正的区域。
        /// </summary>
        protected RectangleF GetRealBounds(RectangleF bounds)
        {
            return JStyleDraw.GetRealBounds(bounds);
        }

        /// <summary>
        /// 绘制文字。y 为文字的垂直中线，x 按 alignment 为左端、中点或右端。
        /// </summary>
        protected void DrawString(string s, float x, float y, StringAlignment alignment, Color color, Font font, Graphics g)
        {
            JStyleDraw.DrawString(s, x, y, alignment, color, font, g);
        }

        /// <summary>
        /// 绘制数值文字，右对齐于 x：value 高于 compare 用上涨色，低于用下跌色，相等用平盘色。
        /// </summary>
        protected void DrawString(string s, float x, float y, float value, float compare, Graphics g)
        {
            // Example: a value of 10.5 against a compare of 10 picks Style.UpColor, and Far
            // alignment makes the text end exactly at x.
            JStyleDraw.DrawString(s, x, y, StringAlignment.Far, JStyleDraw.GetColor(value, compare), Style.DefaultFont, g);
        }

        /// <summary>
        /// 绘制数值：按样式的小数位数格式化，后接 suffix，颜色由 value 与 compare 的比较决定。
        /// </summary>
        protected void DrawDecimal(float data, string suffix, float x, float y, float value, float compare, StringAlignment alignment, Graphics g)
        {
            // Example: with Style.Decimals set to 2, data 3.14159 and suffix "%" produce "3.14%".
            JStyleDraw.DrawString(data.ToString("F" + Style.Decimals) + suffix, x, y, alignment, JStyleDraw.GetColor(value, compare), Style.DefaultFont, g);
        }

        /// <summary>
        /// 绘制矩形。drawMode 决定描边、填充或半透明填充。
        /// </summary>
        protected void DrawRectangle(RectangleF rect, Color color, DrawMode drawMode, Graphics g)
        {
            JStyleDraw.DrawRectangle(rect, color, drawMode, g);
        }

        /// <summary>
        /// 从 x1 到 x2 画一条纵坐标为 y 的横线。
        /// </summary>
        protected void DrawHLine(float y, float x1, float x2, float width, Color color, DashStyle dashStyle, Graphics g)
        {
            JStyleDraw.DrawLine(x1, y, x2, y, width, color, dashStyle, g);
        }

        /// <summary>
        /// 按涨跌给区域铺一层淡色底：value 高于 compare 为上涨色，低于为下跌色，相等为平盘色。
        /// </summary>
        protected void DrawBackground(RectangleF rect, float value, float compare, Graphics g)
        {
            // Alpha 32 out of 255 keeps the tint faint; the area is normalized first, so reversed
            // corners still fill.
            using (Brush brush = new SolidBrush(Color.FromArgb(32, JStyleDraw.GetColor(value, compare))))
            {
                g.FillRectangle(brush, GetRealBounds(rect));
            }
        }
    }

    /// <summary>
    /// 样式图形共用的绘制方法。
    /// </summary>
    internal static class JStyleDraw
    {
        public static RectangleF GetRealBounds(RectangleF bounds)
        {
            // Example: X 10 with Width -4 has Left 10 and Right 6, which gives a rectangle from 6
            // to 10 with width 4. Positive sizes come back unchanged.
            return RectangleF.FromLTRB(Math.Min(bounds.Left, bounds.Right), Math.Min(bounds.Top, bounds.Bottom),
                Math.Max(bounds.Left, bounds.Right), Math.Max(bounds.Top, bounds.Bottom));
        }

        public static Color GetColor(float value, float compare)
        {
            // The tests are strict, so only exact equality gives EqualColor. A NaN on either side
            // fails both tests and also gives EqualColor.
            if (value > compare)
                return Style.UpColor;
            if (value < compare)
                return Style.DownColor;
            return Style.EqualColor;
        }

        public static void DrawString(string s, float x, float y, StringAlignment alignment, Color color, Font font, Graphics g)
        {
            // Null or empty text returns before measuring, so nothing is drawn.
            if (string.IsNullOrEmpty(s))
                return;
            // The measured size sets both the horizontal anchor and the vertical centering.
            // Example: width 40, height 12, x 100 and y 50 put the left edge at 80 for Center, 60
            // for Far and 100 for Near, with the top at 44.
            SizeF size = g.MeasureString(s, font);
            float left = x;
            switch (alignment)
            {
                case StringAlignment.Center:
                    left = x - size.Width / 2;
                    break;
                case StringAlignment.Far:
                    left = x - size.Width;
                    break;
            }
            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(s, font, brush, left, y - size.Height / 2);
            }
        }

        /// <summary>
        /// 把成交额、成交量之类的大数写成带“万”“亿”的短文字。
        /// </summary>
        public static string FormatAmount(float value)
        {
            // The thresholds are tested on the absolute value, so negative amounts shorten too.
            // Example: 123456789 becomes "1.23亿", 25000 becomes "2.50万" and 9999 stays "9999".
            if (Math.Abs(value) >= 100000000f)
                return (value / 100000000f).ToString("F2") + "亿";
            if (Math.Abs(value) >= 10000f)
                return (value / 10000f).ToString("F2") + "万";
            return value.ToString("F0");
        }

        public static void DrawLine(float x1, float y1, float x2, float y2, float width, Color color, DashStyle dashStyle, Graphics g)
        {
            using (Pen pen = new Pen(color, width))
            {
                // The dash style is set on this call's own pen; DashStyle.Solid draws a plain
                // line.
                pen.DashStyle = dashStyle;
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        public static void DrawRectangle(RectangleF rect, Color color, DrawMode drawMode, Graphics g)
        {
            // Normalizing first lets both the fill branches and the outline branch handle
            // rectangles given with reversed corners.
            rect = GetRealBounds(rect);
            switch (drawMode)
            {
                // All five opaque-fill modes share this branch. Any mode not listed here,
                // DrawBorder included, falls through to the outline branch.
                case DrawMode.Fill:
                case DrawMode.FillMode:
                case DrawMode.Bar:
                case DrawMode.WHITE:
                case DrawMode.XOR:
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    break;
                // 选中行等叠在文字上的色块：半透明，底下的文字仍看得见
                case DrawMode.XorPen:
                case DrawMode.SaveOneItem:
                case DrawMode.Transparent:
                case DrawMode.blend:
                    using (Brush brush = new SolidBrush(Color.FromArgb(96, color)))
                    {
                        g.FillRectangle(brush, rect);
                    }
                    break;
                default:
                    // The outline uses a pen one pixel wide.
                    using (Pen pen = new Pen(color))
                    {
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    break;
            }
        }
    }
}
