/*
 * Holds the daily industry-fund records in a SecurityItemList, together with a flag and the
 * industry code. Each item is a packed 16-byte record, an int trade date and three floats,
 * matching IndexFundHistoryDataItem field for field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 行业资金历史（50020）：行业内个股主力资金的每日合计。
    /// </summary>
    public class IndustryFundHistoryData : SecurityItemList<IndustryFundHistoryDataItem>
    {
        public bool IsGuid { get; set; }
        /// <summary>
        /// Null until assigned, since nothing here sets it.
        /// </summary>
        public string IndustryCode { get; set; }
    }

    /// <summary>
    /// 行业资金的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndustryFundHistoryDataItem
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
