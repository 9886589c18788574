/*
 * A user control that stacks three GDI views under a header label and keeps them current through
 * event-broker topics. The quick-win response topic appends real-time data for the security
 * currently held in Custom.Data to the shared SED list and redraws all three views. The entry-view
 * topic redraws them when its target affects this control, and the refresh topic asks quickWin for
 * fresh data. Both services arrive through attributed property setters and must be set before
 * these topics fire.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    public partial class L2AccountCompareRealView : System.Windows.Forms.UserControl
    {
        byte securtyExchange = (byte)0;
        string securityID = string.Empty;
        /// <summary>
        /// When set, a refresh still sends requests while the control is hidden.
        /// </summary>
        bool needrequest = false;
        
        public L2AccountCompareRealView()
        {
            InitializeComponent();
        }

        public bool NeedRequest
        {
            set
            {
                this.needrequest = value;
            }
        }

        IStockQuote stockQuote = null;
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set
            {
                this.stockQuote = value;
            }
        }

        /// <summary>
        /// Used by OnRefreshNewsData to send the 50001 and 50003 requests.
        /// </summary>
        IQuickWin quickWin = null;
        [ServiceDependency]
        public IQuickWin QWService
        {
            set
            {
                this.quickWin = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Each view gets a third of the height by integer division. Since two views dock Top
            // and the total view fills the rest, a height of 788 gives 262 and 262, and the total
            // view takes 788 − 23 − 262 − 262 = 241.
            this.totalMoneyFlowRealView.Height = this.Height / 3;
            this.categoryMoneyFlowRealView.Height = this.Height / 3;
            this.categoryTradeRealView.Height = this.Height / 3;
        }

        #region EventHandler

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE")]
        public void OnQuickWin_01_Response(object sender, BRITEZA.XTrend.Data.ResponseEventArgs<KMinedRealTimeData> e)
        {
          // A disabled control ignores responses, so nothing is appended or drawn.
          if (!this.Enabled) return;

            if (e.Usable)
            {
                // Responses for any security other than the current one are dropped. This keeps
                // data from a previously selected security out of the list.
                if (BRITEZA.XTrend.Common.Custom.Data.SecurityExchange == e.Data.SecurityExchange && BRITEZA.XTrend.Common.Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    BRITEZA.XTrend.Common.Custom.Data.SED.KMinedRealTimeDataList.Add(new KMinedRealTimeData[] { e.Data });

                    this.categoryMoneyFlowRealView.Draw();
                    this.categoryTradeRealView.Draw();
                    this.totalMoneyFlowRealView.Draw();
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            this.securtyExchange = BRITEZA.XTrend.Common.Custom.Data.SecurityExchange;
            this.securityID = BRITEZA.XTrend.Common.Custom.Data.SecurityID;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Redraws only when the target says it affects this control.
            if(e.Data.Affect(this))
            {   
                this.categoryMoneyFlowRealView.Draw();
                this.categoryTradeRealView.Draw();
                this.totalMoneyFlowRealView.Draw();
            }
        }

        public void lblHint_Paint(object sender, PaintEventArgs e)
        {
            // Draws a solid border around the label in the shared style's foreground color.
            ControlPaint.DrawBorder(e.Graphics, this.lblHint.ClientRectangle, BRITEZA.XTrend.Common.Custom.Style.ForeColor,ButtonBorderStyle.Solid);
        }
        #endregion
        #region InnerFunction
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/RefreshNewData")]
        public void OnRefreshNewsData(object sender, EventArgs e)
        {
            // Skips the requests only when the control is hidden and NeedRequest is false.
            if ((!this.Visible) && (!this.needrequest))
            {
                return;
            }
            
               quickWin.Request50001(BRITEZA.XTrend.Common.Custom.Data.SecurityExchange, BRITEZA.XTrend.Common.Custom.Data.SecurityID);
                MinuteMinedData mm = BRITEZA.XTrend.Common.Custom.Data.SED.MinuteMinedDataList[BRITEZA.XTrend.Common.Custom.Data.SecurityExchange,BRITEZA.XTrend.Common.Custom.Data.SecurityID];
            
                if (mm != null && mm.Items != null && mm.SecurityExchange == BRITEZA.XTrend.Common.Custom.Data.SecurityExchange && mm.SecurityID == BRITEZA.XTrend.Common.Custom.Data.SecurityID)
                {
                    // The minute count is clamped to 1..241 before being sent as a short. For
                    // example, 0 becomes 1, 300 becomes 241, and 120 stays 120.
                    int count = mm.Count;
                   count = count < 1 ? 1 : count;
                    count = Math.Min(241, count);
                    quickWin.Request50003(BRITEZA.XTrend.Common.Custom.Data.SecurityExchange, BRITEZA.XTrend.Common.Custom.Data.SecurityID, 0, Convert.ToInt16(count));
                }
                else
                {
                   // With no matching minute data, a single item is requested.
                   quickWin.Request50003(BRITEZA.XTrend.Common.Custom.Data.SecurityExchange, BRITEZA.XTrend.Common.Custom.Data.SecurityID, 0, (short)1);
                }
            
        }
        #endregion
    }
}
