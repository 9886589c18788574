using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 行业排行（24）的一个行业。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct IndustryRankItem
    {
        /// <summary>行业代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string IndustryCode { get; set; }
        /// <summary>行业换手率（成交量 / 流通股本）</summary>
        public float IndustryHandRate { get; set; }
    }
}
