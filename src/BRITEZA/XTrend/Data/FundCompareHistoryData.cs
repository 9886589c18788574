/*
 * Holds daily main-fund net inflow for a stock and for its industry. The comparison indicator
 * reads this data and matches it to the K-lines by trade date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 个股与行业主力资金对比历史（50022）。
    /// </summary>
    public class FundCompareHistoryData : SecurityItemList<FundCompareHistoryDataItem>
    {
        /// <summary>
        /// Marker carried with the data; the shown code does not read it.
        /// </summary>
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 资金对比的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FundCompareHistoryDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>个股主力净流入（元）</summary>
        public float StockNet { get; set; }
        /// <summary>行业主力净流入（元）</summary>
        public float IndustryNet { get; set; }
    }
}
