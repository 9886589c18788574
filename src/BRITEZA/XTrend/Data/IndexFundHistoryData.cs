/*
 * Holds the daily index-fund records in a SecurityItemList, together with a flag and the fund
 * category. Each item is a packed 16-byte record: an int trade date, then three floats. It has the
 * same layout as IndustryFundHistoryDataItem.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 大盘资金历史（50019）：指数成分股按资金类别的每日合计。
    /// </summary>
    public class IndexFundHistoryData : SecurityItemList<IndexFundHistoryDataItem>
    {
        public bool IsGuid { get; set; }
        /// <summary>
        /// IndexFundType is byte-backed and several names share each value, so this holds a number,
        /// not the particular name it was set with.
        /// </summary>
        public IndexFundType FundType { get; set; }
    }

    /// <summary>
    /// 大盘资金的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndexFundHistoryDataItem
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
