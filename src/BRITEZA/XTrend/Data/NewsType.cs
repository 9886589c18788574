/*
 * Eight news kinds numbered 0 to 7; the last three names reuse existing values.
 */
namespace BRITEZA.XTrend.Data
{
public enum NewsType
{
    GG = 0,
    XW = 1,
    YB = 2,
    YC = 3,
    XGYB = 4,
    JRTS = 5,
    YZBW = 6,
    HGSJ = 7,

    // 个股资讯（StockNews）用的叫法：最新公告、相关新闻动态、股票评级历史与预测
    ZXGG = GG,
    XGXWDT = XW,
    GPPJLSYCSJ = YC,
}
}
