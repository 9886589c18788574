/*
 * Holds one security's daily fund history by order size, reusing the base class's binary loading
 * for records of trade date, buy, sell and net amounts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 个股资金历史（50021）：按单的大小分类的每日净流入。
    /// </summary>
    public class StockFundHistoryData : SecurityItemList<StockFundHistoryDataItem>
    {
        /// <summary>
        /// IsGuid and FundType are not read from the body by Load; callers set them.
        /// </summary>
        public bool IsGuid { get; set; }
        public StockFundType FundType { get; set; }
    }

    /// <summary>
    /// 个股资金的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct StockFundHistoryDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>买入金额（元）</summary>
        public float BuyAmount { get; set; }
        /// <summary>卖出金额（元）</summary>
        public float SellAmount { get; set; }
        /// <summary>净流入金额（元）</summary>
        public float NetAmount { get; set; }
    }
}
