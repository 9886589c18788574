namespace BRITEZA.XTrend.Data
{
/// <summary>
/// The sort fields start at 2; PREV (0) asks for the list in its own order, page by page, and 1
/// matches no named field.
/// </summary>
public enum MarketDataField
{
    PREV = 0,
    现价 = 2,
    开盘价 = 3,
    最高价 = 4,
    最低价 = 5,
    成交量 = 6,
    成交额 = 7,
    委比 = 8,
    成交笔数 = 9,
    内盘 = 10,
    外盘 = 11,
    委买总量 = 12,
    委买均价 = 13,
    委卖总量 = 14,
    委卖均价 = 15,
    委买价 = 16,
    委卖价 = 17,
    涨跌幅 = 18,
    涨跌 = 19,
    流通市值 = 20,
    量比 = 21,
    振幅 = 22,
    手笔 = 23,
    总市值 = 24,
    换手率 = 25,
    多空能量 = 26,
    五分钟涨幅 = 27,
}
}
