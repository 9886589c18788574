/*
 * Holds the main-force fund rows for the top-gaining stocks of one exchange as a Count plus packed
 * ZTLSFundDataItem rows. Each row pairs a fixed six-character code with its change percent and net
 * inflow, and carries no price.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 涨停力神资金趋势（50053）：涨幅居前个股的主力资金。
    /// </summary>
    public class ZTLSFundData
    {
        public byte SecurityExchange { get; set; }
        /// <summary>
        /// Count is held apart from Items.Length, and nothing here keeps the two equal.
        /// </summary>
        public int Count { get; set; }
        public ZTLSFundDataItem[] Items { get; set; }
    }

    /// <summary>
    /// 涨停力神的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ZTLSFundDataItem
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>涨跌幅（%）</summary>
        public float ZDF { get; set; }
        /// <summary>主力净流入（元）</summary>
        public float NetAmount { get; set; }
    }
}
