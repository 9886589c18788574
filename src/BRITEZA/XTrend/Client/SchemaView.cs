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
    /// 导航首页的“经典选股方案”栏目：每个链接执行一个命令，打开其窗口。
    /// </summary>
    public class SchemaView : JPart
    {
        private OperController operController = null;

        public SchemaView()
        {
            this.Text = "经典选股方案";
            AddLink("十大精选股", jLink_Click).Tag = "StockPicking";
            AddLink("股票池", jLink_Click).Tag = "StockPool";
            AddLink("快赢股票池", jLink_Click).Tag = "KYGPC";
            AddLink("选股", jLink_Click).Tag = "XGSC";
            AddLink("策略精选", jLink_Click).Tag = "KYJCJX";
            AddLink("财务分析", jLink_Click).Tag = "CWFX";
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
            // The Tag set in the constructor is the only tie between a label and its command, so
            // renaming a command means changing its string there. OperController must be injected
            // before any click.
            operController.ExecuteCommand((string)((JLink)sender).Tag);
        }
    }
}
