/*
 * Names nine special ranking kinds as the values 1 to 9, plus other spellings that share those
 * values.
 */
namespace BRITEZA.XTrend.Data
{
/// <summary>
/// Backed by byte, so values must stay within 0 to 255.
/// </summary>
public enum SpecialRankType : byte
{
    /// <summary>
    /// Later members count up from 1, so SpecialSingleSell is 9; 0, the default, matches no name.
    /// </summary>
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
    /// <summary>
    /// Shares the value 6 with SingleCancelBuyOrder, so the two compare equal.
    /// </summary>
    CancelBuy = SpecialSingleBuy,
    SingleCancelSell = SpecialSingleSell,

    // Level-2 排名界面（L2RTRankView、DelegateSellRankView）用的叫法
    ONLY_BI_VOLUME = SpecialVolume,
    ONLY_BI_VALUE = SpecialValue,
    ONLY_TICK_COUNT = SpecialNumber,
    MACRO_DELEGATE_SELL = SpecialSellTotal,
    MACRO_CANCEL_DELEGATE_SELL = SpecialCancelSellTotal,
    ONLY_CANCEL_DELEGATE_SELL = SpecialSingleSell
}
}
