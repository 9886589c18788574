using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 总资金流入分时（50013）：当日每分钟全部成交的累计净流入。
    /// </summary>
    public class AllFundInMInData
    {
        private readonly List<AllFundInDateItem> items = new List<AllFundInDateItem>();

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public short Offset { get; set; }
        public bool IsGuid { get; set; }

        public AllFundInDateItem[] Items
        {
            get { return items.ToArray(); }
            set { items.Clear(); if (value != null) items.AddRange(value); }
        }

        /// <summary>
        /// 合并一次应答：应答的第一项是全天第 Offset 分钟（从 1 起），之后的各项依次接上。
        /// </summary>
        public void AddItem(AllFundInMInData data)
        {
            if (data.SecurityExchange != SecurityExchange || data.SecurityID != SecurityID)
            {
                SecurityExchange = data.SecurityExchange;
                SecurityID = data.SecurityID;
                items.Clear();
            }
            if (data.Items == null) return;
            int start = Math.Max(0, data.Offset - 1);
            if (start < items.Count) items.RemoveRange(start, items.Count - start);
            items.AddRange(data.Items);
            IsGuid = items.Count > 0;
        }

        /// <summary>
        /// 已有的最后一分钟的序号（从 1 起），没有数据时为 0。
        /// </summary>
        public int getlast()
        {
            return items.Count;
        }
    }

    /// <summary>
    /// 总资金流入分时的一分钟。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct AllFundInDateItem
    {
        /// <summary>时间 HHMM</summary>
        public int TradeTime { get; set; }
        /// <summary>累计净流入金额（元）</summary>
        public float NetAmount { get; set; }
    }
}
