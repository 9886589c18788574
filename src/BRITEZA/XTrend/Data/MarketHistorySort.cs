/*
 * Plain holder for one page of historical market-movement records: exchange, day count, offset,
 * count and the MarketSortItem array it shares with MarketSort.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史大盘异动（50028）。
    /// </summary>
    public class MarketHistorySort
    {
        public byte SecurityExchange { get; set; }
        public byte DayCount { get; set; }
        public int Offset { get; set; }
        public int Count { get; set; }
        public MarketSortItem[] Items { get; set; }
    }
}
