/*
 * Stores one trading day of per-minute quotes for a security and answers lookups over them.
 * AddRange appends items in the order they are given, so Sort should run afterwards for searches
 * to see ascending TimeStamp. Minutes with a LastPx of zero count as untraded: FindLastIndex and
 * the high/low search skip them, and the indexer returns such a blank minute for any out-of-range
 * index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一分钟的分时数据，20字节：TimeStamp int(hhmm)、LastPx、Amount(成交额)、Volume(成交量)、
    /// AveragePx(均价) 各 float。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MinuteDataItem
    {
        public int TimeStamp { get; set; }
        public float LastPx { get; set; }
        public float Amount { get; set; }
        public float Volume { get; set; }
        public float AveragePx { get; set; }
    }

    /// <summary>
    /// 一只证券一个交易日的分时数据，按 TimeStamp 升序；尚未成交的分钟 LastPx 为 0。
    /// </summary>
    [Serializable]
    public class MinuteData : IExchange, ISecurity
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        private int nowTimeStamp;
        private List<MinuteDataItem> items = new List<MinuteDataItem>();

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value; }
        }

        /// <summary>
        /// 行情的当前时间(hhmm)
        /// </summary>
        public int NowTimeStamp
        {
            get { return nowTimeStamp; }
            set { nowTimeStamp = value; }
        }

        public IList<MinuteDataItem> Items
        {
            get { return items; }
            // The setter copies the given sequence into a new list, but the getter hands out the
            // live list, so edits made through the getter change this object.
            set { items = new List<MinuteDataItem>(value); }
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 第 index 分钟；数据还没有到的分钟为空分钟
        /// </summary>
        public MinuteDataItem this[int index]
        {
            // The default struct has every field at zero, so callers can read past either end
            // without a range check and get an untraded minute.
            get { return index >= 0 && index < items.Count ? items[index] : new MinuteDataItem(); }
        }

        public void AddRange(MinuteDataItem[] newItems)
        {
            items.AddRange(newItems);
        }

        public void Sort()
        {
            items.Sort(delegate(MinuteDataItem a, MinuteDataItem b) { return a.TimeStamp.CompareTo(b.TimeStamp); });
        }

        public int FindIndex(int timeStamp)
        {
            // Linear scan for an exact hhmm match; it returns -1 when the minute has not been
            // received.
            return items.FindIndex(delegate(MinuteDataItem item) { return item.TimeStamp == timeStamp; });
        }

        /// <summary>
        /// 最后一个已成交分钟的下标，没有时为 -1
        /// </summary>
        public int FindLastIndex()
        {
            return items.FindLastIndex(delegate(MinuteDataItem item) { return item.LastPx > 0; });
        }

        public IList<float> GetLastPxItems()
        {
            // ConvertAll builds a fresh list, so each of the three series getters returns a
            // snapshot in item order.
            return items.ConvertAll<float>(delegate(MinuteDataItem item) { return item.LastPx; });
        }

        public IList<float> GetAvgPxItems()
        {
            return items.ConvertAll<float>(delegate(MinuteDataItem item) { return item.AveragePx; });
        }

        public IList<float> GetVolumnItems()
        {
            return items.ConvertAll<float>(delegate(MinuteDataItem item) { return item.Volume; });
        }

        /// <summary>
        /// [begin, end] 内已成交分钟中价格最高、最低的下标；都未成交时为 begin。
        /// </summary>
        public void GetHLPriceIndex(int begin, int end, out int highIndex, out int lowIndex)
        {
            highIndex = lowIndex = -1;
            // A begin below zero is clamped to 0 and an end past the last item stops at Count, so
            // any range is accepted.
            for (int i = Math.Max(0, begin); i <= end && i < items.Count; i++)
            {
                if (items[i].LastPx <= 0) continue;
                // Strict comparisons keep the earliest index on ties. For LastPx 0, 10, 12, 9 over
                // [0, 3], minute 0 is skipped and the result is high 2, low 3.
                if (highIndex < 0 || items[i].LastPx > items[highIndex].LastPx) highIndex = i;
                if (lowIndex < 0 || items[i].LastPx < items[lowIndex].LastPx) lowIndex = i;
            }
            // When the range has no traded minute, both outputs fall back to the clamped begin
            // rather than -1.
            if (highIndex < 0) highIndex = lowIndex = Math.Max(0, begin);
        }

        /// <summary>
        /// [begin, end] 内成交量最大、成交额最大的分钟下标。
        /// </summary>
        public void GetHVolumnAmountIndex(int begin, int end, out int volumnIndex, out int amountIndex)
        {
            volumnIndex = amountIndex = Math.Max(0, begin);
            // Unlike the price search, this loop does not skip untraded minutes, and ties keep the
            // earliest index. When begin is at or beyond Count the loop never runs and both
            // outputs stay at begin.
            for (int i = volumnIndex; i <= end && i < items.Count; i++)
            {
                if (items[i].Volume > items[volumnIndex].Volume) volumnIndex = i;
                if (items[i].Amount > items[amountIndex].Amount) amountIndex = i;
            }
        }
    }
}
