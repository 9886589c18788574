/*
 * Fetches the latest market data and reports the update and new-data checks as bools.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IUpdateTable
    {
        void GetLastestData_STKMKT();
        bool CheckUpdate();
        bool HasNewData();
    }
}
