/*
 * Toolbar button lookups: all nodes, or those in one group, optionally narrowed to a product and
 * app type.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IToolStrip
    {
        IList<ToolStripNode> GetAllNodes();

        IList<ToolStripNode> GetNodeByGroupId(string groupId);
        /// <summary>
        /// 产品（1）与应用类别（10116）下某组的按钮
        /// </summary>
        IList<ToolStripNode> GetNodeByGroupId(string groupId, int productId, int appTypeId);
    }
}
