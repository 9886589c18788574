using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 股池（50051）的一只证券：何时、由哪个策略以何价位调入。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct StockPoolItem
    {
        /// <summary>调入时间 HHMMSS</summary>
        public int TradeTime { get; set; }
        /// <summary>策略名称</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string TeamName { get; set; }
        /// <summary>交易所</summary>
        public byte SecurityExchange { get; set; }
        /// <summary>股池中的序号</summary>
        public int Index { get; set; }
        /// <summary>证券代码</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string securityID { get; set; }
        /// <summary>调入价格</summary>
        public float price { get; set; }
        /// <summary>策略等级</summary>
        public byte operlevel { get; set; }
        /// <summary>标志</summary>
        [field: MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string flag { get; set; }
    }
}
