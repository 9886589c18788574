/*
 * Draws a fixed sample chart using the colours and fonts of a JStyle passed in through InitStyle,
 * instead of the active scheme, so a scheme can be previewed. Until InitStyle supplies a non-null
 * style, the background is left to the base class and OnDraw paints nothing. OnDraw lays the
 * picture out from top to bottom. It draws a centred title row and three label/price rows in the
 * up, equal and down colours. Below a separator line come six hard-coded candles filling 70% of
 * the remaining height, with volume bars under them.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 配色方案预览：用给定的方案（InitStyle）而不是当前方案画一张样图——标题、涨平跌三行报价、
    /// 几根K线和成交量，方案中的背景、前景、标签、涨跌色和字体都用上。
    /// </summary>
    public class SchemeViewChart : JStyleChart
    {
        /// <summary>
        /// Null until InitStyle is called; both drawing overrides check it before using any colour
        /// or font.
        /// </summary>
        private JStyle style = null;

        /// <summary>
        /// 要预览的方案（下次 Draw 时生效）
        /// </summary>
        public void InitStyle(JStyle style)
        {
            this.style = style;
        }

        protected override void OnDrawBackground(Graphics g)
        {
            if (style == null)
            {
                base.OnDrawBackground(g);
                return;
            }
            g.Clear(style.BackColor);
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            if (style == null)
            {
                return;
            }
            float rowHeight = style.RowHeight;
            float left = bounds.X + style.TextSpace;
            float right = bounds.Right - style.TextSpace;
            // y tracks the middle of the current row, starting half a row down. With RowHeight 20,
            // the title sits at 10 and the three price rows at 30, 50 and 70, and y ends at 90.
            float y = bounds.Y + rowHeight / 2;
            Text(g, "配色方案预览", bounds.X + bounds.Width / 2, y, StringAlignment.Center, style.TitleColor, style.TitleFont);
            y += rowHeight;

            string[] names = { "上涨", "平盘", "下跌" };
            string[] values = { "10.50", "10.00", "9.50" };
            Color[] colors = { style.UpColor, style.EqualColor, style.DownColor };
            for (int i = 0; i < names.Length; i++)
            {
                Text(g, names[i], left, y, StringAlignment.Near, style.TagColor, style.DefaultFont);
                Text(g, values[i], right, y, StringAlignment.Far, colors[i], style.ReportFont);
                y += rowHeight;
            }
            using (Pen pen = new Pen(style.ForeColor))
            {
                // y minus half a row is the bottom edge of the last price row, so with RowHeight
                // 20 the separator falls at 80.
                g.DrawLine(pen, bounds.X, y - rowHeight / 2, bounds.Right, y - rowHeight / 2);
            }

            // 样图K线：交替涨跌，下方为成交量
            float[,] bars = { { 10, 11, 9.5f, 10.6f }, { 10.6f, 10.8f, 9.8f, 10 }, { 10, 10.9f, 9.9f, 10.7f }, { 10.7f, 11.2f, 10.4f, 11 }, { 11, 11.1f, 10.2f, 10.3f }, { 10.3f, 10.9f, 10.1f, 10.8f } };
            float chartTop = y;
            // For example, a 300-high area with chartTop at 90 leaves 210: 147 go to candles, and
            // the other 63, less Space, go to volume.
            float chartHeight = (bounds.Bottom - chartTop) * 0.7f;
            float volumeTop = chartTop + chartHeight;
            float volumeHeight = bounds.Bottom - volumeTop - style.Space;
            // If the area is too short, drawing stops here rather than building rectangles with
            // negative heights.
            if (chartHeight <= 0 || volumeHeight <= 0)
            {
                return;
            }
            // Each of the six candles gets an equal slot across the width inside the Space
            // margins; x below is the slot's centre.
            float slot = (bounds.Width - 2 * style.Space) / bars.GetLength(0);
            // Maps 11.5 to chartTop and 9.0 to the bottom of the candle area, which covers every
            // price in bars (9.5 to 11.2); for example, 10.25 lands exactly halfway down.
            Func<float, float> priceY = p => chartTop + (11.5f - p) / 2.5f * chartHeight;
            for (int i = 0; i < bars.GetLength(0); i++)
            {
                float open = bars[i, 0], high = bars[i, 1], low = bars[i, 2], close = bars[i, 3];
                // A candle that closes where it opened counts as up. Up candles use UpColor; down
                // candles use KDownColor, not the DownColor of the price rows.
                bool up = close >= open;
                Color color = up ? style.UpColor : style.KDownColor;
                float x = bounds.X + style.Space + slot * i + slot / 2;
                float body = slot * 0.6f;
                using (Pen pen = new Pen(color))
                using (Brush brush = new SolidBrush(color))
                {
                    g.DrawLine(pen, x, priceY(high), x, priceY(low));
                    RectangleF rect = RectangleF.FromLTRB(x - body / 2, priceY(Math.Max(open, close)), x + body / 2, priceY(Math.Min(open, close)));
                    // Up candles are hollow: the body is painted with BackColor to cover the wick
                    // drawn behind it, then outlined. Down candles are filled solid.
                    if (up)
                    {
                        using (Brush back = new SolidBrush(style.BackColor))
                        {
                            g.FillRectangle(back, rect);
                        }
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    else
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                using (Brush volume = new SolidBrush(style.VolumnColor))
                {
                    // Heights cycle through 40%, 50%, 60%, 70% and 80% of volumeHeight, so the
                    // sixth bar (i = 5) is back at 40%. Each bar grows upward from the bottom of
                    // the volume area.
                    float h = volumeHeight * (0.4f + 0.1f * (i % 5));
                    g.FillRectangle(volume, x - body / 2, volumeTop + volumeHeight - h, body, h);
                }
            }
        }

        private static void Text(Graphics g, string s, float x, float y, StringAlignment alignment, Color color, Font font)
        {
            JStyleDraw.DrawString(s, x, y, alignment, color, font, g);
        }
    }
}
