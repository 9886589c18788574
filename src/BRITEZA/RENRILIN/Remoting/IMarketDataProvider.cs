/*
 * Exposes a read-only exchange and trade date to callers.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IMarketDataProvider
    {
        SecurityExchange Exchange
        {
            get;
        }

        int TradeDate
        {
            get;
        }
    }
}
