/*
 * Manages navigation views for a work item. InitNavi first clears whatever is active in the work
 * item's "subWorkspace". It then shows a cached NaviView for the target in the supplied workspace.
 * Clearing goes through CloseActiveSmartPart, which publishes CloseView with the active smart part
 * and disables it if it is a control. InitNavi re-enables its own view after showing it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Client
{
    public class BrowserController:Controller
    {
        [EventPublication("topic://BRITEZA.RENRILIN.Client/CloseView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<object>> CloseView
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cb += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cb -= value;
            }
        }
        /// <summary>
        /// Holds the CloseView subscribers; the add and remove accessors lock on the instance while
        /// changing it.
        /// </summary>
        private EventHandler<JEventArgs<object>> cb;

        public void InitNavi(Target target, bool asyncNavi, IWorkspace workspace)
        {
            CloseActiveSmartPart(WorkItem.Workspaces["subWorkspace"], null);

            if (target.IsEmpty())
                return;

            // One NaviView is kept per target ID. For example, ID "Report" gives key
            // "_navi_Report", so later calls reuse that view, and its tree is built only when the
            // view is first created.
            string key = string.Format("_navi_{0}", target.ID);
            NaviView naviView = WorkItem.Items.Get<NaviView>(key);
            if (naviView == null)
            {
                naviView = WorkItem.Items.AddNew<NaviView>(key);
                naviView.CreateNavigationTree(target.ID, asyncNavi);
            }

            if (naviView != null)
            {
                if (asyncNavi)
                    naviView.EntryView(null, null);

                workspace.Show(naviView);

                if (naviView != null)
                {
                    naviView.Visible = true;
                    naviView.Enabled = true;
                }
            }
        }

        public void CloseActiveSmartPart(IWorkspace workspace, object smartPart)
        {
            // A null smartPart closes any active part, while passing a part spares it when it is
            // the one already active.
            if (workspace.ActiveSmartPart != null && workspace.ActiveSmartPart != smartPart)
            {
                if (cb != null)
                {
                    cb(this, new JEventArgs<object>(workspace.ActiveSmartPart));
                }

                if (workspace.ActiveSmartPart is Control)
                {
                    (workspace.ActiveSmartPart as Control).Enabled = false;
                }
            }
        }
    }
}
