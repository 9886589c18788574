/*
 * A panel that paints its own border in a chosen color and width, and can switch its background
 * between fully transparent and fully opaque.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.Modules
{
    public class JBorderPanel : Panel
    {
        private int bordersize = 0;
        private Color bordercolor =  Color.FromArgb(172, 175, 183);

        public JBorderPanel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            // Without this style, setting a BackColor whose alpha is below 255, as Opacity does,
            // is rejected.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// True when the background alpha is 0; setting it keeps the RGB and switches alpha between
        /// 0 and 255.
        /// </summary>
        public bool Opacity
        {
            get
            {
                return this.BackColor.A == 0;
            }
            set
            {
                this.BackColor = Color.FromArgb(value ? 0 : 255, this.BackColor);
            }
        }

        public int BorderSize
        {
            get
            {
                return bordersize;
            }
            set
            {
                bordersize = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return bordercolor;
            }
            set
            {
                bordercolor = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen = new Pen(this.BorderColor, this.BorderSize);
            // Width-1 and Height-1 keep the right and bottom edges of the rectangle inside the
            // client area.
            e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1) ;
        }
    }
}
