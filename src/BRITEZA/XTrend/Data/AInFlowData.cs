/*
 * Holds daily rows of trade date, index value and net inflow in insertion order. Add appends, and
 * Items returns the same live list, so callers can also change or reorder entries through it.
 * Dates are not checked for order or duplicates.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// A股累计净流入：按日的指数与当日资金净流入（亿元），AGLJJLR 由后台的表（GetAccNetInA）逐日加入。
    /// </summary>
    public class AInFlowData
    {
        private List<AInFlowDataItem> items = new List<AInFlowDataItem>();

        public List<AInFlowDataItem> Items
        {
            get { return items; }
        }

        public void Add(AInFlowDataItem item)
        {
            items.Add(item);
        }
    }

    /// <summary>
    /// A股累计净流入的一日
    /// </summary>
    public struct AInFlowDataItem
    {
        public int TradeDate { get; set; }
        public float IndexValue { get; set; }
        public float DayInFlowValue { get; set; }
    }
}
