/*
 * Static helpers that create a fresh diagram of the requested type and draw the data once with the
 * given styles. Lines draws a vertical segment from each point down to the zero line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制器。
    /// </summary>
    public class Drawer
    {
        public static void DrawIdenticalDiagram<T>(Graphics g, IList<float> datas, XYFrame xyFrame, XYStatus xyStatus, Color color, DrawMode drawMode = DrawMode.DrawBorder) where T : IdenticalDiagram, new()
        {
            // A new instance is made for every call, so no state carries between calls.
            T drawing = new T();
            drawing.Draw(g, datas, xyFrame, xyStatus, color, drawMode);
        }

        /// <summary>
        /// The default unitScale of 0.6 makes each bar 60% of the x spacing.
        /// </summary>
        public static void DrawMultiDiagram<TDiagram, TData>(Graphics g, IList<TData> datas, XYFrame xyFrame, XYStatus xyStatus, Color colorA, DrawMode drawModeA, Color colorB, DrawMode drawModeB, Color colorC, DrawMode drawModeC, float unitScale = 0.6f) where TDiagram : MultiDiagram<TData>, new()
        {
            TDiagram drawing = new TDiagram();
            drawing.Draw(g, datas, xyFrame, xyStatus, colorA, drawModeA, colorB, drawModeB, colorC, drawModeC, unitScale);
        }
    }

    /// <summary>
    /// 线段图。根据数据绘制线段图。
    /// </summary>
    public class Lines : IdenticalDiagram 
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            e.GraphicsPath.AddLine(e.X, e.Y, e.X, e.Y0);
            // Closing each figure stops consecutive segments from being joined.
            e.GraphicsPath.CloseFigure();
        }
    }
}
