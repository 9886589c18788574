using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 仓位（50062，标志 1、3）：每日主力仓位。
    /// </summary>
    public class CWData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public byte Flag { get; set; }

        private readonly List<CWDataItem> itemList = new List<CWDataItem>();

        public List<CWDataItem> ItemList
        {
            get { return itemList; }
        }

        public void AddRange(CWDataItem[] items)
        {
            itemList.AddRange(items);
        }
    }

    /// <summary>
    /// 一日的仓位。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct CWDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>主力仓位（0-1）</summary>
        public float CWValue { get; set; }
        /// <summary>0 加仓，1 减仓，99 不画</summary>
        public int CWStyle { get; set; }
    }
}
