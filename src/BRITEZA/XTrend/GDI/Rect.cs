/*
 * Adds Bounds as a rectangle, the same shape BoundsDiagram adds by default.
 */
using System.Drawing.Drawing2D;
namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 矩形。该图形绘制基于边界。
    /// </summary>
    public class Rect : BoundsDiagram
    {
        protected override void OnInitPath(GraphicsPath path)
        {
            path.AddRectangle(Bounds);
        }
    }
}
