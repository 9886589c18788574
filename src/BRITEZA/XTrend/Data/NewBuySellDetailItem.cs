using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 市场资金流向（22）的一分钟。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct NewBuySellDetailItem
    {
        /// <summary>时间 HHMM</summary>
        public int TimeStamp { get; set; }
        /// <summary>主动买入金额（元）</summary>
        public float BuyValue { get; set; }
        /// <summary>主动卖出金额（元）</summary>
        public float SellValue { get; set; }
    }
}
