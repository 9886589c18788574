/*
 * Draws a pie chart with one reusable slice. Each part gets a share of 360 degrees proportional to
 * its Data over the total, and the slices are laid end to end from angle 0 using negative sweeps.
 * IndexOf repeats the same layout to find the part under a point. A zero total draws only the
 * outline ellipse.
 */
using System                        ;
using System.Drawing                ;
using System.Drawing.Drawing2D      ;
using System.Collections.Generic    ;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 饼图。
    /// </summary>
    public class Pies<TPie,TPartItem> : BoundsDiagram where TPie : Pie,new() where TPartItem : PartItem
    {
        /// <summary>
        /// One slice object is reconfigured and drawn for each part.
        /// </summary>
        TPie pie = new TPie();        
        List<TPartItem> parts = new List<TPartItem>();

        /// <summary>
        /// 人气切区。
        /// </summary>
        public TPartItem[] Parts { set {
            // The setter copies the array into the list, and the getter returns a new array, so
            // editing either array leaves parts unchanged.
            parts.Clear();
            parts.AddRange(value);
        } get { return parts.ToArray(); } }
        protected TPie Pie { get { return pie; } set { pie = value; }}

        public int IndexOf(int x, int y)
        {
            float angle = 0.0f;
            double count = 0.0f;
            foreach (PartItem part in parts)
                count += part.Data;

            pie.SetBounds(this.Bounds);
            int index = 0;
            foreach (PartItem part in parts)
            {
                // Data 1 and 3 give a total of 4 and arcs of 90 and 270; Math.Abs keeps each arc
                // positive.
                float arc = (float) Math.Abs(part.Data / count * 360);
                pie.StartAngle = angle;
                pie.SweepAngle = -arc;
                if (pie.Contains(x, y))
                    return index;
                // The next slice begins where this one ended.
                angle -= arc;
                index ++;
            }
            // -1 means the point lies in no slice.
            return -1;
        }
        protected override void OnDraw(Graphics g)
        {
            // Forced to Fill on every draw, so slices are always filled.
            this.DrawMode = GDI.DrawMode.Fill;
            float angle = 0.0f;
            double count = 0.0f;
            foreach (PartItem part in parts)
                count += part.Data;

            // A zero total would divide by zero in the arc formula, so only the outline is drawn.
            if (count == 0)
                g.DrawEllipse(Device.Pen, this.Bounds);
            else
                OnDrawPies(angle, count, g);
        }

        protected virtual void OnDrawPies(float angle,double count, Graphics g) {
            pie.SetBounds(this.Bounds);
            pie.DrawMode = this.DrawMode;
            foreach (PartItem part in parts)
            {
                float arc = (float) Math.Abs(part.Data / count * 360);
                pie.StartAngle = angle;
                pie.SweepAngle = -arc;
                // Each part sets the shared pen colour, which is left at the last part's colour
                // afterwards.
                Device.Pen.Color = part.Color;
                pie.Draw(g);
                angle -= arc;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                pie.Dispose();
        }

        protected override void OnInitPath(GraphicsPath path)
        {
            // For hit tests on the whole chart, the full ellipse is used.
            path.AddEllipse(this.Bounds);
        }
    }

    public class Pies : Pies<Pie, PartItem>
    {
    }

    /// <summary>
    /// 主力部分子项。
    /// </summary>
    public class PartItem
    {
        Color color = Color.Empty;
        /// <summary>
        /// 绘制颜色。
        /// </summary>
        public Color Color { set { color = value; } get { return color; } }

        float data = 0;
        /// <summary>
        /// 数据。
        /// </summary>
        public float Data { set { data = value; } get { return data; } }
    }
}
