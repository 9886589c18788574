/*
 * Hosts a toolbar above a deck workspace whose views are shown by a newly created analysis
 * controller. InitView places the trade statistics view in the workspace. A request addressed to
 * this control is forwarded to the workspace's active smart part. Toolbar index 0 selects the
 * statistics view and index 1 selects the large-order view.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    public partial class TradeTotalView : UserControl
    {
        TechAnalysisController techAnalysisController = null;
        /// <summary>
        /// A new controller instance is created for this view rather than taken from a shared one.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set
            {
                this.techAnalysisController = value;
            }
        }

        public TradeTotalView()
        {
            InitializeComponent();
            // The toolbar is hidden, so the statistics view placed at InitView is the one shown.
            this.tbTotal.Visible = false;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (!e.Data.Affect(this))
            {
                return;
            }
            this.techAnalysisController.Entry(typeof(CurrentDayShareStatisticsView), this.totalWorkspace);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            if (this.Equals(e.Data))
            {
                // Passes the request on to whichever view the workspace currently shows.
                techAnalysisController.RequestStockQuoteData(this.totalWorkspace.ActiveSmartPart);
            }
        }
        

        private void tbTotal_ItemChanged(object sender, ItemEventArgs e)
        {
            // The indexes follow the toolbar items, "成交" at 0 and "大单" at 1. Any other index does
            // nothing.
            switch (e.Index)
            {
                case 0:
                    this.techAnalysisController.Entry(typeof(CurrentDayShareStatisticsView), this.totalWorkspace);
                    break;
                case 1:
                    this.techAnalysisController.Entry(typeof(CurrentDayShareLargeOrderView), this.totalWorkspace);
                    break;
            }
        }
    }
}
