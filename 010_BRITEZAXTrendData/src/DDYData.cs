using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// DDY 历史（50017）：每日卖出单数与买入单数之差占总单数的比例。
    /// </summary>
    public class DDYData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public int Offset { get; set; }
        public bool IsGuid { get; set; }
        public DDYDataItem[] Items { get; set; }

        public int Count
        {
            get { return Items == null ? 0 : Items.Length; }
        }

        public DDYDataItem this[int index]
        {
            get { return Items[index]; }
        }
    }

    /// <summary>
    /// DDY 的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDYDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>(卖出笔数 - 买入笔数) / 总笔数（%）</summary>
        public float DDY { get; set; }
    }
}
