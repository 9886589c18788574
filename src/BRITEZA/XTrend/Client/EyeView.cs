/*
 * Home-page panel of research and personal links, each jumping through the injected LinkController
 * to the group and item named in its Tag.
 */
using System;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页的“星辰视点”栏目：每个链接经 LinkController 跳到其栏目（Tag 为“栏目组,栏目项”）。
    /// </summary>
    public class EyeView : JPart
    {
        private LinkController linkController = null;

        public EyeView()
        {
            this.Text = "星辰视点";
            AddLink("机构研究报告", jLink_Click).Tag = "OrganizationResearch,Report";
            AddLink("投资机会", jLink_Click).Tag = "OrganizationResearch,Invest";
            // These tags have no comma, so Split gives one part and JumpTo receives null as the
            // item.
            AddLink("研报浏览", jLink_Click).Tag = "MenuReportRes";
            AddLink("我的股票", jLink_Click).Tag = "PersonalShare";
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        private void jLink_Click(object sender, EventArgs e)
        {
            string[] ids = ((string)((JLink)sender).Tag).Split(',');
            linkController.JumpTo(ids[0], ids.Length > 1 ? ids[1] : null);
        }
    }
}
