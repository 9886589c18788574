using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 股票活跃度排名（26）的一只证券。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct MarketActiveShareItem
    {
        /// <summary>最后成交时间 HHMMSS</summary>
        public int Time { get; set; }
        /// <summary>名次</summary>
        public int Index { get; set; }
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string SecurityID { get; set; }
        /// <summary>最新价</summary>
        public float LastPrice { get; set; }
        /// <summary>成交笔数</summary>
        public int Number { get; set; }
    }
}
