/*
 * Holds one page of stocks ranked by a chosen field, with Offset marking where the page starts.
 * There is no Count or sort field here, so Items.Length gives the number of rows. Each packed row
 * carries the price, the change percent and the net inflow.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 股票统计（50047）：按所选字段排序的个股主力资金。
    /// </summary>
    public class ZLSD
    {
        public int Offset { get; set; }
        public ZLSDItem[] Items { get; set; }
    }

    /// <summary>
    /// 股票统计的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ZLSDItem
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>涨跌幅（%）</summary>
        public float ZDF { get; set; }
        /// <summary>主力净流入（元）</summary>
        public float NetAmount { get; set; }
    }
}
