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
    SpecialSingleSell
}
}
