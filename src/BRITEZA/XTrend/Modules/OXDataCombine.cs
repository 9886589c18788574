/*
 * Hosts an OXDataControl chart as a smart part and keeps it current: the chart is re-initialized
 * and redrawn when the shared security data changes while the view is enabled, when the chart
 * itself raises OnCalculate, and when an EntryView event affects this view. While enabled, it also
 * answers the IsAllowToReal query with false.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("OX图")]
    public partial class OXDataCombine : JStockView<OXDataControl>
    {
        public OXDataCombine()
        {
            InitializeComponent();
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                // A disabled view ignores security changes and is not redrawn until a later
                // trigger.
                if (!Enabled)
                {
                    return;
                }
                DataChart.Init();
                DataChart.Draw();
            };

            DataChart.OnCalculate += delegate(object sender, EventArgs e)
            {
                // Init is called before Draw in each handler here.
                DataChart.Init();
                DataChart.Draw();
            };
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                DataChart.Init();
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            // Only ever writes false, so a disabled view leaves whatever value other subscribers
            // set.
            if (Enabled)
            {
                e.Data = false;
            }
        }
    }
}
