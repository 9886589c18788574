/*
 * Carries one point to IdenticalDiagram subclasses: its index, screen X, value already mapped to
 * Y, the zero line Y0, and the shared path that the subclass adds its shape to.
 */
using System;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    public class DataElementEventArgs : EventArgs
    {
        int i;
        float x;
        float y;
        float y0;
        GraphicsPath path;
        public DataElementEventArgs(int i, float x, float y, float y0, GraphicsPath path)
        {
            this.i = i;
            this.x = x;
            this.y = y;
            this.y0 = y0;
            this.path = path;
        }
        public int Index { get { return i; } }
        public float X { get { return x; } }
        public float Y { get { return y; } }
        public float Y0 { get { return y0; } }
        public GraphicsPath GraphicsPath { get { return path; } }
    }
}
