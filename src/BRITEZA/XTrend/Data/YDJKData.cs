/*
 * Holds a day's large trades as a Count plus an Items array. Each packed row records the exchange,
 * a six-character code, an HHMMSS time, the price and the volume.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 异动监控（50059）：当日大单成交。
    /// </summary>
    public class YDJKData
    {
        /// <summary>
        /// Count comes from the reply. Items may have a different length, because nothing here ties
        /// the two together.
        /// </summary>
        public int Count { get; set; }
        public YDJKDataItems[] Items { get; set; }
    }

    /// <summary>
    /// 一笔异动。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct YDJKDataItems
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>时间 HHMMSS</summary>
        public int TradeTime { get; set; }
        /// <summary>成交价</summary>
        public float Price { get; set; }
        /// <summary>成交量（手）</summary>
        public float Volume { get; set; }
    }
}
