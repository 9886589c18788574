/*
 * Adapts XYDiagram to a single float series. Draw records the x spacing as UnitWidth before
 * drawing starts, so the callbacks can read it. For each raised element, InitXYElement builds a
 * DataElementEventArgs with the value mapped to Y and the path for style 0, then hands it to
 * OnInitDataElement. Contains asks XYDiagram for hit testing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制相同图形两次，可做阴影或颜色特别处理。
    /// </summary>
    public abstract class IdenticalDiagram : JObject 
    {
        XYDiagram<float> xyDiagram = new XYDiagram<float>();
        float w = 0;
        public IdenticalDiagram()
        { 
            xyDiagram.InitXYElement += this.InitXYElement;
        }

        protected float UnitWidth { get { return w; } }


        public void Draw(Graphics g, IList<float> datas, XYFrame xyFrame, XYStatus xyStatus, Color color, DrawMode drawMode)
        {
            w = xyFrame.GetSpaceX();
            xyDiagram.Draw(g, datas, xyFrame, xyStatus, new DiagramStyle(color, drawMode));
        }

        void InitXYElement(object sender, XYElementEventArgs<float> e)
        {
            // float.MinValue marks a missing value, which adds nothing.
            if (e.Datas[e.Index] == float.MinValue)
                return;
            GraphicsPath path = e.ChoosedGraphicsPath(0);
            DataElementEventArgs args = new DataElementEventArgs(e.Index, e.X, e.GetY(e.Datas[e.Index]), e.Y0, path);
            // Points whose mapped Y lies outside the plot's vertical bounds are skipped, so line
            // series also skip joining them.
            if (args.Y >= e.Bounds.Y && args.Y <= e.Bounds.Bottom)
                OnInitDataElement(args);
        }

        protected virtual void OnInitDataElement(DataElementEventArgs e)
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

    /// <summary>
    /// 区域图。根据数据绘制区域图。
    /// </summary>
    public class Area : IdenticalDiagram 
    {
        protected override void OnInitDataElement(DataElementEventArgs e)
        {
            e.GraphicsPath.AddLine(e.X, e.Y, e.X, e.Y);
        }
    }
}
