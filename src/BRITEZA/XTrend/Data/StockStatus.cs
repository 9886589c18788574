/*
 * Outer through Prelisting take 0 to 4; FirstDay is 10, Append 11.
 */
namespace BRITEZA.XTrend.Data
{
public enum StockStatus
{
    Outer,
    Listed,
    Paused,
    Delisted,
    Prelisting,
    FirstDay = 10,
    Append
}
}
