/*
 * Event data carrying a set of securities. IDs is never null.
 */
using System;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 选出的一组证券
    /// </summary>
    public class IDsEventArgs : EventArgs
    {
        private SecurityData[] ids;

        public IDsEventArgs(SecurityData[] ids)
        {
            // Null becomes an empty array, so handlers can loop without a null check.
            this.ids = ids ?? new SecurityData[0];
        }

        public SecurityData[] IDs
        {
            get { return ids; }
        }
    }
}
