/*
 * Level-2 history for one security over an int start and end date, returned as byte arrays; the
 * two five-day order queries take no date range and return DataTable.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ILevel2History
    {
        byte[] GetHistoryHandRate(byte securityExchange, string securityId, int startDate, int endDate);
        byte[] GetHistoryBuySell(byte securityExchange, string securityId, int startDate, int endDate);
        byte[] GetHistroyTLJOrder(byte securityExchange, string securityId, int startDate, int endDate);
        byte[] GetHistoryLargeOrder(byte securityExchange, string securityId, int startDate, int endDate);
        DataTable GetFiveDayShareLargeOrder(byte securityExchange, string securityId);
        DataTable GetFiveDayShareTLJOrder(byte securityExchange, string securityId);
    }
}
