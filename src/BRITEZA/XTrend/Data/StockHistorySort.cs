/*
 * Holds one reply of historical unusual-movement stocks: the request fields (exchange, market
 * type, day span, offset, count) and the returned rows as StockSortItem values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史异动个股（50026）。
    /// </summary>
    public class StockHistorySort
    {
        public byte SecurityExchange { get; set; }
        public string MarketTypeID { get; set; }
        public byte DayCount { get; set; }
        public int Offset { get; set; }
        public int Count { get; set; }
        public StockSortItem[] Items { get; set; }
    }
}
