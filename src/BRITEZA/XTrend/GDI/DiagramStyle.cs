/*
 * Pairs a colour with a draw mode; the chart classes pass one of these per series to
 * XYDiagram.Draw.
 */
using System.Drawing;
namespace BRITEZA.XTrend.GDI
{
    public class DiagramStyle
    {
        Color color;
        DrawMode drawMode;
        public DiagramStyle(Color color, DrawMode drawMode)
        {
            this.color = color;
            this.drawMode = drawMode;
        }

        public Color Color { set { color = value; }get{return color;} }
        public DrawMode DrawMode { set { drawMode = value; }get{return drawMode;} }
    }
}
