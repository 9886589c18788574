/*
 * Tests of formula and indicator management. The command tests run SelfArg and SelfSolutiong on a
 * new work item and read the modal editor's tree or list through Shell.WhileModal. The solution
 * tests first use WriteSolution to put a scheme file in the system/sln folder beside the
 * SLNManagement assembly, once valid and once with an incomplete condition, and delete it in
 * finally. The indicator tests show FrmGuideManage and FrmGuidePicker directly. They compare their
 * text and selection with Guide.Create and Guide.GetTypes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.FS;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Formula and indicator management (jobs L): the formula and solution editors of the commands
    /// SelfArg and SelfSolutiong (their editing is in QuickWin/FormulaFormsTests), and the
    /// indicator manager and picker, which no screen opens.
    /// </summary>
    [Collection("Formula")]
    public class FormulaManagementTests
    {
        [Fact]
        public void TheFormulaCommandOpensTheEditorOnTheBackEndsLibrary()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // WhileModal returns what the callback computes inside the modal editor, here the
            // texts of the tree's top-level nodes.
            string[] library = Shell.WhileModal(() => workItem.Commands["SelfArg"].Execute(),
                dialog => Shell.Find<TreeView>(Assert.IsType<MainFSForm>(dialog)).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Contains("KDJ", library);
        }

        /// <summary>Writes the scheme 缩量 into the folder the scheme manager loads from.</summary>
        private static string WriteSolution(string code)
        {
            // The folder sits beside the assembly that holds SLNManagement. CreateDirectory does
            // nothing when the folder already exists.
            string folder = Path.Combine(Path.GetDirectoryName(typeof(SLNManagement).Assembly.Location), "system", "sln");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "缩量.sln");
            File.WriteAllText(file, code);
            return file;
        }

        [Fact]
        public void TheSolutionCommandListsTheSavedSolutions()
        {
            string file = WriteSolution("NAME 缩量\nPERIOD DAY\nCODE\n  VOL < 1000\nEND\n");
            try
            {
                AppWorkItem workItem = Shell.NewWorkItem();
                string[] listed = Shell.WhileModal(() => workItem.Commands["SelfSolutiong"].Execute(),
                    dialog => Shell.Find<ListView>(Assert.IsType<SLNManagement>(dialog)).Items.Cast<ListViewItem>().Select(i => i.Name).ToArray());
                Assert.Contains("缩量", listed);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ASolutionThatFailedToLoadIsSavedOnceCorrected()
        {
            // The condition lacks its right-hand value, so loading this scheme fails and it must
            // not be listed.
            string file = WriteSolution("NAME 缩量\nPERIOD DAY\nCODE\n  VOL <\nEND\n");
            try
            {
                // AddNew creates the form inside a new work item; Init runs before Show so that
                // the list is loaded from the folder.
                using (SLNManagement form = Shell.NewWorkItem().Items.AddNew<SLNManagement>("_view_SLNManagement"))
                {
                    form.Init();
                    form.Show();
                    ListView list = Shell.Find<ListView>(form);
                    Assert.False(list.Items.ContainsKey("缩量"));
                    ((Button)form.Controls.Find("btnNew", true)[0]).PerformClick();
                    // The corrected scheme keeps the same name, so after saving it is listed under
                    // the key 缩量.
                    form.Controls.Find("txtCode", true)[0].Text = "NAME 缩量\nPERIOD DAY\nCODE\n  VOL < 1000\nEND\n";
                    ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
                    Assert.True(list.Items.ContainsKey("缩量"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheIndicatorManagerShowsTheChosenIndicatorsDescriptionAndParameters()
        {
            using (FrmGuideManage manage = new FrmGuideManage())
            {
                manage.Show();
                // DoEvents lets the load handlers run before the controls are read.
                Application.DoEvents();
                TextBox description = (TextBox)manage.Controls.Find("txtDescription", true)[0];
                // Before any choice, the description shown is that of ASI.
                Assert.Equal(Guide.Create("BRITEZA.XTrend.Data.ASI").Description, description.Text);

                TreeView types = Shell.Find<TreeView>(Shell.Find<GuideTypeList>(manage));
                // The type nodes must appear in exactly this order, by their texts.
                Assert.Equal(new[] { "价格指标", "指标", "成交量指标" }, types.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Matching KDJ followed by a space keeps any longer name beginning with KDJ from
                // being picked.
                TreeNode kdj = types.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith("KDJ "));
                types.SelectedNode = kdj;
                Assert.Equal(Guide.Create("BRITEZA.XTrend.Data.KDJ").Description, description.Text);
                // At least one panel of the settings control must have child controls, the
                // parameters of the chosen indicator.
                Assert.Contains(Shell.Find<GuideSettingControl>(manage).Controls.Cast<Control>(), c => c is Panel && c.Controls.Count > 0);
            }
        }

        [Fact]
        public void TheIndicatorPickerGivesTheIndicatorChosen()
        {
            using (FrmGuidePicker picker = new FrmGuidePicker())
            {
                picker.Show();
                Application.DoEvents();
                TreeView types = Shell.Find<TreeView>(picker);
                // No indicator is chosen until a node is selected.
                Assert.Equal(string.Empty, picker.GuideTypeName);
                // 成交量指标
                TreeNode volume = types.Nodes[2].Nodes[0];
                types.SelectedNode = volume;
                // The node's Tag holds a System.Type, which must be among the volume indicator
                // types, and its full name is what the picker reports.
                Assert.Contains((System.Type)volume.Tag, Guide.GetTypes(GuideTargetType.Volume));
                Assert.Equal(((System.Type)volume.Tag).FullName, picker.GuideTypeName);
            }
        }
    }
}
