/*
 * Stored in one byte; the two kinds are 1 and 2, leaving 0 unnamed.
 */
namespace BRITEZA.XTrend.Data
{
public enum TransactionSharesType : byte
{
    BigBuyLargeOrder = 1,
    BigSellLargeOrder,
}
}
