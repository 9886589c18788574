/*
 * Plain holder for one security's unusual-trade minutes; nothing keeps Count equal to the length
 * of Items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 分时异动（50054）：当日大单成交的分钟。
    /// </summary>
    public class FSYDData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Sequential layout with Pack 1 keeps each item's fields in declared order with no
        /// padding.
        /// </summary>
        public FSYDItems[] Items { get; set; }
    }

    /// <summary>
    /// 一次分时异动。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct FSYDItems
    {
        /// <summary>时间 HHMMSS</summary>
        public int TradeTime { get; set; }
        /// <summary>成交价</summary>
        public float Price { get; set; }
        /// <summary>成交量（手）</summary>
        public float Volume { get; set; }
        /// <summary>0 = 大单买入，1 = 大单卖出</summary>
        public byte Flag { get; set; }
    }
}
