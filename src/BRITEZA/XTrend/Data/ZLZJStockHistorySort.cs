using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史个股主力资金（50038，服务未提供）。
    /// </summary>
    public class ZLZJStockHistorySort
    {
    }
}
