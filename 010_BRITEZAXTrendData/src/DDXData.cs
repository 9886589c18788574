using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// DDX 历史（50016）：每日大单净买量占流通盘的比例。
    /// </summary>
    public class DDXData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public int Offset { get; set; }
        public bool IsGuid { get; set; }
        public DDXDataItem[] Items { get; set; }

        public int Count
        {
            get { return Items == null ? 0 : Items.Length; }
        }

        public DDXDataItem this[int index]
        {
            get { return Items[index]; }
        }
    }

    /// <summary>
    /// DDX 的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDXDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>大单净买量 / 流通股本（%）</summary>
        public float DDX { get; set; }
    }
}
