namespace BRITEZA.XTrend.Data
{
/// <summary>
/// Backed by byte, so values must stay within 0 to 255.
/// </summary>
public enum SpecialRankType : byte
{
    SpecialVolume = 1,
    SpecialValue,
    SpecialNumber,
    SpecialBuyTotal,
    SpecialCancelBuyTotal,
    SpecialSingleBuy,
    SpecialSellTotal,
    SpecialCancelSellTotal,
    SpecialSingleSell,

    // 排名视图用的叫法
    BiVolume = SpecialVolume,
    BiValue = SpecialValue,
    TradeNum = SpecialNumber,
    DBuyOrder = SpecialBuyTotal,
    DCancelBuyOrder = SpecialCancelBuyTotal,
    SingleCancelBuyOrder = SpecialSingleBuy,
    CancelBuy = SpecialSingleBuy,
    SingleCancelSell = SpecialSingleSell
}
}
