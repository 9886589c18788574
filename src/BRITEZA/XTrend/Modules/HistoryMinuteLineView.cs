/*
 * A dialog hosting a minute-line chart that is loaded or emptied in response to the
 * HistoryMinuteLineShown topic. When the event's Tag is true, it enables the chart, titles the
 * window with symbol, security ID and date, and hands the chart a target carrying the trade date.
 * When Tag is false, it disables the chart and sends it a close-view call for itself.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Config;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Drawing;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public partial class HistoryMinuteLineView : FrmDialog
    {
        public HistoryMinuteLineView()
        {
            InitializeComponent();
            Icon = Custom.GetFormIcon();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/HistoryMinuteLineShown")]
        public void OnHistoryMinuteLineShown(object sender, JEventArgs<int, bool> e)
        {
            if (e.Tag)
            {
                this.minuteLineCombine.Enabled = true;
                // A Data value of 0 puts the market overview's original date in the title, while
                // the TradeDate parameter below still carries the raw value, "0".
                this.Text = string.Format("{0}[{1}] {2}", Custom.Data.SED.CurrentStaticInfo.Symbol, Custom.Data.SecurityID, (e.Data == 0 ? Custom.Data.SED.MarketOverview.OrigDate : e.Data).Convert());
                Target target = new Target();
                target.ID = typeof( MinuteLineCombine ).FullName;
                target.Type = TargetType.UserControl;
                target.AddParameter("TradeDate", string.Format("{0}", e.Data));
                this.minuteLineCombine.OnEntryView(null, new JEventArgs<Target>(target));
            }
            else
            {
                this.minuteLineCombine.Enabled = false;
                this.minuteLineCombine.OnCloseView(null ,new JEventArgs<object>(this.minuteLineCombine));
            }
        }
    }
}
