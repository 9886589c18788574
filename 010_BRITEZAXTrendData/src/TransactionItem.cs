using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 逐笔成交（9）的一笔。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct TransactionItem
    {
        /// <summary>当日第几笔（从 1 起）</summary>
        public int Index { get; set; }
        /// <summary>成交时间 HHMMSS</summary>
        public int TradeTime { get; set; }
        /// <summary>成交价</summary>
        public float TradePrice { get; set; }
        /// <summary>成交量（手）</summary>
        public float TradeQty { get; set; }
        /// <summary>0 主动买入（外盘），1 主动卖出（内盘）</summary>
        public byte TradeType { get; set; }
    }
}
