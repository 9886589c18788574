/*
 * Describes one element handed to the diagram callbacks. It carries the whole data list with the
 * current index, the screen X of this and the previous element, and a delegate that maps a value
 * to Y. It also carries the zero line Y0, the plot bounds, and a delegate that returns the path
 * for a given style index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BRITEZA.XTrend.GDI
{
    public class XYElementEventArgs<T> : EventArgs
    {
        IList<T> datas;
        int i;
        float x;
        float prex;
        /// <summary>
        /// Callbacks map any value through this, not only the current one; PSODots, for instance,
        /// maps a fixed 1.5.
        /// </summary>
        GetY getY;
        float y0;
        RectangleF bounds;
        /// <summary>
        /// The callbacks shown request path 0 or 1, or, in PSODots, 2.
        /// </summary>
        ChoosedGraphicsPath choosedGraphicsPath;
        public XYElementEventArgs(IList<T> datas, int i, float x, float prex, GetY getY, float y0, RectangleF bounds, ChoosedGraphicsPath choosedGraphicsPath)
        {
            this.datas = datas;
            this.i = i;
            this.x = x;
            this.prex = prex;
            this.getY = getY;
            this.y0 = y0;
            this.bounds = bounds;
            this.choosedGraphicsPath = choosedGraphicsPath;
        }

        public IList<T> Datas { get { return datas; } }
        public int Index { get { return i; } }
        public float X { get { return x; } }
        public float PreX { get { return prex; } }
        public GetY GetY { get { return getY; } }
        public float Y0 { get { return y0; } }
        public RectangleF Bounds { get { return bounds; } }
        public ChoosedGraphicsPath ChoosedGraphicsPath { get { return choosedGraphicsPath; } }
    }
}
