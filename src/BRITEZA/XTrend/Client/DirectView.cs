/*
 * Home-page panel of market links. Each link's Tag holds a group and an optional item, and
 * clicking a link asks the injected LinkController to jump there.
 */
using System;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页的“大盘风向标”栏目：每个链接经 LinkController 跳到其栏目（Tag 为“栏目组,栏目项”）。
    /// </summary>
    public class DirectView : JPart
    {
        private LinkController linkController = null;

        public DirectView()
        {
            this.Text = "大盘风向标";
            // AddLink returns the new link, so the Tag is set on the same object the handler later
            // receives as sender.
            AddLink("上证指数", jLink_Click).Tag = "Market,SZZS";
            AddLink("深证成指", jLink_Click).Tag = "Market,SZCZ";
            AddLink("上证A股", jLink_Click).Tag = "Market,SHAQuote";
            AddLink("深证A股", jLink_Click).Tag = "Market,SZAQuote";
            AddLink("上证B股", jLink_Click).Tag = "Market,SHBQuote";
            AddLink("深证B股", jLink_Click).Tag = "Market,SZBQuote";
            AddLink("上证指数一览", jLink_Click).Tag = "Market,SHIndexQuote";
            AddLink("中证指数一览", jLink_Click).Tag = "Market,ZZIndexQuote";
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        private void jLink_Click(object sender, EventArgs e)
        {
            string[] ids = ((string)((JLink)sender).Tag).Split(',');
            // A Tag without a comma splits into one part, and null is passed as the item; any
            // parts after the second are ignored.
            linkController.JumpTo(ids[0], ids.Length > 1 ? ids[1] : null);
        }
    }
}
