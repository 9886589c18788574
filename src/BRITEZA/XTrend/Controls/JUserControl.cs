/*
 * Base for views that can be rendered to a bitmap and printed: OnPrinting renders through the
 * overridable OnDrawToBitmap, then scales the picture into the given print bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 视图基类：可画到位图上，也可按给定区域打印
    /// </summary>
    public class JUserControl : UserControl
    {
        /// <summary>
        /// 把控件当前的样子画到位图上（位图大小即画出的大小）
        /// </summary>
        protected virtual void OnDrawToBitmap(Bitmap bmp)
        {
            this.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
        }

        /// <summary>
        /// 打印：把控件画到位图上，再缩放到打印区域
        /// </summary>
        protected virtual void OnPrinting(RectangleF bounds, Graphics g)
        {
            // At least 1x1, since a Bitmap cannot be created with a zero size; a collapsed control
            // prints as one scaled pixel.
            using (Bitmap bmp = new Bitmap(Math.Max(this.Width, 1), Math.Max(this.Height, 1)))
            {
                OnDrawToBitmap(bmp);
                g.DrawImage(bmp, bounds);
            }
        }
    }
}
