using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力单分时（50011）：当日每分钟主力（特大单与大单）买卖金额。
    /// </summary>
    public class MainBillMinuteData
    {
        private readonly List<MainBillDateItem> items = new List<MainBillDateItem>();

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public short Offset { get; set; }
        public bool IsGuid { get; set; }

        public MainBillDateItem[] Items
        {
            get { return items.ToArray(); }
            set { items.Clear(); if (value != null) items.AddRange(value); }
        }

        /// <summary>
        /// 合并一次应答：应答的第一项是全天第 Offset 分钟（从 1 起），之后的各项依次接上。
        /// </summary>
        public void AddItem(MainBillMinuteData data)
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
    /// 主力单分时的一分钟。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MainBillDateItem
    {
        /// <summary>时间 HHMM</summary>
        public int TradeTime { get; set; }
        /// <summary>主力买入金额（元）</summary>
        public float BuyAmount { get; set; }
        /// <summary>主力卖出金额（元）</summary>
        public float SellAmount { get; set; }
    }
}
