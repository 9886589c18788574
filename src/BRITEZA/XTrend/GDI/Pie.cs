/*
 * A pie slice in Bounds, using GDI+ AddPie angles in degrees. These run clockwise from the x-axis
 * on screen, so a negative sweep turns counter-clockwise.
 */
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 所属边界的扇形。
    /// </summary>
    public class Pie : BoundsDiagram
    {
        float startAngle = 0.0f;
        float sweepAngle;
        /// <summary>
        /// 起始角度。就是扇形左边边界与X轴的夹角，为正值，逆时针方向。
        /// </summary>
        public float StartAngle { set { startAngle = value; } get { return startAngle; } }

        /// <summary>
        /// 扇形张角。始终为正值，逆时针方向。
        /// </summary>
        public float SweepAngle { set { sweepAngle = value; } get { return sweepAngle; } }

        protected override void OnInitPath(GraphicsPath path) {
            path.AddPie(Bounds.X,Bounds.Y,Bounds.Width,Bounds.Height,startAngle,sweepAngle);
        }
    }
}
