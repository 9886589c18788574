/*
 * Hosts one diagram of type T, which is created with the chart and owned by it. Each draw passes
 * the whole control area to that diagram, and disposing the chart also disposes it.
 */
using System.Drawing;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 承载一个样式图形的图表控件：控件的绘制交给该图形，在整个控件区域内画出。
    /// </summary>
    public class JStyleChart<T> : JStyleChart where T : JBoundsDiagram, new()
    {
        private T diagram = new T();

        /// <summary>
        /// 图形。
        /// </summary>
        public T Diagram
        {
            get { return diagram; }
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            diagram.Draw(g, bounds);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                diagram.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
