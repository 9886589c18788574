/*
 * Holds a pool of securities ranked by fund category, with an exchange, a category byte and
 * fixed-layout records of code, net amount and price packed at 1 byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 沪深股池（50056）：按资金类别排出的个股。
    /// </summary>
    public class SMLSData
    {
        public byte SecurityExchange { get; set; }
        public byte LSType { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Count is set separately from Items, so nothing keeps it equal to Items.Length.
        /// </summary>
        public LSFundDataItem[] Items { get; set; }
    }

    /// <summary>
    /// 股池的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct LSFundDataItem
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>该类单子的净流入（元）</summary>
        public float NetAmount { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
    }
}
