/*
 * Holds a security's daily main-force net inflow and its share of turnover as a SecurityItemList.
 * One-byte packing of MainFundHistoryDataItem makes each day 12 bytes: the int trade date, then
 * NetAmount and Ratio as floats.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力流入单一指标历史（50015）：每日主力净流入占成交额的比例。
    /// </summary>
    public class MainFundHistoryData : SecurityItemList<MainFundHistoryDataItem>
    {
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 主力流入单一指标的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MainFundHistoryDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>主力净流入金额（元）</summary>
        public float NetAmount { get; set; }
        /// <summary>主力净流入占成交额的比例</summary>
        public float Ratio { get; set; }
    }
}
