using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// DDZ 历史（50018）：每日特大单净流入占成交额的比例。
    /// </summary>
    public class DDZData
    {
        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public int Offset { get; set; }
        public bool IsGuid { get; set; }
        public DDZDataItem[] Items { get; set; }
    }

    /// <summary>
    /// DDZ 的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDZDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>特大单净流入 / 成交额（%）</summary>
        public float DDZ { get; set; }
    }
}
