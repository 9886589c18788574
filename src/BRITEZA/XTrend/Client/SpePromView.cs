/*
 * Fills a JPart with four links whose Tags are command names. Clicking a link passes its name to
 * the injected OperController, which executes it.
 */
using System;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页的“每日投资提示”栏目：每个链接执行一个命令，打开其窗口。
    /// </summary>
    public class SpePromView : JPart
    {
        private OperController operController = null;

        public SpePromView()
        {
            this.Text = "每日投资提示";
            AddLink("个股要闻", jLink_Click).Tag = "StockNews_ToolBar";
            AddLink("研报浏览", jLink_Click).Tag = "MenuReportRes_TB";
            AddLink("上交所公告", jLink_Click).Tag = "SHGG";
            AddLink("深交所公告", jLink_Click).Tag = "SZGG";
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
            // The Tag string is the only tie between a link and its command, and OperController
            // must be set before any click.
            operController.ExecuteCommand((string)((JLink)sender).Tag);
        }
    }
}
