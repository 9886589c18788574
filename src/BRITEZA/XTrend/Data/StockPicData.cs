/*
 * Carries quotes for a batch of requested securities as a Count plus an Items array. Each row is
 * packed in declaration order with a fixed six-character Unicode code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 选股行情（50060）：所请求证券的现价与成交量。
    /// </summary>
    public class StockPicData
    {
        /// <summary>
        /// Count is held apart from Items, and nothing here keeps it equal to Items.Length.
        /// </summary>
        public int Count { get; set; }
        public StockPickItem[] Items { get; set; }
    }

    /// <summary>
    /// 一只证券的行情。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct StockPickItem
    {
        /// <summary>交易所</summary>
        public byte MarketType { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>成交量（股）</summary>
        public float Amount { get; set; }
    }
}
