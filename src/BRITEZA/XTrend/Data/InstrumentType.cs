/*
 * Numbers the kinds of security, with many extra names that reuse the same values for different
 * parts of the program. Because the names are aliases, comparisons and switches see only the
 * value, and ToString on a value gives one of its names, not necessarily the one the code wrote.
 */
namespace BRITEZA.XTrend.Data
{
    public enum InstrumentType {
        /// <summary>
        /// Unknown is 12, not 0, so a default or zeroed InstrumentType matches no named member.
        /// </summary>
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
        ZZIndex=111,    //指数
        期货综合指数 = 112,
        债券指数 = 113,
        上证指数 = CNIndex,
        Fund = CNFund,
        Warrant = CNAWarrant,
        SMEBOARD = 14,       //中小板

        // 按品种名称分类（InstrumentTypeManager）用的叫法
        UNKNOW = Unknown,
        STOCKA = CNAEquity,
        STOCKB = CNBEquity,
        INDEX = CNIndex,
        SCIINDEX = ZZIndex,
        WARRANTS = CNAWarrant,
        FUND1 = CNFund,
        GOVERNMEN = CNGovBond,
        Bond = CNBEquity,         //沪市B股以美元计价（市盈率按汇率折算）
        COP5 = CNEnterpriceBond,
        FDEBENT = CNFinancalBond,
        CDEBENT = CNConvertableBond,
        REPOBEARINGBOND = CNRepoBond,
        CHINEXTBOARD = CNGrowingEquity,

        // 行情分析界面用的叫法；这里的市场没有港股和衍生品，它们各占一个值
        IDX = CNIndex,
        BND = CNGovBond,
        CS = CNAEquity,
        WRT = CNAWarrant,
        WARRANT = CNAWarrant,
        REPO = CNRepoBond,
        InternalIndex = ZZIndex,
        HKShare = 15,        //港股
        Raise = 16,          //增发
        TotalReturnSwap = 17,//总收益互换
        RiskReversal = 18,   //风险逆转
        LOF = 19,            //上市开放式基金
        ETF = 20,            //交易型开放式指数基金
        G_ZSHQ = 23,         //股指行情
        QH_ZSHQ = 24,        //期货指数行情
        SP_ZSHQ = 25,        //商品指数行情
        HKZS = 26,           //港股指数
        FX = 27,             //外汇
        CongressionalPartyInvestmentFund = 28, //合伙投资基金
        Industry = 29,       //行业指数
        Index = CNIndex,

        // K线与个股博弈界面用的叫法：按取值编号，或泛称股票、指数
        No2 = CNAEquity,
        No4 = CNBEquity,
        No6 = CNFund,
        No13 = CNGrowingEquity,
        No21 = GEM,
        Stock = CNAEquity,
        股票 = CNAEquity,
        StockIndex = CNIndex
    }
}
