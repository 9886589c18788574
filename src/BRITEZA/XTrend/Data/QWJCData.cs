/*
 * Holds one sorted list of securities. SecurityExchange, SortRow and SortOrder describe the
 * request, and Items carries DJCStockSortItem records. Each record's packed layout is an exchange
 * byte, a 6-unit UTF-16 code buffer and then three floats.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 快赢基础数据（10001）：按所选列排序的个股。
    /// </summary>
    public class QWJCData
    {
        public byte SecurityExchange { get; set; }
        public byte SortRow { get; set; }
        public short SortOrder { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Null until assigned. Count is set separately and is not derived from the array length.
        /// </summary>
        public DJCStockSortItem[] Items { get; set; }
    }

    /// <summary>
    /// 快赢基础数据的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DJCStockSortItem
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
