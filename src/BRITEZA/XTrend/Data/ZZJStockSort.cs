using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 个股主力动向面积排序（50033，服务未提供）。
    /// </summary>
    public class ZZJStockSort
    {
    }
}
