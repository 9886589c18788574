using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IMainMenu
    {
        IList<MainMenuNode> GetRootNodes();

        IList<MainMenuNode> GetAllNodes();

        MainMenuNode GetMainMenuNode(string nodeId);

        IList<MainMenuNode> GetChildNodes(string nodeId);
    }
}
