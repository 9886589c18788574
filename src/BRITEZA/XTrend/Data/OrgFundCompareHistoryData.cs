/*
 * Holds a security's daily super-large and large order net inflows as a SecurityItemList.
 * OrgFundCompareHistoryDataItem is packed with no padding, so each day is 12 bytes: the int trade
 * date, then SuperNet and LargeNet as floats.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构主力资金对比历史（50023）：每日特大单与大单的净流入。
    /// </summary>
    public class OrgFundCompareHistoryData : SecurityItemList<OrgFundCompareHistoryDataItem>
    {
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 机构主力资金对比的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct OrgFundCompareHistoryDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>特大单净流入（元）</summary>
        public float SuperNet { get; set; }
        /// <summary>大单净流入（元）</summary>
        public float LargeNet { get; set; }
    }
}
