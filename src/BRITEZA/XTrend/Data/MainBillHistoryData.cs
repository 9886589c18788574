/*
 * Holds a security's daily main-force buy, sell and net amounts as a SecurityItemList. Each
 * MainBillDateHisItem is laid out sequentially with one-byte packing, so a day takes 16 bytes: the
 * int trade date, then three floats in declared order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力单历史（50012）：每日主力（特大单与大单）买卖金额。
    /// </summary>
    public class MainBillHistoryData : SecurityItemList<MainBillDateHisItem>
    {
        public bool IsGuid { get; set; }
    }

    /// <summary>
    /// 主力单历史的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MainBillDateHisItem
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
