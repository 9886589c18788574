/*
 * Two order sides with implicit values: Bid is 0, Ask is 1.
 */
namespace BRITEZA.XTrend.Data
{
public enum OrderSide
{
    Bid,
    Ask
}
}
