/*
 * Holds an exchange's list of index-futures contract codes for a trading day.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 股指期货合约（20001）。
    /// </summary>
    public class FutCode
    {
        public byte SecurityExchange { get; set; }
        public uint TradeDate { get; set; }
        public uint PreTradeDate { get; set; }
        /// <summary>
        /// The count is stored separately and is not checked against the length of Items.
        /// </summary>
        public uint Count { get; set; }
        /// <summary>
        /// Sequential layout lets each item be marshaled as a fixed-length block. With the Unicode
        /// CharSet, the code takes a 6-character field.
        /// </summary>
        public FutCodeItem[] Items { get; set; }
    }

    /// <summary>
    /// 一个合约。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FutCodeItem
    {
        /// <summary>合约代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
    }
}
