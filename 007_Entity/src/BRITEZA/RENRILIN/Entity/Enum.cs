namespace BRITEZA.RENRILIN.Entity {
    /// <summary>
    /// Values are explicit and not contiguous, and Unknown is 12 rather than 0, so a default
    /// InstrumentType is 0, which names no member.
    /// </summary>
    public enum InstrumentType {
        Unknown = 12,        //未知
        CNIndex = 1,        //上证指数
        CNAEquity = 2,      //A股
        CNAWarrant = 3,     //A股权证
        CNBEquity = 4,      //B股
        CNBWarrant = 5,     //B股权证
        CNFund = 6,         //基金
        CNGovBond = 7,      //国债
        CNEnterpriceBond = 8,//企业债
        CNFinancalBond = 9, //金融债
        CNConvertableBond = 10,//可转债
        CNRepoBond = 11,     //回购债
        CNGrowingEquity = 13,//创业板
        GEM = 21,
        IF = 22,
        ZZIndex=111     //指数
    }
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
