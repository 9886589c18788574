/*
 * A smart part built on MultiUniform<SimpleRealView> that, while enabled, answers the
 * IsAllowToReal broker query with false.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("多股同列")]
    public class MultiUniformCombine : MultiUniform<SimpleRealView>
    {
        /// <summary>
        /// The handler writes into the shared event args; while disabled it leaves the value that
        /// was already there.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            if (Enabled)
            {
                e.Data = false;
            }
        }
    }
}
