/*
 * Paged ranking result for the call-auction request, with the same header fields as JGCD
 * (securityExchange, date, sortcol, sort, offset, count) and one packed record per security.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 竞价风云（50041）：集合竞价的量能排行。
    /// </summary>
    public class JJFY
    {
        public byte securityExchange { get; set; }
        public int date { get; set; }
        public byte sortcol { get; set; }
        public byte sort { get; set; }
        public int offset { get; set; }
        public int count { get; set; }
        /// <summary>
        /// Each element is 45 bytes packed: an exchange byte, a 12-byte ID field, a 16-byte name
        /// field, three floats and an int. That int holds a time as HHMMSS despite its TradeDate
        /// name, so 93000 means 09:30:00.
        /// </summary>
        public JJFYItems[] items { get; set; }
    }

    /// <summary>
    /// 竞价风云的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct JJFYItems
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>证券名称</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityName { get; set; }
        /// <summary>竞价能量：竞价量 / 前五日平均每分钟成交量</summary>
        public float JJNL { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>开盘价</summary>
        public float OpenPrice { get; set; }
        /// <summary>时间 HHMMSS</summary>
        public int TradeDate { get; set; }
    }
}
