/*
 * Hosts four seat views stacked full-size in one panel and switches among them from a toolbar.
 * Clicking toolbar item N brings the matching view to the front. The star and elite views also
 * have Init called on every click, not only the first.
 */
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 统计分析/席位分析
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 席位分析")]
    public partial class SeatCombine : JobView
    {
        public SeatCombine()
        {
            InitializeComponent();

            // The array order defines the Index values in the switch below. The designer leaves
            // Items null, so they are filled here before Init is called.
            jButtonToolbar.Items = new string[] {
                "席位深度分析",  "席位查询", "明星席位", "精锐席位"
            };
            jButtonToolbar.Init();

            jButtonToolbar.ItemClick += (sender, e) =>
            {
                switch (e.Index)
                {
                    case 0:
                        seatAnalysis.BringToFront();
                        break;
                    case 1:
                        seatSearch.BringToFront();
                        break;
                    case 2:
                        starSeat.BringToFront();
                        // Only these two views are re-initialised, and on each click.
                        starSeat.Init();
                        break;
                    case 3:
                        eliteSeat.BringToFront();
                        eliteSeat.Init();
                        break;
                }
            };
        }
    }
}
