/*
 * Menus per version and per user: F9 nodes as a list, or the whole tree as an XML string.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IUserMenu
    {
        IList<UserMenuNode> GetF9Nodes(string versionId, string userId);

        /// <summary>
        /// 根据版本和产品，获得相关树形XML串
        /// </summary>
        /// <param name="versionId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        string GetUserMenuXML(string versionId, string userId);

    }
}
