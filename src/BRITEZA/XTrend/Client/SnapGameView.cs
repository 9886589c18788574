/*
 * Fills a JPart with seven links whose Tags are command names. Clicking a link hands its name to
 * the injected OperController, which executes that command.
 */
using System;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页的“盘口博弈”栏目：每个链接执行一个命令，打开其窗口。
    /// </summary>
    public class SnapGameView : JPart
    {
        private OperController operController = null;

        public SnapGameView()
        {
            this.Text = "盘口博弈";
            AddLink("主力盘口", jLink_Click).Tag = "QWZLSD";
            AddLink("主力单排序", jLink_Click).Tag = "ZLDSort";
            AddLink("总资金排序", jLink_Click).Tag = "ZZJSort";
            AddLink("快赢排序", jLink_Click).Tag = "QWSort";
            AddLink("监测排序", jLink_Click).Tag = "JCSort";
            AddLink("盘中扫描", jLink_Click).Tag = "InTrading";
            AddLink("Level-2统计", jLink_Click).Tag = "L2Total";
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
            // The cast assumes the sender is a JLink, and the Tag is passed on unchecked.
            // OperController must be injected before the first click, because it is used without a
            // null check.
            operController.ExecuteCommand((string)((JLink)sender).Tag);
        }
    }
}
