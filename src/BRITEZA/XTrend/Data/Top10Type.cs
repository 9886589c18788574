/*
 * Four top-N list kinds with implicit values 0 to 3.
 */
namespace BRITEZA.XTrend.Data
{
public enum Top10Type
{
    TopNBuy,
    TopNSell,
    TopNNetBuy,
    TopNNetSell
}
}
