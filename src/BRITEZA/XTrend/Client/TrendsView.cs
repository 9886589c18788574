/*
 * Fills a JPart with six links whose Tags are command names. Clicking a link hands its name to the
 * injected OperController, which executes that command.
 */
using System;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页的“行业监测”栏目：每个链接执行一个命令，打开其窗口。
    /// </summary>
    public class TrendsView : JPart
    {
        private OperController operController = null;

        public TrendsView()
        {
            this.Text = "行业监测";
            AddLink("行业资金流向", jLink_Click).Tag = "MarketFunsFlow";
            AddLink("权重资金流向", jLink_Click).Tag = "QZFunsFlow";
            AddLink("A股资金累计净流入", jLink_Click).Tag = "AInFlow";
            AddLink("板块轮盘", jLink_Click).Tag = "MarketGraph";
            AddLink("机构研究与资金", jLink_Click).Tag = "JGYJYZ";
            AddLink("风云看盘", jLink_Click).Tag = "QWFYB";
        }

        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        /// <summary>
        /// 链接的 Tag 为命令名。
        /// </summary>
        private void jLink_Click(object sender, EventArgs e)
        {
            // The sender must be a JLink, and its Tag is passed through unchecked. OperController
            // must be injected before the first click.
            operController.ExecuteCommand((string)((JLink)sender).Tag);
        }
    }
}
