/*
 * Daily total buy, sell and net amounts for a list of securities. The item struct uses sequential
 * layout with 1-byte packing, so its fields sit back to back in declaration order as a 16-byte
 * block: the date integer, then three floats.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 总资金流入历史（50014）：每日全部成交的主动买卖金额。
    /// </summary>
    public class AllFundInHistoryData : SecurityItemList<AllFundInDateHisItem>
    {
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 总资金流入历史的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AllFundInDateHisItem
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
