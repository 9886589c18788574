using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 分时数据（7）的一分钟；当日数据的成交量与成交额为累计值。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MinuteDataItem
    {
        /// <summary>时间 HHMM</summary>
        public int TimeStamp { get; set; }
        /// <summary>最新价</summary>
        public float LastPx { get; set; }
        /// <summary>成交额（元）</summary>
        public float Amount { get; set; }
        /// <summary>成交量（手）</summary>
        public float Volume { get; set; }
        /// <summary>均价</summary>
        public float AveragePx { get; set; }
    }
}
