/*
 * Plain holder for one security's daily position items. AddRange appends to a single list, and
 * ItemList hands that same list out, so callers see and can change it directly.
 */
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
}
