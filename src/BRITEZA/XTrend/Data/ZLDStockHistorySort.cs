/*
 * Holds a historical page of main-force stocks for one market type over DayCount days, using the
 * same ZLDStockSortItem rows as the sorted current list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史主力动向个股（50030）。
    /// </summary>
    public class ZLDStockHistorySort
    {
        public byte SecurityExchange { get; set; }
        public string MarketTypeID { get; set; }
        public byte DayCount { get; set; }
        public int Offset { get; set; }
        public int Count { get; set; }
        public ZLDStockSortItem[] Items { get; set; }
    }
}
