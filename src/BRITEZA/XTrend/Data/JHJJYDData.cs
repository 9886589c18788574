/*
 * Result of the aggregate fund-movement request: a header with exchange, DataStyle and Count, then
 * an array of packed records. Each record is 21 bytes: the exchange byte, 12 bytes for the
 * six-character ID, and two floats for net amount and change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 聚合资金异动（50055）：主力净流入居前的个股。
    /// </summary>
    public class JHJJYDData
    {
        public byte SecurityExchange { get; set; }
        public byte DataStyle { get; set; }
        public int Count { get; set; }
        public JHJJJDItems[] Items { get; set; }
    }

    /// <summary>
    /// 聚合资金异动的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct JHJJJDItems
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>主力净流入（元）</summary>
        public float NetAmount { get; set; }
        /// <summary>涨跌幅（%）</summary>
        public float ZDF { get; set; }
    }
}
