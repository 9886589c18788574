/*
 * Holds a historical page of market main-force rows over DayCount days. It reuses the
 * ZLDMarketSortItem rows of the sorted variant and has no sort-column fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史大盘主力动向（50032）。
    /// </summary>
    public class ZLDMarketHistorySort
    {
        public byte SecurityExchange { get; set; }
        public byte DayCount { get; set; }
        public int Offset { get; set; }
        public int Count { get; set; }
        public ZLDMarketSortItem[] Items { get; set; }
    }
}
