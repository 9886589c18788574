/*
 * Static lookups keyed by an int type, a count n or a string id, returning strings, lists or a
 * DataTable.
 */
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IInitialStaticInfo
    {
        string GetFlowShare(int type);
        List<Video> GetVideoChannels(int n);
        List<int> GetTradeDate(int n);
        DataTable GetGradeDestribute(string stockId);
        string GetIpages(string id);
        string GetIservices(string id);
    }
}
