/*
 * Drives the indicator editor and the screening-solution manager against a four-bar day K-line
 * that ShowChart loads for 600000. The editor test compiles faulty and valid code and checks the
 * listed messages. It then saves a formula, edits and saves it again, and reads the computed
 * results back through the accessor. The manager test saves two solutions and tests each on the
 * chart's stock. Both tests delete the files they saved in finally blocks, so later runs start
 * from the same library.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.FS;
using BRITEZA.XTrend.FS.Core;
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
            // Single throws if the name matches no control or more than one, so a missing or
            // duplicated control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Messages(Form form, string name)
        {
            // The cast to string throws if any listed item is not a string.
            return Find<ListBox>(form, name).Items.Cast<string>().ToArray();
        }

        // The chart shows 600000's day K-line with these closes; the volume is 100 times the close.
        private static void ShowChart(params float[] closes)
        {
            // The security is added to the SHA static list only when absent, so repeated calls add
            // no duplicate.
            if (Custom.Data[Const.ExchangeOfSHA].StaticInfoList.IndexOf("600000") < 0)
                Custom.Data[Const.ExchangeOfSHA].StaticInfoList.Add(new SecurityStaticInfo { SecurityID = "600000", Symbol = "浦发银行" });
            Custom.Data.SetCurrent(Const.ExchangeOfSHA, "600000");
            // There is one bar per close, with consecutive trade dates. Open, high, low and last
            // all equal the close. With closes 8, 12, 9, 15 the volumes are 800, 1200, 900, 1500.
            Custom.Data.SED.CurrentKData.GetKLineData(1).ResetItems(closes.Select((c, i) => new KLineDataItem
            {
                TradeDate = 20240102 + i, OpenPx = c, HighPx = c, LowPx = c, LastPx = c, TradeQty = 100 * c, TradeValue = 1000 * c
            }));
        }

        [Fact]
        public void IndicatorEditorListsTheLibraryAndSavesAFormulaOnceItCompiles()
        {
            ShowChart(8, 12, 9, 15);
            AppWorkItem workItem = new AppWorkItem();
            // Registered before the editor form is created from this work item.
            workItem.Services.Add(new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]));
            string file = Path.Combine("system", "idx", "QWT.fs");
            using (MainFSForm form = workItem.Items.AddNew<MainFSForm>("_view_MainFSForm"))
            {
                form.Init();
                form.Show();
                TreeView tree = Find<TreeView>(form, "tvIndex");
                Assert.Contains("KDJ", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // There is no semicolon after the MA statement, so the error points at row 6
                // column 1, the start of the END line.
                Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nPARA N;\nCODE\n  X = MA(CLOSE, N)\nEND";
                Find<Button>(form, "btnCompile").PerformClick();
                Assert.Equal(new[] { "行 6列 1: 缺少 分号" }, Messages(form, "lstErrors"));
                // A name that is neither declared, an indicator nor a function fails the tree check that loading runs
                Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nCODE\n  X = NOSUCHFN(CLOSE);\nEND";
                Find<Button>(form, "btnCompile").PerformClick();
                // Column 7 is where NOSUCHFN begins: two spaces, X, space, =, space, then the
                // name.
                Assert.Equal(new[] { "行 4列 7: 调用的指标不存在!" }, Messages(form, "lstErrors"));

                // Compiled, saved, then edited and saved again: the library holds the last one, computed from the chart
                Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nPARA N;\nCODE\n  X = MA(CLOSE, N);\nEND";
                // Gives the parameter N the value 2 for the compile and save below.
                Find<TextBox>(form, "txtParas").Text = "2";
                Find<Button>(form, "btnCompile").PerformClick();
                Assert.Equal(new[] { "编译通过" }, Messages(form, "lstErrors"));
                Find<Button>(form, "btnSave").PerformClick();
                try
                {
                    Assert.True(File.Exists(file));
                    // This edit is saved without a recompile; the result check below shows the
                    // library still takes the edited version.
                    Find<TextBox>(form, "txtCode").Text = "NAMESPACE QWT;\nRES X;\nPARA N;\nCODE\n  X = MA(CLOSE, N) * 2;\nEND";
                    Find<Button>(form, "btnSave").PerformClick();
                    TreeNode saved = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "QWT");
                    Assert.Equal(new[] { "X" }, saved.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Contains("已保存 QWT", Messages(form, "lstErrors"));
                    ReturnType rt;
                    // Worked example for MA(CLOSE, 2) over 8, 12, 9, 15: from the second bar it
                    // gives 10, 10.5 and 12, which doubled are 20, 21 and 24. The first bar lacks
                    // two closes and reads 0.
                    Assert.Equal(new object[] { 0.0, 20.0, 21.0, 24.0 }, IAccessorFactroy.GetIAccessor().GetResultsFromIdx("QWT", "X", 0, null, out rt));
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
            ShowChart(8, 12, 9, 15);
            // The path the save is expected to write: beside the assembly holding SLNManagement,
            // under system/sln, named as the solution.
            string file = Path.Combine(Path.GetDirectoryName(typeof(SLNManagement).Assembly.Location), "system", "sln", "放量.sln");
            string financial = Path.Combine(Path.GetDirectoryName(file), "流通.sln");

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
                    // VOL > 1000 with volumes 800, 1200, 900, 1500 holds on the second and fourth
                    // bars. That gives 2 of 4, and the latest bar satisfies it.
                    Assert.Equal(new[] { "放量：600000 共 4 根K线，满足 2 根，最新一根满足" }, Messages(form, "lstMessages"));

                    // The chart's data source leaves the financial functions out: the engine's message is listed
                    Find<Button>(form, "btnNew").PerformClick();
                    Find<TextBox>(form, "txtCode").Text = "NAME 流通\nPERIOD DAY\nCODE\n  FLSHARES(1, 0) > 0\nEND\n";
                    Find<Button>(form, "btnSave").PerformClick();
                    Find<Button>(form, "btnTest").PerformClick();
                    // Only the prefix is asserted; the rest is the engine's own message text.
                    Assert.StartsWith("流通：600000 FLSHARES: ", Assert.Single(Messages(form, "lstMessages")));
                }
                finally
                {
                    // Runs whether or not the assertions passed. File.Delete does not throw when a
                    // file is absent.
                    File.Delete(file);
                    File.Delete(financial);
                }
            }
        }
    }
}
