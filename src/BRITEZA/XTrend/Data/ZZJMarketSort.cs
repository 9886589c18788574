using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 大盘主力动向面积排序（50035，服务未提供）。
    /// </summary>
    public class ZZJMarketSort
    {
    }
}
