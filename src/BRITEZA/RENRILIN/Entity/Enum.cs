namespace BRITEZA.RENRILIN.Entity {
    /// <summary>
    /// 主力锁定类型
    /// </summary>
    public enum MainMonitorType : byte {
        mmtUnknown,   //不可描述
        mmtMainBuy,     // 主力买入
        mmtMainSell,    // 主力卖出
        mmtSpeedUp,     // 急速拉升
        mmtSpeedDown,   //急速下跌
        mmtLowRebound,  // 低位反弹
        mmtHighDown,    // 高位回落
        mmtPoleVault,   //撑杆跳高
        mmtDiving,      //跳水
        mmtOneImpact,   //一箭三雕
        mmtAreaHeavyVolume,//区间放量
    }
    /// <summary>
    /// 股票的运行状态
    /// </summary>
    public enum StockStatus { 
        /// <summary>
        /// Outer is 0, so an uninitialized StockStatus reads as not listed.
        /// </summary>
        Outer = 0,          //没有上市
        Listed = 1,         //上市
        Paused = 2,         //停牌
        Delisted = 3,       //停止上市
        Prelisting = 4,
        /// <summary>
        /// FirstDay and Append jump to 10 and 11, leaving 5 to 9 unnamed.
        /// </summary>
        FirstDay = 10,      //首日
        Append = 11
    }

}
