/*
 * Holds a sorted page of main-force in/out stocks. SortRow and SortOrder give the requested column
 * and direction, and Offset and Count the window. ZZJJCSortItem rows are packed without padding,
 * with a fixed six-character Unicode code, and Value holds the figure for the chosen column.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力进出个股排序（50039）。
    /// </summary>
    public class ZZJJCSort
    {
        public byte SecurityExchange { get; set; }
        public short SortRow { get; set; }
        public byte SortOrder { get; set; }
        public int Offset { get; set; }
        public int Count { get; set; }
        public ZZJJCSortItem[] Items { get; set; }
    }

    /// <summary>
    /// 主力进出排序的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ZZJJCSortItem
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>涨跌幅（%）</summary>
        public float ZDF { get; set; }
        /// <summary>排序的数值</summary>
        public float Value { get; set; }
    }
}
