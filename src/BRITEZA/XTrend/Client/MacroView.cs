/*
 * Maps each of eight links to a report key and asks the injected LinkController to jump to
 * "Report" with that key. The choice depends on the clicked link's Text, so the labels in the
 * designer and the case strings here must stay identical.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;

using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Client
{
    public partial class MacroView : JPart
    {
        /// <summary>
        /// Null until LinkController is assigned; it must be set before the first click.
        /// </summary>
        LinkController linkController = null;

        public MacroView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public BRITEZA.XTrend.Modules.LinkController LinkController
        {
            set { linkController = value; }
        }

        private void jLink_Click(object sender, EventArgs e)
        {
            // A text matching no case does nothing, whereas InvestView still jumps in that case.
            switch ((sender as JLink).Text)
            {
                case "国民生产总值":
                    linkController.JumpTo("Report", "GDP");
                    break;
                case "消费者物价指数":
                    linkController.JumpTo("Report", "CPI");
                    break;
                case "生产者物价指数":
                    linkController.JumpTo("Report", "PPI");
                    break;
                case "货币供应量":
                    linkController.JumpTo("Report", "M");
                    break;
                case "人民币汇率":
                    linkController.JumpTo("Report", "Exc");
                    break;
                case "人民币利率":
                    linkController.JumpTo("Report", "Int");
                    break;
                case "进出口":
                    linkController.JumpTo("Report", "ImExp");
                    break;
                case "外汇储备":
                    linkController.JumpTo("Report", "ForExch");
                    break;
            }
        }
    }
}
