namespace BRITEZA.XTrend.Data
{
/// <summary>
/// Numbering starts at 1, so default(RankingType) is 0, which matches no named list.
/// </summary>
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
    LastOrderDiff
}
}
