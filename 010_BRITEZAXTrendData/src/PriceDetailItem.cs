using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 分价成交明细（16）的一个价位。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct PriceDetailItem
    {
        /// <summary>成交价</summary>
        public float Price { get; set; }
        /// <summary>成交量（手）</summary>
        public float Volumn { get; set; }
        /// <summary>内盘（手）</summary>
        public float InnerVolume { get; set; }
        /// <summary>外盘（手）</summary>
        public float OuterVolume { get; set; }
    }
}
