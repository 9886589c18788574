/*
 * Turns a click on any of the eight designer-created links into one navigation request. The
 * clicked link's Text picks a sub-module key, which is added as the "SubModule" parameter of a
 * Target whose ID is the full type name of InvestOpportunityNav. That Target is then passed to the
 * injected LinkController.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;

using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Client
{
    public partial class InvestView : JPart
    {
        /// <summary>
        /// Stays null until LinkController is assigned, so it must be set before the first click
        /// reaches jLink_Click.
        /// </summary>
        LinkController linkController = null;

        public InvestView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only injection point marked CreateNew; jLink_Click is its only reader, through the
        /// field.
        /// </summary>
        [CreateNew]
        public BRITEZA.XTrend.Modules.LinkController LinkController
        {
            set { linkController = value; }
        }

        private void jLink_Click(object sender, EventArgs e)
        {
            Target t = new Target();
            t.ID = typeof(InvestOpportunityNav).FullName;
            t.Type = TargetType.Main;

            // The case labels must match the Text values set in the designer exactly. A link whose
            // text matches none still jumps, but with no SubModule parameter.
            switch ((sender as JLink).Text)
            {
                case "目标涨幅最大":
                    t.AddParameter("SubModule", "MaxWeighPricePct");
                    break;
                case "投资评级调高":
                    t.AddParameter("SubModule", "InvestRatingUp");
                    break;
                case "明星分析师推荐":
                    t.AddParameter("SubModule", "StarAnalystRecommondStocks");
                    break;
                case "投资评级调低":
                    t.AddParameter("SubModule", "InvestRatingDown");
                    break;
                case "盈利预测调高":
                    t.AddParameter("SubModule", "EarningForcastUp");
                    break;
                case "盈利预测调低":
                    t.AddParameter("SubModule", "EarningForcastDown");
                    break;
                case "机构关注度最高":
                    t.AddParameter("SubModule", "MaxRatingCount");
                    break;
                case "机构首次关注":
                    t.AddParameter("SubModule", "InstituteFirstConcern");
                    break;
            }

            linkController.JumpTo("OrganizationResearch", "Invest", t);
        }
    }
}
