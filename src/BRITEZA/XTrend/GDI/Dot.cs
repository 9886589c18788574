/*
 * Adds an ellipse inscribed in Bounds, so equal width and height give a circle.
 */
using System.Drawing.Drawing2D;
namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制一个小圆圈。图形绘制基于边界。
    /// </summary>
    public class Dot : BoundsDiagram
    {
        protected override void OnInitPath(GraphicsPath path)
        {
            path.AddEllipse(Bounds);
        }
    }
}
