/*
 * Holds a ranked page of buying-energy rows: the request fields (exchange, date, sort column and
 * direction, offset, count) and the packed YJDItems rows. The rows mix units: money is in yuan,
 * volume in shares and ZDF is a fraction. The StockSortItem and ZLDStockSortItem rows in this
 * folder give ZDF as a percent, so ZDF values cannot be formatted the same way across them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一进动（50044）：主力买入能量排行。
    /// </summary>
    public class YJD
    {
        /// <summary>
        /// Unlike the other reply classes in this folder, these property names start in lowercase.
        /// </summary>
        public byte securityExchange { get; set; }
        public int date { get; set; }
        public byte sortcol { get; set; }
        public byte sort { get; set; }
        public int offset { get; set; }
        public int count { get; set; }
        /// <summary>
        /// Each row also carries an eight-character name, so the list can be shown without a
        /// separate name lookup.
        /// </summary>
        public YJDItems[] items { get; set; }
    }

    /// <summary>
    /// 一进动的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct YJDItems
    {
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>证券名称</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string SecurityName { get; set; }
        /// <summary>买入能量：主力买入额 / 主力卖出额</summary>
        public float YZNL { get; set; }
        /// <summary>主力买入额（元）</summary>
        public float YZCJE { get; set; }
        /// <summary>现价</summary>
        public float NewPrice { get; set; }
        /// <summary>涨跌幅，小数（0.0355 即 3.55%）</summary>
        public float ZDF { get; set; }
        /// <summary>成交量（股）</summary>
        public float CJL { get; set; }
        /// <summary>时间 HHMMSS</summary>
        public int TradeDate { get; set; }
    }
}
