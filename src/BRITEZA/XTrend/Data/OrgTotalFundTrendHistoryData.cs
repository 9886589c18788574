/*
 * Holds the whole market's daily main-force buy, sell and net amounts as a SecurityItemList.
 * OrgTotalFundDataItem is packed with no padding into 16 bytes per day: the int trade date
 * followed by the three amounts as floats in declared order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构资金总趋势历史（50046）：全市场每日主力净流入。
    /// </summary>
    public class OrgTotalFundTrendHistoryData : SecurityItemList<OrgTotalFundDataItem>
    {
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 机构资金总趋势的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct OrgTotalFundDataItem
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
