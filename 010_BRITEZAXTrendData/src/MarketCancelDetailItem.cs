using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 市场撤单流水（21）的一笔撤单。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MarketCancelDetailItem
    {
        /// <summary>撤单时间 HHMMSS</summary>
        public int Time { get; set; }
        /// <summary>0 撤买，1 撤卖</summary>
        public byte Flag { get; set; }
        /// <summary>委托价</summary>
        public float OrderPrice { get; set; }
        /// <summary>撤单量（手）</summary>
        public float CancelSize { get; set; }
    }
}
