/*
 * Paged ranking result for the institutional bottom-fishing request. The header keeps
 * securityExchange, date, sortcol, sort, offset and count as bytes and ints, and items holds one
 * packed record per security.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构抄底（50045）：价格下跌时主力净买入的排行。
    /// </summary>
    public class JGCD
    {
        public byte securityExchange { get; set; }
        public int date { get; set; }
        public byte sortcol { get; set; }
        public byte sort { get; set; }
        public int offset { get; set; }
        public int count { get; set; }
        /// <summary>
        /// Each element is 57 bytes packed: 1 exchange byte, 12 bytes for the six-character ID
        /// field, 16 for the eight-character name, then seven 4-byte floats. ZDF here is a
        /// fraction, while JHJJJDItems.ZDF is in percent.
        /// </summary>
        public JGCDItems[] items { get; set; }
    }

    /// <summary>
    /// 机构抄底的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct JGCDItems
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>证券名称</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityName { get; set; }
        /// <summary>主力抄底：低于昨收时的主力净买入（元）</summary>
        public float ZLCD { get; set; }
        /// <summary>主力抄底笔数</summary>
        public float ZLCDC { get; set; }
        /// <summary>主力成交额（元）</summary>
        public float ZLCJE { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>涨跌幅，小数（0.0355 即 3.55%）</summary>
        public float ZDF { get; set; }
        /// <summary>成交量（股）</summary>
        public float CJL { get; set; }
    }
}
