/*
 * Per-price order book for one side of one security. The reply's count is held on its own until
 * price levels are supplied. After that, Count reports the list size, and lowering Count truncates
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 分价委托（55）：某一方（Flag 0 买、1 卖）各价位的委托笔数与委托量，买方价高者在前，卖方价低者在前。
    /// </summary>
    public class DeleDetailInPrice
    {
        private readonly List<DeleDetailInPriceItem> items = new List<DeleDetailInPriceItem>();
        /// <summary>
        /// Set by the Items setter; it switches Count from the reply's number to the list size.
        /// </summary>
        private bool hasItems;
        private int count;

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public byte Flag { get; set; }
        public int Offset { get; set; }

        public IList<DeleDetailInPriceItem> Items
        {
            get { return items; }
            // Copies the given levels into the existing list instead of replacing it. A null
            // clears the list, yet still marks items as present, so Count becomes 0.
            set { items.Clear(); if (value != null) items.AddRange(value); hasItems = true; }
        }

        /// <summary>
        /// 应答给出的条数；有了明细后为明细的条数，设得更小则截去其后的明细。
        /// </summary>
        public int Count
        {
            // Items added through the getter alone leave hasItems false, so Count keeps returning
            // the stored number.
            get { return hasItems ? items.Count : count; }
            set
            {
                count = value;
                // For example, with 10 levels held, Count = 6 removes the last 4; a larger value
                // removes nothing and adds nothing.
                if (hasItems && value < items.Count) items.RemoveRange(value, items.Count - value);
            }
        }

        public DeleDetailInPriceItem this[int index]
        {
            get { return items[index]; }
        }
    }

    /// <summary>
    /// 一个价位的委托。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DeleDetailInPriceItem
    {
        /// <summary>价位</summary>
        public float DPrice { get; set; }
        /// <summary>委托笔数</summary>
        public int DNum { get; set; }
        /// <summary>委托量（股）</summary>
        public float DVolume { get; set; }
    }
}
