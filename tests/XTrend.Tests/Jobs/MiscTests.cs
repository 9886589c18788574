using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Miscellaneous (jobs N): the web platforms of the main menu, the external tools and the
    /// ex-rights history.
    /// </summary>
    public class MiscTests
    {
        private static ToolStripItem MenuItem(ShellForm shell, string menu, string item)
        {
            ToolStripMenuItem top = shell.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == menu);
            return top.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item);
        }

        [Fact]
        public void TheWebPlatformsOpenTheirWindowsFromTheMenu()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);

            // 融资融券: a fixed-size dialog, shown once however often it is asked for.
            MenuItem(shell, "资讯", "融资融券").PerformClick();
            RZRQView rzrq = workItem.Items.Get<RZRQView>("_view_rzrq");
            Assert.True(rzrq.Visible);
            Assert.Equal(FormBorderStyle.FixedDialog, rzrq.FormBorderStyle);
            Assert.Equal("融资融券", rzrq.Text);
            MenuItem(shell, "资讯", "融资融券").PerformClick();
            Assert.Single(Application.OpenForms.OfType<RZRQView>());
            rzrq.Close();

            // 发布平台: a new window each time.
            MenuItem(shell, "资讯", "发布平台").PerformClick();
            FrmFBPT news = Application.OpenForms.OfType<FrmFBPT>().Single();
            news.Close();

            // 大赛观摩台 in the main window.
            MenuItem(shell, "资讯", "大赛观摩台").PerformClick();
            Assert.IsType<advGMT>(workItem.Workspaces["mainWorkspace"].ActiveSmartPart);
        }

        [Fact]
        public void TheContestPageOpensFromTheNavigationForTheSignedInUser()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            StartAndSettingsTests.SignIn(workItem);
            MenuItem(shell, "资讯", "投资备选").PerformClick();
            // The tree comes in the background.
            Assert.True(Shell.Until(() => workItem.Items.Get<NaviView>("_navi_Game") != null && workItem.Items.Get<NaviView>("_navi_Game").SelectNode("G301")));
            // (Its page signs the user in with his name and password; Mono's browser loads none.)
            Assert.IsType<ADCombine>(workItem.Workspaces["subWorkspace"].ActiveSmartPart);
        }

        [Fact]
        public void AnyPageOpensInAWindowOnDemand()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            AppController app = Shell.App(workItem);
            app.OnShowGGXX(null, new JEventArgs<string>("http://127.0.0.1/"));
            GGTXView page = workItem.Items.Get<GGTXView>("_view_ggxx");
            Assert.True(page.Visible);
            Assert.False(page.Modal);
            page.Close();
            // A closed window is made anew.
            app.OnShowGGXX(null, new JEventArgs<string>("http://127.0.0.1/"));
            Assert.NotSame(page, workItem.Items.Get<GGTXView>("_view_ggxx"));
            workItem.Items.Get<GGTXView>("_view_ggxx").Close();

            Assert.True(Shell.WhileModal(() => app.OnShowIE(null, new JEventArgs<string>("http://127.0.0.1/")), dialog => dialog is GGTXView));
        }

        [Fact]
        public void ExternalToolsAreRegisteredEditedAndRemoved()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ThirdPartyXmlHandler.filePath = Path.Combine(Path.GetTempPath(), "ThirdPartyValue.xml");
            File.Delete(ThirdPartyXmlHandler.filePath);
            string[][] lists = Shell.WhileModal(() => workItem.Commands["OutTool"].Execute(), dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                ListBox programs = Shell.Find<ListBox>(dialog);
                Func<string, Button> button = text => dialog.Controls.OfType<Button>().Single(b => b.Text == text);
                boxes[0].Text = "记事本";
                boxes[1].Text = "/usr/bin/gedit";
                boxes[2].Text = "a.txt";
                button("添加").PerformClick();
                string[] added = programs.Items.Cast<ProgramDetailInfo>().Select(p => p.Name + " " + p.Argument).ToArray();
                boxes[2].Text = "b.txt";
                button("修改").PerformClick();
                string[] edited = programs.Items.Cast<ProgramDetailInfo>().Select(p => p.Name + " " + p.Argument).ToArray();
                programs.SelectedIndex = 0;
                button("删除").PerformClick();
                return new[] { added, edited, programs.Items.Cast<ProgramDetailInfo>().Select(p => p.Name).ToArray() };
            });
            Assert.Equal(new[] { "记事本 a.txt" }, lists[0]);
            Assert.Equal(new[] { "记事本 b.txt" }, lists[1]);
            Assert.Empty(lists[2]);
        }

        [Fact]
        public void TheExRightsHistoryListsTheStocksBonusesWithTheChosenOneSelected()
        {
            // FrmBonus: no screen opens it.
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            StockBonus bonus = Custom.Data[1].StockBonusList["600000"];
            Assert.NotEmpty(bonus.Items);
            BonusAndDividendItem last = bonus.Items.Last();
            using (FrmBonus form = new FrmBonus(bonus, last, Custom.Data[1].StaticInfoList["600000"]))
            {
                form.Show();
                DataGridView grid = Shell.Find<DataGridView>(form);
                Assert.Equal(bonus.Items.Length, grid.Rows.Count);
                Assert.Equal(last.ExDate.ToString("####-##-##"), grid.CurrentRow.Cells["复权日期"].Value);
                Assert.Equal((last.Bonus * 10).ToString(), grid.CurrentRow.Cells["利润分红"].Value);
                Assert.Equal("-", grid.CurrentRow.Cells["配股价格"].Value);
            }
        }
    }
}
