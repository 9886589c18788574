/*
 * Lets a subclass place each element into one of up to three styled paths. Draw sets UnitWidth and
 * passes three DiagramStyles to XYDiagram, whose per-element event reaches OnInitXYElement. Hit
 * tests are delegated the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 最多可绘制三个独立的不同的图形。
    /// </summary>
    public abstract class MultiDiagram<T> : JObject 
    {
        XYDiagram<T> xyDiagram = new XYDiagram<T>();
        public MultiDiagram()
        {
            xyDiagram.InitXYElement += this.InitXYElement;
        }

        float w = 0;
        protected float UnitWidth { get { return w; } }

        public void Draw(Graphics g, IList<T> datas, XYFrame xyFrame, XYStatus xyStatus, Color colorA, DrawMode drawModeA, Color colorB, DrawMode drawModeB, Color colorC, DrawMode drawModeC, float unitScale)
        {
            // With a spacing of 10 and a scale of 0.6, elements are 6 wide.
            w = xyFrame.GetSpaceX() * unitScale;
            xyDiagram.Draw(g, datas, xyFrame, xyStatus, new DiagramStyle(colorA, drawModeA), new DiagramStyle(colorB, drawModeB), new DiagramStyle(colorC, drawModeC));
        }

        void InitXYElement(object sender, XYElementEventArgs<T> e)
        {
            // Unlike IdenticalDiagram, nothing is filtered here, so subclasses handle missing or
            // out-of-range values themselves.
            OnInitXYElement(e);
        }

        protected virtual void OnInitXYElement(XYElementEventArgs<T> e)
        {
        }

        public bool Contains(float x, float y)
        {
            return xyDiagram.Contains(x, y);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                xyDiagram.Dispose();
        }
    }
}
