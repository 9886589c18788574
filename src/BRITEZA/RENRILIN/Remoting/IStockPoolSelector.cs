/*
 * Contract exposing stock pool reasons, information, history and positions as DataTables, plus one
 * numeric position.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockPoolSelector
    {
        DataTable GetSPReason();
        DataTable GetSPInformation();
        DataTable GetSPHistory();
        double GetPosition();
        DataTable GetPositions();
        DataTable GetHistory();
    }
}
