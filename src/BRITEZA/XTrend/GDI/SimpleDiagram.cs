/*
 * Gives every subclass one fixed SecurityData object, whose exchange and ID callers set before
 * drawing.
 */
using System;

using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    public abstract class SimpleDiagram : JBoundsDiagram
    {
        private SecurityData sd = new SecurityData((byte)0, String.Empty);

        public SecurityData SecurityData
        {
            get { return sd; }
        }
    }
}
