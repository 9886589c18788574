/*
 * Twelve ranking kinds numbered 1 to 12 in declared order, plus aliases that reuse those values;
 * UnKnown is 0, and the last four kinds run from 13 to 16.
 */
namespace BRITEZA.XTrend.Data
{
public enum RankingType
{
    TopRise = 1,
    TopCapital,
    TopVolChange,
    TopSwing,
    TopFall,
    TopHandRate,
    Top5MinRise,
    LastDeal,
    TopOrderDiff,
    TopDealPrice,
    Top5MinFall,
    LastOrderDiff,

    // 综合排名（MarketRankReport）十二个板块的叫法
    UnKnown = 0,
    Value = TopHandRate,
    Amount = TopCapital,
    Volume = TopVolChange,
    FailUp = Top5MinRise,
    Upping = TopRise,
    High = TopDealPrice,
    Low = LastDeal,
    TryHighOut = TopOrderDiff,
    TryLowOut = LastOrderDiff,
    Downing = TopFall,
    FailDown = Top5MinFall,
    Limited = TopSwing,

    // 排名表（RankReport）按数值写法分的叫法：Vol 原值，Turnover 万、亿，其余四种为不再缩放的百分数
    Vol = TopVolChange,
    Turnover = TopCapital,
    /// <summary>
    /// Set explicitly because the implicit counter follows the preceding alias: Turnover is
    /// TopCapital (2), so ChgRatio would otherwise be 3 and equal TopVolChange.
    /// </summary>
    ChgRatio = 13,
    PriceToEarningsRatio,
    NetMoney,
    TotalBuyMoney
}
}
