/*
 * A pie slice that also labels itself with its share of the full circle. The label is placed on
 * the ellipse edge at the slice's mid-angle and aligned away from the centre.
 */
using System                     ;
using System.Drawing             ;


namespace BRITEZA.XTrend.GDI
{
    public class TagPie : Pie
    {
        StringDiagram strDraw = new StringDiagram();
        public Font Font
        {
            set { strDraw.Font = value; }
            get { return strDraw.Font; }
        }

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        /// <param name="disposing">如果为True标示释放全部资源包括托管资源和非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                strDraw.Dispose();
        }
        protected override void OnDraw(Graphics g)
        {
            base.OnDraw(g);
            // Pies passes negative sweeps, so Math.Abs gives the arc; -90 produces "25.00%".
            float angle = Math.Abs(SweepAngle);
            if (angle > 0.0f)
            {
                string per = string.Format("{0:F2}%", angle / 360 * 100);
                // Start -90 with sweep -90 gives |-45 - 90| = 135 as the label angle.
                float tagAngle = Math.Abs(SweepAngle / 2 + StartAngle);
                double dAngle = tagAngle * Math.PI / 180;
                float x = Bounds.X + Bounds.Width / 2 + (float) Math.Cos(dAngle) * Bounds.Width / 2;
                // Sine is subtracted because screen Y grows downward, so 135 lands at the upper
                // left.
                float y = Bounds.Y + Bounds.Height / 2 - (float) Math.Sin(dAngle) * Bounds.Height / 2;
                strDraw.Value = per;

                // Labels on the right side start at the point and those on the left end at it;
                // labels in the upper half are raised half a font height and those in the lower
                // half are lowered.
                if (tagAngle >= 0 && tagAngle <= 90)
                {
                    strDraw.Alignment = StringAlignment.Near;
                    y -= Font.Height / 2;
                }
                else if (tagAngle > 90 && tagAngle <= 180)
                {
                    strDraw.Alignment = StringAlignment.Far;
                    y -= Font.Height / 2;
                }
                else if (tagAngle > 180 && tagAngle < 270)
                {
                    strDraw.Alignment = StringAlignment.Far;
                    y += Font.Height / 2;
                }
                else
                {
                    // Angles of 270 and above land on the lower right.
                    strDraw.Alignment = StringAlignment.Near;
                    y += Font.Height / 2;
                }

                strDraw.X = x;
                strDraw.Y = y;
                strDraw.Draw(g);
            }
        }
    }
}
