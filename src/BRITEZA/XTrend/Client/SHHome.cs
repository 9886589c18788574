/*
 * Builds a home page from a zoomed image, 160 pixels high and docked to the top, with nine links
 * below it in rows of three. Each link's Tag holds a command name. A click looks that name up in
 * the AppController's work item Commands and executes it. AppController must be set before the
 * first click, because the handler uses it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 首页（命令 FirstPage）：首页图片下是各产品页的链接，每个链接执行一个命令，
    /// 在主窗口中打开其页面。
    /// </summary>
    [SmartPart]
    public class SHHome : UserControl
    {
        private AppController appController = null;
        /// <summary>
        /// Number of links added so far; AddLink takes the current value as the new link's position
        /// index and then increments it.
        /// </summary>
        private int links = 0;

        public SHHome()
        {
            PictureBox picture = new PictureBox();
            picture.Dock = DockStyle.Top;
            picture.Height = 160;
            picture.Image = Properties.Resources.SHHome;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(picture);

            AddLink("个股透析", "GGTX");
            AddLink("产业透视", "CYTM");
            AddLink("热点决策", "RDJC");
            AddLink("选股", "XGSC");
            AddLink("快赢股票池", "KYGPC");
            AddLink("PSO股票池", "PSOGPC");
            AddLink("财务分析", "CWFX");
            AddLink("策略精选", "KYJCJX");
            AddLink("大赛观摩台", "DSGMT");
        }

        public AppController AppController
        {
            set { appController = value; }
        }

        /// <summary>
        /// 图片下加一个链接，三列排列；Tag 为命令名
        /// </summary>
        private void AddLink(string text, string command)
        {
            int index = links++;
            JLink link = new JLink();
            link.Name = command;
            link.Text = text;
            link.Tag = command;
            link.TextAlign = ContentAlignment.MiddleCenter;
            link.Cursor = Cursors.Hand;
            // The column is index % 3 and the row is index / 3. For example, the fifth link (index
            // 4) lands at x = 30 + 1*150 = 180 and y = 180 + 1*36 = 216, with a width of 130 and a
            // height of 26.
            link.SetBounds(30 + (index % 3) * 150, 180 + (index / 3) * 36, 130, 26);
            link.Click += new EventHandler(link_Click);
            this.Controls.Add(link);
        }

        private void link_Click(object sender, EventArgs e)
        {
            appController.WorkItem.Commands[(string)((JLink)sender).Tag].Execute();
        }
    }
}
