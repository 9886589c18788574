/*
 * Holds one security's bars and converts them. Add and AddRange keep one bar per date and time,
 * and Sort restores time order after appends. GetKLineData folds bars into longer periods, and
 * ToBlob and Load move the series to and from bytes. Load merges into what is already held, so a
 * fresh read needs a new instance or Clear first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一根K线，32字节：TradeDate int(yyyyMMdd)、TradeTime int(分钟线的 hhmm，日线为0)、
    /// OpenPx、HighPx、LowPx、LastPx(收盘)、TradeQty(成交量)、TradeValue(成交额) 各 float。
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct KLineDataItem
    {
        public int TradeDate { get; set; }
        public int TradeTime { get; set; }
        public float OpenPx { get; set; }
        public float HighPx { get; set; }
        public float LowPx { get; set; }
        public float LastPx { get; set; }
        public float TradeQty { get; set; }
        public float TradeValue { get; set; }

        public DateTime GetDate()
        {
            // Splits yyyyMMdd with /10000, /100%100 and %100, and hhmm with /100 and %100. A
            // TradeTime of 935 becomes 09:35, and a daily bar's 0 becomes midnight. A zeroed bar
            // (TradeDate 0) makes DateTime throw ArgumentOutOfRangeException.
            return new DateTime(TradeDate / 10000, TradeDate / 100 % 100, TradeDate % 100, TradeTime / 100, TradeTime % 100, 0);
        }
    }

    /// <summary>
    /// 一只证券的K线序列，按 TradeDate、TradeTime 升序。
    /// ToBlob/Load 的格式：交易所 1字节、证券代码 12字节(UTF-16)、根数 int、每根一个 KLineDataItem；
    /// Load 可读首尾相接的多段，同一时间的K线以后读的为准。
    /// </summary>
    [Serializable]
    public class KLineData : IExchange, ISecurity
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        private List<KLineDataItem> items = new List<KLineDataItem>();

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
        /// The getter returns the live list, so edits made through it skip Add's replacement rule;
        /// the setter copies the given items.
        /// </summary>
        public IList<KLineDataItem> Items
        {
            get { return items; }
            set { items = new List<KLineDataItem>(value); }
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 第 index 根K线；没有的（列表还空时的最后一根等）为空K线
        /// </summary>
        public KLineDataItem this[int index]
        {
            // Out-of-range reads give a zeroed bar instead of throwing, but the setter still
            // throws for such an index.
            get { return index >= 0 && index < items.Count ? items[index] : new KLineDataItem(); }
            set { items[index] = value; }
        }

        /// <summary>
        /// 加入一根K线；已有同一时间的K线时替换它。
        /// </summary>
        public void Add(KLineDataItem item)
        {
            // FindIndex scans linearly, so each Add costs O(Count) and adding n bars one by one
            // costs O(n²).
            int i = FindIndex(item.TradeDate, item.TradeTime);
            if (i >= 0) items[i] = item;
            else items.Add(item);
        }

        public void AddRange(IEnumerable<KLineDataItem> newItems)
        {
            foreach (KLineDataItem item in newItems)
            {
                Add(item);
            }
        }

        public bool Remove(KLineDataItem item)
        {
            return items.Remove(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// 用给定的K线替换全部K线
        /// </summary>
        public void ResetItems(IEnumerable<KLineDataItem> newItems)
        {
            items = new List<KLineDataItem>(newItems);
        }

        public void Sort()
        {
            items.Sort(delegate(KLineDataItem a, KLineDataItem b)
            {
                int c = a.TradeDate.CompareTo(b.TradeDate);
                return c != 0 ? c : a.TradeTime.CompareTo(b.TradeTime);
            });
        }

        /// <summary>
        /// 去掉最低价不大于0的无效K线
        /// </summary>
        public void RemoveLowZero()
        {
            // This also drops zeroed bars, whose LowPx is 0.
            items.RemoveAll(delegate(KLineDataItem item) { return item.LowPx <= 0; });
        }

        public int FindIndex(int tradeDate, int tradeTime)
        {
            return items.FindIndex(delegate(KLineDataItem item) { return item.TradeDate == tradeDate && item.TradeTime == tradeTime; });
        }

        public float[] GetLastPxItems()
        {
            return items.ConvertAll<float>(delegate(KLineDataItem item) { return item.LastPx; }).ToArray();
        }

        public float[] GetVolumnItems()
        {
            return items.ConvertAll<float>(delegate(KLineDataItem item) { return item.TradeQty; }).ToArray();
        }

        /// <summary>
        /// [begin, end] 内最高价最高、最低价最低的K线下标（范围按序列截取）。
        /// </summary>
        public void GetHLPriceIndex(int begin, int end, out int highIndex, out int lowIndex)
        {
            // The start is clamped to 0, and the loop stops at end or Count-1, whichever comes
            // first. Strict comparisons keep the earliest bar on ties, so highs of 10, 12, 12 give
            // highIndex 1. If begin is past end or Count, both outputs equal the clamped begin.
            highIndex = lowIndex = Math.Max(0, begin);
            for (int i = highIndex; i <= end && i < items.Count; i++)
            {
                if (items[i].HighPx > items[highIndex].HighPx) highIndex = i;
                if (items[i].LowPx < items[lowIndex].LowPx) lowIndex = i;
            }
        }

        /// <summary>
        /// [begin, end] 内成交量最大、成交额最大的K线下标。
        /// </summary>
        public void GetHVolumnAmountIndex(int begin, int end, out int volumnIndex, out int amountIndex)
        {
            volumnIndex = amountIndex = Math.Max(0, begin);
            for (int i = volumnIndex; i <= end && i < items.Count; i++)
            {
                if (items[i].TradeQty > items[volumnIndex].TradeQty) volumnIndex = i;
                if (items[i].TradeValue > items[amountIndex].TradeValue) amountIndex = i;
            }
        }

        public KLineData Clone()
        {
            KLineData kd = new KLineData();
            kd.securityExchange = securityExchange;
            kd.securityID = securityID;
            // KLineDataItem is a struct, so the new list holds copies, and later edits to either
            // series don't reach the other.
            kd.items = new List<KLineDataItem>(items);
            return kd;
        }

        /// <summary>
        /// 由本序列合成指定周期：日线合成周(周一至周日)、月、年线，5分钟线每天按 2/3/6/12 根合成
        /// 10/15/30/60分钟线。合成的K线取周期内首根的开盘、末根的收盘与日期时间、最高、最低、
        /// 量额之和。其他周期返回本序列的复本。
        /// </summary>
        public KLineData GetKLineData(KLineDatePeriods period)
        {
            // Any period not listed below, Day and M5 among them, returns this copy unchanged.
            KLineData kd = Clone();
            int n = 0;
            switch (period)
            {
                case KLineDatePeriods.M10: n = 2; break;
                case KLineDatePeriods.M15: n = 3; break;
                case KLineDatePeriods.M30: n = 6; break;
                case KLineDatePeriods.M60: n = 12; break;
                case KLineDatePeriods.Week:
                case KLineDatePeriods.Month:
                case KLineDatePeriods.Year:
                    break;
                default:
                    return kd;
            }
            // Only consecutive bars with the same key merge, so the source must already be sorted.
            kd.items = new List<KLineDataItem>();
            int lastKey = int.MinValue, indexInDay = 0, lastDate = 0;
            foreach (KLineDataItem item in items)
            {
                int key;
                if (n > 0)
                {
                    // Counts bars within the day and resets when the date changes. With key =
                    // date*100 + index/n and n = 3 (15-minute), bars 0-2 of a day fall in group 0
                    // and bars 3-5 in group 1.
                    indexInDay = item.TradeDate == lastDate ? indexInDay + 1 : 0;
                    lastDate = item.TradeDate;
                    key = item.TradeDate * 100 + indexInDay / n;
                }
                else if (period == KLineDatePeriods.Week)
                {
                    DateTime d = item.GetDate().Date;
                    // Steps back to that week's Monday, since (DayOfWeek+6)%7 is 0 for Monday and
                    // 6 for Sunday, and keys the group by that Monday's day count from
                    // DateTime.MinValue. A Sunday therefore joins the Monday before it.
                    key = (int)(d.AddDays(-(((int)d.DayOfWeek + 6) % 7)).Ticks / TimeSpan.TicksPerDay);
                }
                else if (period == KLineDatePeriods.Month)
                {
                    // Dropping the day leaves yyyyMM, so all bars of one calendar month share a
                    // key; the year case drops the month as well.
                    key = item.TradeDate / 100;
                }
                else
                {
                    key = item.TradeDate / 10000;
                }

                // A new key starts a bar copied whole from the first source bar of the group,
                // which supplies the open.
                if (key != lastKey || kd.items.Count == 0)
                {
                    kd.items.Add(item);
                    lastKey = key;
                }
                else
                {
                    // Each later bar of the group carries forward its own date, time and close
                    // into the last merged bar, widens its high and low, and adds its volume and
                    // value. The struct must be written back because bar is a copy.
                    KLineDataItem bar = kd.items[kd.items.Count - 1];
                    bar.TradeDate = item.TradeDate;
                    bar.TradeTime = item.TradeTime;
                    bar.HighPx = Math.Max(bar.HighPx, item.HighPx);
                    bar.LowPx = Math.Min(bar.LowPx, item.LowPx);
                    bar.LastPx = item.LastPx;
                    bar.TradeQty += item.TradeQty;
                    bar.TradeValue += item.TradeValue;
                    kd.items[kd.items.Count - 1] = bar;
                }
            }
            return kd;
        }

        public byte[] ToBlob()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(securityExchange);
                // The ID is written as UTF-16, then cut or zero-padded to 12 bytes, so only six
                // characters survive. With the exchange byte and the 4-byte count, the header is
                // 17 bytes, the size Load expects.
                byte[] id = Encoding.Unicode.GetBytes(securityID ?? string.Empty);
                Array.Resize<byte>(ref id, 12);
                ms.Write(id, 0, id.Length);
                ms.Write(BitConverter.GetBytes(items.Count), 0, sizeof(int));
                foreach (KLineDataItem item in items)
                {
                    byte[] b = Common.GetBytes(item);
                    ms.Write(b, 0, b.Length);
                }
                return ms.ToArray();
            }
        }

        public void Load(byte[] blob)
        {
            int size = Marshal.SizeOf(typeof(KLineDataItem));
            int index = 0;
            // Each pass reads one segment while a whole 17-byte header remains; trailing bytes
            // shorter than a header are ignored.
            while (index + 17 <= blob.Length)
            {
                securityExchange = blob[index];
                // Strips ToBlob's zero padding. Each segment overwrites the exchange and ID, so
                // the last segment's header wins.
                securityID = Encoding.Unicode.GetString(blob, index + 1, 12).TrimEnd('\0');
                int count = BitConverter.ToInt32(blob, index + 13);
                index += 17;
                // Stops on a negative count or on one needing more bytes than remain. With 100
                // bytes left and 32 bytes per bar, any count above 3 ends the read.
                if (count < 0 || count > (blob.Length - index) / size) break;
                AddRange(Common.GetObjects<KLineDataItem>(blob, index, count));
                index += count * size;
            }
            // Needed because Add appends bars with new times at the end.
            Sort();
        }
    }
}
