/*
 * Holds one security's per-minute running totals of net inflow and merges successive replies into
 * them. AddItem does one of two things. On the first reply, or when the exchange or code differs,
 * it replaces everything with a copy of the reply. Otherwise it cuts the held minutes back to
 * where the reply starts and appends the reply. getlast then reports the number of the last minute
 * held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 总资金流入分时（50013）：当日每分钟全部成交的累计净流入。
    /// </summary>
    public class AllFundInMInData : SecurityItemList<AllFundInDateItem>
    {
        public bool IsGuid { get; set; }

        /// <summary>
        /// 已有的最后一分钟的序号（从 1 起），没有数据时为 0。
        /// </summary>
        public int getlast()
        {
            // Offset is the number of the first held minute, so the last is Offset + Count - 1;
            // e.g. Offset 1 with Count 240 gives 240.
            return Count == 0 ? 0 : Offset + Count - 1;
        }

        /// <summary>
        /// 合并一次应答：同一证券时从应答的 Offset 起接上，否则以应答代替。
        /// </summary>
        public void AddItem(AllFundInMInData data)
        {
            if (Count == 0 || data.SecurityExchange != SecurityExchange || data.SecurityID != SecurityID)
            {
                SecurityExchange = data.SecurityExchange;
                SecurityID = data.SecurityID;
                Offset = data.Offset;
                // Clone gives this object its own array, so later changes to the reply's array do
                // not reach it.
                Items = (AllFundInDateItem[])data.Items.Clone();
            }
            else
            {
                // Keeps only the minutes before the reply's start, never fewer than none nor more
                // than all: Offset 1, Count 240 and reply Offset 238 keep 237; a reply starting at
                // or before Offset keeps 0.
                int keep = Math.Max(0, Math.Min(Count, data.Offset - Offset));
                Array.Resize<AllFundInDateItem>(ref items, keep);
                AddRange(data.Items);
            }
            // Once any merged reply has IsGuid set, it stays set.
            IsGuid = IsGuid || data.IsGuid;
        }
    }

    /// <summary>
    /// 总资金流入分时的一分钟。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AllFundInDateItem
    {
        /// <summary>时间 HHMM</summary>
        public int TimeStamp { get; set; }
        /// <summary>累计净流入金额（元）</summary>
        public float NetAmount { get; set; }
    }
}
