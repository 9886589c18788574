/*
 * Writes, reads and deletes stock-selection results per node id and flags nodes as selected; the
 * two set calls differ by a bool argument.
 */
using BRITEZA.RENRILIN.Remoting.Struct;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockNodeSelector
    {
        void SetStockNode(ResultData rdData, bool deleteOld);
        void SetStockNode2(ResultData rdData, bool which);
        void UpdateWJData(ResultData rdData);
        DataTable GetStockNodeData(string nodeid);
        void DeleteStockNode(string nodeid);
        void SetNodeSelected(string nodeid,bool IsSelected);
    }
}
