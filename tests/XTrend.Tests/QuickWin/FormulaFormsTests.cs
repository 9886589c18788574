using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.FS;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.QuickWinTools
{
    // The formula engines keep their tables in static Globals, as in the formula tests.
    [Collection("Formula")]
    public class FormulaFormsTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Messages(Form form, string name)
        {
            return Find<ListBox>(form, name).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void IndicatorEditorListsTheLibraryAndSavesAFormulaOnceItCompiles()
        {
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]));
            string file = Path.Combine("system", "idx", "QWT.fs");
            using (MainFSForm form = workItem.Items.AddNew<MainFSForm>("_view_MainFSForm"))
            {
                form.Init();
                form.Show();
                TreeView tree = Find<TreeView>(form, "tvIndex");
                Assert.Contains("KDJ", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nPARA N;\nCODE\n  X = MA(CLOSE, N)\nEND";
                Find<Button>(form, "btnCompile").PerformClick();
                Assert.Equal(new[] { "行 6列 1: 缺少 分号" }, Messages(form, "lstErrors"));

                Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nPARA N;\nCODE\n  X = MA(CLOSE, N);\nEND";
                Find<TextBox>(form, "txtParas").Text = "5";
                Find<Button>(form, "btnSave").PerformClick();
                try
                {
                    Assert.True(File.Exists(file));
                    TreeNode saved = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "QWT");
                    Assert.Equal(new[] { "X" }, saved.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Contains("已保存 QWT", Messages(form, "lstErrors"));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ScreeningManagerSavesASolutionAndTestsItOnTheChartsStock()
        {
            if (Custom.Data[Const.ExchangeOfSHA].StaticInfoList.IndexOf("600000") < 0)
                Custom.Data[Const.ExchangeOfSHA].StaticInfoList.Add(new SecurityStaticInfo { SecurityID = "600000", Symbol = "浦发银行" });
            Custom.Data.SetCurrent(Const.ExchangeOfSHA, "600000");
            Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(new float[] { 8, 12, 9, 15 }.Select((c, i) => new KLineDataItem
            {
                TradeDate = 20240102 + i, OpenPx = c, HighPx = c, LowPx = c, LastPx = c, TradeQty = 100 * c, TradeValue = 1000 * c
            }));
            string file = Path.Combine(Path.GetDirectoryName(typeof(SLNManagement).Assembly.Location), "system", "sln", "放量.sln");

            using (SLNManagement form = new AppWorkItem().Items.AddNew<SLNManagement>("_view_SLNManagement"))
            {
                form.Init();
                form.Show();
                Find<Button>(form, "btnNew").PerformClick();
                Find<TextBox>(form, "txtCode").Text = "NAME 放量\nPERIOD DAY\nCODE\n  VOL > 1000\nEND\n";
                Find<Button>(form, "btnSave").PerformClick();
                try
                {
                    ListView list = Find<ListView>(form, "lvSln");
                    Assert.True(list.Items.ContainsKey("放量"));
                    Assert.True(list.Items["放量"].Selected);

                    Find<Button>(form, "btnTest").PerformClick();
                    Assert.Equal(new[] { "放量：600000 共 4 根K线，满足 2 根，最新一根满足" }, Messages(form, "lstMessages"));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
