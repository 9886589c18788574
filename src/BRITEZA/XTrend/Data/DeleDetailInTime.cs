/*
 * Time-ordered orders for one side of one security. The reply's count is held until AddRange
 * supplies orders. After that, Count reports the list size, and lowering Count truncates it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 逐笔委托（54）：某一方（Flag 0 买、1 卖）按时间排列的委托，Price 为 -1 时不限价格；Offset 为下一页的起始序号。
    /// </summary>
    public class DeleDetailInTime
    {
        private readonly List<DeleDetailInTimeItem> items = new List<DeleDetailInTimeItem>();
        private bool hasItems;
        private int count;

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public float Price { get; set; }
        public byte Flag { get; set; }
        public int Offset { get; set; }

        public List<DeleDetailInTimeItem> Items
        {
            // Returns the live list; adding through it does not set hasItems, so Count keeps
            // returning the stored number.
            get { return items; }
        }

        /// <summary>
        /// 应答给出的条数；有了明细后为明细的条数，设得更小则截去其后的明细。
        /// </summary>
        public int Count
        {
            get { return hasItems ? items.Count : count; }
            set
            {
                count = value;
                // For example, with 20 orders held, Count = 15 removes the last 5; a larger value
                // has no effect on the list.
                if (hasItems && value < items.Count) items.RemoveRange(value, items.Count - value);
            }
        }

        public DeleDetailInTimeItem this[int index]
        {
            get { return items[index]; }
        }

        public void AddRange(DeleDetailInTimeItem[] list)
        {
            // Appending marks items as present, so from now on Count reports the list size.
            items.AddRange(list);
            hasItems = true;
        }
    }

    /// <summary>
    /// 一笔委托。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DeleDetailInTimeItem
    {
        /// <summary>委托时间 HHMMSS</summary>
        public int DTime { get; set; }
        /// <summary>委托价</summary>
        public float DPrice { get; set; }
        /// <summary>委托量（股）</summary>
        public float DVolume { get; set; }
    }
}
