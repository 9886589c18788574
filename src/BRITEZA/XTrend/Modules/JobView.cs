/*
 * Gives a JUserControl view a RemotingService, which the container fills in through the
 * ServiceDependency property and which can be read back through the same property.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    public class JobView : JUserControl
    {
        private RemotingService remoting = null;

        [ServiceDependency]
        public RemotingService RemotingService
        {
            get { return this.remoting; }
            set { this.remoting = value; }
        }
    }
}
