/*
 * Hosts a split layout with a navigation workspace in the left panel and a sub workspace in the
 * right, driven by broker topics. The left panel starts hidden. InitNavi shows it for "Report" and
 * "Statistics" targets, ShowNav toggles it, and a CloseView naming this view clears both
 * workspaces through the injected controller.
 */
using System;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Client
{
    [SmartPart]
    public partial class BrowserView : UserControl
    {
        public BrowserView()
        {
            InitializeComponent();

            jSplitContainer.Panel1.Hide();
        }

        private BrowserController browserController;

        [CreateNew]
        public BrowserController BrowserController
        {
            set { this.browserController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            // Acts only when the closed smart part is this view; each call below may itself
            // publish CloseView for that workspace's active part.
            if (Equals(e.Data))
            {
                browserController.CloseActiveSmartPart(naviWorkspace, null);
                browserController.CloseActiveSmartPart(subWorkspace, null);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitNavi")]
        public void OnInitNavi(object sender, JEventArgs<Target, bool> e)
        {
            if (e.Data.ID == "Report" || e.Data.ID == "Statistics")
            {
                if (!jSplitContainer.Panel1.Visible)
                    jSplitContainer.Panel1.Show();
            }

            // The event's Tag carries the asyncNavi flag; other target IDs leave the panel's
            // visibility unchanged.
            browserController.InitNavi(e.Data, e.Tag, naviWorkspace);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/ShowNav")]
        public void OnShowNav(object sender, EventArgs e)
        {
            if (!jSplitContainer.Panel1.Visible)
                jSplitContainer.Panel1.Show();
            else
                jSplitContainer.Panel1.Hide();
        }
    }
}
