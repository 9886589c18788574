/*
 * Holds the per-bar buy and sell signals for one security. Each PSOItem is packed into 5 bytes, an
 * int trade date followed by a one-byte signal. AddRange only appends, so items from repeated
 * calls build up in ItemList in call order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// PSO 信号（50061）：按 K 线给出的买卖信号。
    /// </summary>
    public class PSOData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public int Type { get; set; }

        /// <summary>
        /// Being readonly, the list instance never changes, so a reference taken from ItemList
        /// stays current after later AddRange calls.
        /// </summary>
        private readonly List<PSOItem> itemList = new List<PSOItem>();

        public List<PSOItem> ItemList
        {
            get { return itemList; }
        }

        public void AddRange(PSOItem[] items)
        {
            itemList.AddRange(items);
        }
    }

    /// <summary>
    /// 一根 K 线的信号。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PSOItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>0 无，1 买入，2 卖出</summary>
        public byte Signal { get; set; }
    }
}
