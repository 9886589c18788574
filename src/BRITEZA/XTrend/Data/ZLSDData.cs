/*
 * Holds one security's daily main-force net inflow series. The exchange and code identify the
 * security, and each packed ZLSDDataItem pairs an integer trade date with its net amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力锁定（50058）：个股每日主力净流入。
    /// </summary>
    public class ZLSDData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        /// <summary>
        /// Count is held apart from Items.Length, and nothing here keeps the two equal.
        /// </summary>
        public int Count { get; set; }
        public ZLSDDataItem[] Items { get; set; }
    }

    /// <summary>
    /// 主力锁定的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ZLSDDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>主力净流入（元）</summary>
        public float NetAmount { get; set; }
    }
}
