/*
 * Holds one security's funds for the day split by order size, each item giving buy and sell
 * amounts in a 1-byte-packed sequential layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 个股研判（50057）：按单的大小分类的当日资金。
    /// </summary>
    public class SMYPData
    {
        public byte SecurityExchange { get; set; }
        public byte YPType { get; set; }
        public string SecurityID { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Count is independent of Items and is not checked against its length.
        /// </summary>
        public YPDataItem[] Items { get; set; }
    }

    /// <summary>
    /// 一类单子的资金。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct YPDataItem
    {
        /// <summary>0 特大单，1 大单，2 中单，3 小单</summary>
        public byte OrderSize { get; set; }
        /// <summary>买入金额（元）</summary>
        public float BuyAmount { get; set; }
        /// <summary>卖出金额（元）</summary>
        public float SellAmount { get; set; }
    }
}
