/*
 * Draws a titled chart of named parts. The title is centred on the first row. Below it, a pie of
 * the parts' shares sits on the left, and each part gets a text row on the right with a colour
 * swatch, its name, its formatted amount and its percentage. Negative values count as zero in the
 * total, the pie and the percentages, but they still get a row showing their raw amount. When the
 * positive values sum to zero or less, only the title is drawn. TagPartItem only holds a name, a
 * value and a colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 统计图的一部分：名称、数值和颜色
    /// </summary>
    public class TagPartItem
    {
        private string tag = string.Empty;
        private float data = 0;
        private Color color = Color.Empty;

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public float Data
        {
            get { return data; }
            set { data = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
    }

    /// <summary>
    /// 成交统计图：标题下左边是各部分所占比例的饼图，右边逐行列出各部分的名称、数值和百分比。
    /// 没有数据（或合计为 0）时只画标题。
    /// </summary>
    public class TradeTotalChart : JStyleChart
    {
        private string title = string.Empty;
        private TagPartItem[] parts = new TagPartItem[0];

        public string Title
        {
            get { return title; }
            set { title = value ?? string.Empty; }
        }

        /// <summary>
        /// 换上要画的各部分（null 即为没有）
        /// </summary>
        public void SetParts(TagPartItem[] parts)
        {
            this.parts = parts ?? new TagPartItem[0];
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            float rowHeight = Style.RowHeight;
            // y tracks the middle of the current row and moves down one RowHeight per row drawn.
            float y = bounds.Y + rowHeight / 2;
            JStyleDraw.DrawString(title, bounds.X + bounds.Width / 2, y, StringAlignment.Center, Style.TitleColor, Style.TitleFont, g);
            y += rowHeight;

            float total = 0;
            foreach (TagPartItem part in parts)
            {
                // Negative values are clamped to 0, so they cannot shrink the total or produce
                // negative sweeps.
                total += Math.Max(part.Data, 0);
            }
            if (total <= 0)
            {
                return;
            }

            // 饼图占左边的正方形，文字在右边
            float size = Math.Min(bounds.Width / 2, bounds.Bottom - y) - 2 * Style.Space;
            if (size > 0)
            {
                RectangleF pie = new RectangleF(bounds.X + Style.Space, y, size, size);
                // An angle of -90 starts at the top of the circle, and GDI+ sweeps clockwise. For
                // example, parts 30 and 10 give a total of 40 and sweeps of 270 and 90 degrees.
                float start = -90;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (TagPartItem part in parts)
                {
                    float sweep = Math.Max(part.Data, 0) / total * 360;
                    // Parts with zero or negative value get no slice.
                    if (sweep <= 0) continue;
                    using (Brush brush = new SolidBrush(part.Color))
                    {
                        g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    }
                    start += sweep;
                }
                // Restores the default smoothing so that later drawing on the same Graphics is not
                // anti-aliased.
                g.SmoothingMode = SmoothingMode.Default;
            }

            float left = bounds.X + bounds.Width / 2 + Style.TextSpace;
            float right = bounds.Right - Style.TextSpace;
            foreach (TagPartItem part in parts)
            {
                using (Brush brush = new SolidBrush(part.Color))
                {
                    // The swatch is a square half a row high, centred vertically on y.
                    g.FillRectangle(brush, left, y - rowHeight / 4, rowHeight / 2, rowHeight / 2);
                }
                JStyleDraw.DrawString(part.Tag, left + rowHeight, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // The percentage uses the clamped value over the total. With parts 30 and 10, the
                // second row shows 25.00%. A negative part shows its raw amount next to 0.00%.
                JStyleDraw.DrawString(JStyleDraw.FormatAmount(part.Data) + "  " + (Math.Max(part.Data, 0) / total * 100).ToString("F2") + "%", right, y, StringAlignment.Far, part.Color, Style.DefaultFont, g);
                y += rowHeight;
            }
        }
    }
}
