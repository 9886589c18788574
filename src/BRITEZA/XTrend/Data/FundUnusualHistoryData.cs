/*
 * Holds the daily main-fund net inflow, together with its ratio to the average of the five days
 * before.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 资金异动历史（50024）：每日主力净流入与前五日平均的比值。
    /// </summary>
    public class FundUnusualHistoryData : SecurityItemList<FundUnusualHistoryDataItem>
    {
        /// <summary>
        /// Marker carried with the data; the shown code does not read it.
        /// </summary>
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 资金异动的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FundUnusualHistoryDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>主力净流入（元）</summary>
        public float NetAmount { get; set; }
        /// <summary>主力净流入 / 前五日主力成交额均值</summary>
        public float Unusual { get; set; }
    }
}
