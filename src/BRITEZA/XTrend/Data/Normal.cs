/*
 * Process-wide static list of multi-colour line items, shared by every caller that reads or
 * replaces MutiColor.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    public static class Normal
    {
        public static List<DDZMutiColorLineDataItem> MutiColor
        {
            get { return mutiColor; }
            set { mutiColor = value; }
        }

        private static List<DDZMutiColorLineDataItem> mutiColor = new List<DDZMutiColorLineDataItem>();
    }
}
