using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 历史主力进出（50040，服务未提供）。
    /// </summary>
    public class ZZJJCHistorySort
    {
    }
}
