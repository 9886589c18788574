/*
 * Exposes the Identity object kept in the work item's State, and runs a command registered in the
 * work item by its name.
 */
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    public class OperController : Controller
    {
        public Identity Identity
        {
            get
            {
                // Returns null when the entry is absent or is not an Identity.
                return State["Identity"] as Identity;
            }
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="commandName"></param>
        public void ExecuteCommand(string commandName)
        {
            WorkItem.Commands[commandName].Execute();
        }
    }
}
