using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IToolStrip
    {
        IList<ToolStripNode> GetAllNodes();

        IList<ToolStripNode> GetNodeByGroupId(string groupId);
    }
}
