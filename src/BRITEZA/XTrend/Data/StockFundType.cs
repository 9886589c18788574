/*
 * Three sizes numbered 1 to 3; no member takes 0.
 */
namespace BRITEZA.XTrend.Data
{
public enum StockFundType
{
    Big = 1,
    Middle,
    Small
}
}
