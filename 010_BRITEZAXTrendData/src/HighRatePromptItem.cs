using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 大笔换手（28）的一笔成交。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct HighRatePromptItem
    {
        /// <summary>成交时间 HHMMSS</summary>
        public int Time { get; set; }
        /// <summary>当日第几笔</summary>
        public int Index { get; set; }
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>这笔成交的换手率（成交股数 / 流通股本）</summary>
        public float HandRate { get; set; }
        /// <summary>成交价</summary>
        public float Price { get; set; }
        /// <summary>成交量（手）</summary>
        public float Volume { get; set; }
    }
}
