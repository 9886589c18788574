/*
 * Lays out eight panel views in a grid and, when an InitView event is meant for this control, adds
 * each panel to the work item of the injected link controller. The controller must be set before
 * that event arrives.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Client
{
    public partial class IndexNaviView : UserControl
    {
        /// <summary>
        /// Stays null until the setter runs, and OnInitView reads it.
        /// </summary>
        LinkController linkController = null;

        public IndexNaviView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Write-only, so the controller can be set here but not read back.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Events meant for other targets are ignored.
            if (e.Data.Affect(this))
            {
                this.linkController.WorkItem.Items.Add(directView1);
                this.linkController.WorkItem.Items.Add(eyeView1);
                this.linkController.WorkItem.Items.Add(schemaView1);
                this.linkController.WorkItem.Items.Add(macroView1);
                this.linkController.WorkItem.Items.Add(investView1);
                this.linkController.WorkItem.Items.Add(snapGameView1);
                this.linkController.WorkItem.Items.Add(trendsView1);
                this.linkController.WorkItem.Items.Add(spePromView1);
            }
        }
    }
}
