using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using Xunit;

namespace XTrend.Tests.Client
{
    /// <summary>
    /// Behind the licence check: the main window signed in to the stand-ins as a login would leave
    /// it, and the ways a view is opened from it.
    /// </summary>
    public class ShellTests : IDisposable
    {
        /// <summary>
        /// The main windows close after each test, once the views' background loads are in (a
        /// later test's message box disables every open window, and a disabled web browser of a
        /// view left open throws under Mono).
        /// </summary>
        public void Dispose()
        {
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            foreach (ShellForm shell in Application.OpenForms.OfType<ShellForm>().ToList())
            {
                shell.Dispose();
            }
        }

        [Fact]
        public void TheMainMenuAndToolStripsAreBuiltFromTheBackEndsNodes()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);

            Assert.Equal(new[] { "系统", "行情", "技术分析", "快赢指标", "财富指标", "资讯", "帮助" },
                shell.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            ToolStripMenuItem analysis = (ToolStripMenuItem)shell.MainMenuStrip.Items[2];
            ToolStripMenuItem fund = analysis.DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == "个股资金");
            Assert.Equal(new[] { "大资金", "中资金", "小资金" }, fund.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

            ToolStrip tools = (ToolStrip)shell.Controls.Find("toolStrip", true)[0];
            Assert.Equal(ToolStripItemAlignment.Right, tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "退出").Alignment);
            // A view's tool-strip group comes and goes with it.
            workItem.Items.AddNew<ViewController>("views").LoadToolStrip("X", true);
            Assert.Contains(tools.Items.Cast<ToolStripItem>(), i => i.Text == "周线");
            workItem.Items.Get<ViewController>("views").LoadToolStrip("X", false);
            Assert.DoesNotContain(tools.Items.Cast<ToolStripItem>(), i => i.Text == "周线");
        }

        [Fact]
        public void AMenuItemOpensItsNavigationTreeWhoseNodeShowsItsView()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            ToolStripMenuItem news = (ToolStripMenuItem)shell.MainMenuStrip.Items[5];
            news.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "统计分析").PerformClick();

            Assert.IsType<BrowserView>(Shell.Active(workItem, "mainWorkspace"));
            // The tree comes in the background; its first leaf (专家排序—股票) opens when it is there.
            Assert.True(Shell.Until(() => Shell.Active(workItem, "subWorkspace") is ExpertOrder));
            ExpertOrder view = (ExpertOrder)Shell.Active(workItem, "subWorkspace");
            ProfitGridView grid = Shell.Find<ProfitGridView>(view);
            Assert.True(Shell.Until(() => grid.DV != null && grid.DV.Count > 0));
        }

        [Fact]
        public void ALinkJumpAndAnFKeyOpenTheNodesTheyName()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);

            // MacroView's 国民生产总值
            workItem.Items.AddNew<LinkController>("link").JumpTo("Report", "GDP");
            Assert.Equal("0", Assert.IsType<MacroDataCombine>(Shell.Active(workItem, "subWorkspace")).ViewId);

            Shell.Press(shell, Keys.F10);
            F10TitleTable title = Shell.Find<F10TitleTable>(Assert.IsType<F10>(Shell.Active(workItem, "subWorkspace")));
            Assert.Equal("600000", title.SecurityId);
            Assert.Equal(Custom.Data.SED.CurrentStaticInfo.Symbol, title.SecurityExchangeName);
            Assert.NotEmpty(title.SecurityExchangeName);

            // F2: the 我的股票 node of the 投资备选 tree
            Shell.Press(shell, Keys.F2);
            Assert.IsType<MyInvestCombine>(Shell.Active(workItem, "subWorkspace"));
        }

        [Fact]
        public void ACommandOpensItsViewAndEscGoesBackThroughTheHistory()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);

            workItem.Commands["StockNews_ToolBar"].Execute();
            IndividualShareNewsCombine news = Assert.IsType<IndividualShareNewsCombine>(Shell.Active(workItem, "mainWorkspace"));
            Assert.Equal("stockcode=600000", news.UrlSearchItem);
            // A jump to a group that is no navigation tree enters its target the same way.
            Target analyst = new Target(typeof(AnalystResearch).FullName);
            analyst.AddParameter("URL", "pub/rss/rss.jsp?classid=76");
            analyst.AddParameter("XSLT", "NULL");
            workItem.Items.AddNew<LinkController>("link").JumpTo("AnalystSche", "A001", analyst);
            Assert.IsType<AnalystResearch>(Shell.Active(workItem, "mainWorkspace"));

            Shell.Press(shell, Keys.Escape);
            Assert.Same(news, Shell.Active(workItem, "mainWorkspace"));
            Assert.True(news.Enabled);
        }

        [Fact]
        public void ADialogCommandShowsTheSettingsItEdits()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            string[] shown = Shell.WhileModal(() => workItem.Commands["CommunicationSetting"].Execute(),
                dialog => new[] { dialog.Controls.Find("txtRemotingHost", true)[0].Text, dialog.Controls.Find("txtRemotingPort", true)[0].Text });
            Assert.Equal(new[] { "127.0.0.1", CustomConfig.RemotingPort.ToString() }, shown);
        }
    }
}
