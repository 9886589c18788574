/*
 * Draws a float as text in three pieces: the integer part in the normal font, the decimal digits
 * in an underlined copy of that font, and then the postfix. Each piece is measured so the whole
 * group can be aligned around X.
 */
using System;
using System.Drawing;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 保留小数位数的显示。
    /// </summary>
    public class DecimalDiagram : StringDiagramBase<float>
    {
        /// <summary>
        /// Precision for the F format; defaults to two digits.
        /// </summary>
        int decimals = 2;
        /// <summary>
        /// 小数位数。
        /// </summary>
        public int Decimals
        {
            set { decimals = value; }
            get { return decimals; }
        }

        /// <summary>
        /// 引发呈现字符时触发。
        /// </summary>
        protected override void OnDraw(Graphics g)
        {
            // NaN and infinite values draw nothing.
            if (float.IsNaN(this.Value) || float.IsInfinity(this.Value)) return;

            using (Font unerlineFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Underline))
            {
                // For example, 3.14159 with Decimals 2 gives "3.14", which splits into "3" and
                // "14". If there is no '.' in the text, fraction stays empty.
                string number = string.Format("{0:F" + Decimals + "}", this.Value);
                string[] st = number.Split('.');
                string fraction = st.Length > 1 ? st[1] : string.Empty;
                float pre = g.MeasureString(st[0], this.Font).Width;
                float next = g.MeasureString(fraction, unerlineFont).Width;
                float post = g.MeasureString(this.Postfix, this.Font).Width;

                float total = pre + next + post;
                float x = this.X;
                // Center starts half the total width left of X and Far starts the whole width
                // left; with total 60 and X 100, these give 70 and 40.
                switch (this.Alignment)
                {
                    case StringAlignment.Near:
                        x = this.X;
                        break;
                    case StringAlignment.Center:
                        x = this.X - total / 2.0f;
                        break;
                    case StringAlignment.Far:
                        x = this.X - total;
                        break;
                }

                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    // Each piece starts after the measured width of the previous ones and is
                    // centred vertically on Y.
                    g.DrawString(st[0], this.Font, Device.Pen.Brush, x, this.Y, format);
                    g.DrawString(fraction, unerlineFont, Device.Pen.Brush, x + pre, this.Y, format);
                    g.DrawString(this.Postfix, this.Font, Device.Pen.Brush, x + pre + next, this.Y, format);
                }
            }
        }
    }
}
