/*
 * Shares a single pen, initially transparent, whose colour diagrams set before drawing.
 */
using System.Drawing;

namespace BRITEZA.XTrend.GDI
{
    public static class Device
    {
        static Pen pen = new Pen(Color.Transparent);
        public static Pen Pen { get { return pen; } }
    }
}
