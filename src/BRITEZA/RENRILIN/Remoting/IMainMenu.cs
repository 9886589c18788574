/*
 * Main-menu tree access: root nodes, all nodes or those for a product and app type, one node by
 * id, and a node's children.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IMainMenu
    {
        IList<MainMenuNode> GetRootNodes();

        IList<MainMenuNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<MainMenuNode> GetAllNodes(int productId, int appTypeId);

        MainMenuNode GetMainMenuNode(string nodeId);

        IList<MainMenuNode> GetChildNodes(string nodeId);
    }
}
