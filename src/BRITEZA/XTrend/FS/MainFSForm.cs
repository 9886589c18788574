/*
 * A WinForms editor for custom indicator formulas. Init loads the library through the accessor and
 * fills the tree with one node per namespace and one child per indicator. Selecting a node finds
 * the stored formula file for that namespace and shows its text and default parameters. Compile
 * parses the edited text with the library tables temporarily cleared, checks the tree against the
 * library, and then puts the tables back. Save writes the compiled result with BinaryFormatter and
 * calls Init again, so the tree shows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.FS.ClientData;
using BRITEZA.XTrend.FS.Core;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.FS
{
    /// <summary>
    /// 自编指标：左边是指标库（后台的系统指标与 system/idx 下的自编指标，按命名空间分组），
    /// 右边编辑所选指标的公式；“编译”检查公式并列出错误（行、列、说明），
    /// “保存”把编译通过的公式存为 system/idx/命名空间.fs 并重新载入指标库。
    /// </summary>
    public class MainFSForm : Form
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory.
        /// </summary>
        private const string IdxPath = @"system/idx";

        private TreeView tvIndex;
        private TextBox txtCode;
        private TextBox txtParas;
        private ListBox lstErrors;
        private Button btnNew;
        private Button btnCompile;
        private Button btnSave;

        /// <summary>
        /// Null until injected; Init passes whatever is set on to the accessor.
        /// </summary>
        private RemotingService remoting = null;
        private IAccessor accessor = IAccessorFactroy.GetIAccessor();

        public MainFSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 后台：系统指标从这里取
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        /// <summary>
        /// 载入指标库（系统指标与自编指标），列出各命名空间及其指标；载入时的错误列在下方
        /// </summary>
        public void Init()
        {
            accessor.Clear();
            accessor.SetDataInterface(ScriptFunctionFactory.CreateFinanceInterface());
            accessor.RENRILINFactory = remoting;
            List<string> errors = accessor.InitIdxFiles();

            tvIndex.BeginUpdate();
            // The tree is rebuilt from scratch on every Init. Nodes are keyed by their text, so
            // Save can find the namespace again with Nodes.Find.
            tvIndex.Nodes.Clear();
            foreach (string ns in accessor.GetAllNamespaces())
            {
                TreeNode node = tvIndex.Nodes.Add(ns, ns);
                foreach (string idx in accessor.GetIdxFromNamespace(ns))
                {
                    node.Nodes.Add(idx, idx);
                }
            }
            tvIndex.EndUpdate();

            // Load errors from InitIdxFiles replace whatever the list showed before.
            lstErrors.Items.Clear();
            foreach (string error in errors)
            {
                lstErrors.Items.Add(error);
            }
        }

        /// <summary>
        /// 选中指标（或命名空间）时显示其所在公式与参数缺省值
        /// </summary>
        private void tvIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // An indicator node's namespace is its parent's text; a top-level node is itself the
            // namespace.
            string ns = e.Node.Parent == null ? e.Node.Text : e.Node.Parent.Text;
            // Custom files come before system files. So when both have the same namespace,
            // compared ignoring case, Find returns the custom formula.
            List<IndexFileInfo> files = new List<IndexFileInfo>(Globals.CustomIndexList);
            files.AddRange(Globals.SystemIndexList);
            IndexFileInfo file = files.Find(delegate(IndexFileInfo f) { return string.Equals(f.ns, ns, StringComparison.OrdinalIgnoreCase); });
            // If no file matches the namespace, the editor is left unchanged.
            if (file == null) return;
            txtCode.Text = file.content;
            txtParas.Text = string.Join(",", file.parasDef.ConvertAll<string>(delegate(double d) { return d.ToString(); }).ToArray());
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            tvIndex.SelectedNode = null;
            // The template lists the sections a formula needs, in order, with an empty CODE body.
            txtCode.Text = "NAMESPACE ;\r\nRES ;\r\nPARA ;\r\nCODE\r\n\r\nEND";
            txtParas.Text = string.Empty;
            lstErrors.Items.Clear();
        }

        private void btnCompile_Click(object sender, EventArgs e)
        {
            if (Compile()) lstErrors.Items.Add("编译通过");
        }

        /// <summary>
        /// 编译通过后把公式存为自编指标文件，再重新载入指标库
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save relies on Compile leaving the parsed file in Globals.TestFileContent.
            if (!Compile()) return;

            FileContent fc = Globals.TestFileContent;
            IndexFileInfo info = new IndexFileInfo();
            info.ns = fc.NameSpace;
            info.content = txtCode.Text;
            info.indexs.AddRange(fc.Idxes.Keys);
            // Defaults are split on ASCII or full-width commas, one per declared PARA. Missing or
            // unparsable values become 0, because TryParse sets 0 on failure. Example: "5，10" with
            // three parameters gives 5, 10, 0; extra values are ignored.
            string[] paras = txtParas.Text.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < fc.ParaList.Count; i++)
            {
                double value = 0;
                if (i < paras.Length) double.TryParse(paras[i].Trim(), out value);
                info.parasDef.Add(value);
            }

            Directory.CreateDirectory(IdxPath);
            // File.Create overwrites an existing file, so saving a namespace again replaces its
            // earlier formula.
            using (FileStream file = File.Create(Path.Combine(IdxPath, info.ns + ".fs")))
            {
                new BinaryFormatter().Serialize(file, info);
            }
            // Reloading rebuilds the tree, so the saved namespace is looked up by key and selected
            // again.
            Init();
            TreeNode[] saved = tvIndex.Nodes.Find(info.ns, false);
            if (saved.Length > 0) tvIndex.SelectedNode = saved[0];
            lstErrors.Items.Add("已保存 " + info.ns);
        }

        /// <summary>
        /// 检查公式（不载入指标库），错误列在下方。所编命名空间按尚未载入时解析，语法树再像载入时一样检查
        /// （引用的指标、函数参数个数），可引用指标库的其他命名空间；检查后指标库复原
        /// </summary>
        private bool Compile()
        {
            lstErrors.Items.Clear();
            Globals.TestFileContent = null;
            // These are shallow copies of both tables: the inner dictionaries and lists are the
            // same objects and are put back as they were.
            SortedDictionary<string, List<FileContent>> files = new SortedDictionary<string, List<FileContent>>(Globals.SymTable);
            SortedDictionary<string, SortedDictionary<string, FileContent>> library = new SortedDictionary<string, SortedDictionary<string, FileContent>>(Globals.NsToIDXTable);
            Globals.SymTable.Clear();
            Globals.NsToIDXTable.Clear();
            try
            {
                IParser parser = ParserFactory.CreateParser(SupportedLanguage.FS, new StringReader(txtCode.Text), true);
                parser.Parse();
                Errors errors = parser.Errors;
                if (errors.count == 0)
                {
                    foreach (KeyValuePair<string, SortedDictionary<string, FileContent>> ns in library)
                    {
                        // Only namespaces the edited text did not define are copied back. This
                        // lets references to other namespaces resolve while keeping the freshly
                        // parsed version of the edited namespace.
                        if (!Globals.NsToIDXTable.ContainsKey(ns.Key)) Globals.NsToIDXTable.Add(ns.Key, ns.Value);
                    }
                    Traverse trav = new Traverse();
                    trav.checkTrees();
                    // The checking errors replace the parse errors, which had to be zero to reach
                    // this point.
                    errors = trav.Errors;
                }
                foreach (Error error in errors.ErrorList)
                {
                    lstErrors.Items.Add(error.ToString());
                }
                // Both conditions are needed: no errors, and a file recorded in
                // Globals.TestFileContent by the parse.
                return errors.count == 0 && Globals.TestFileContent != null;
            }
            finally
            {
                // Runs even when parsing or checking throws, so an exception does not leave the
                // library cleared.
                Restore(Globals.SymTable, files);
                Restore(Globals.NsToIDXTable, library);
            }
        }

        /// <summary>
        /// Refills the same dictionary object rather than replacing it, so code holding a reference
        /// to the global table sees the restored entries.
        /// </summary>
        private static void Restore<T>(SortedDictionary<string, T> table, SortedDictionary<string, T> saved)
        {
            table.Clear();
            foreach (KeyValuePair<string, T> item in saved)
            {
                table.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// txtCode is added first and is therefore docked last, so its Fill takes the space left by
        /// the tree, button bar and error list.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvIndex = new TreeView();
            this.txtCode = new TextBox();
            this.txtParas = new TextBox();
            this.lstErrors = new ListBox();
            this.btnNew = new Button();
            this.btnCompile = new Button();
            this.btnSave = new Button();
            Panel pnlButtons = new Panel();
            Label lblParas = new Label();
            this.SuspendLayout();
            // 
            // tvIndex
            // 
            this.tvIndex.Dock = DockStyle.Left;
            this.tvIndex.HideSelection = false;
            this.tvIndex.Name = "tvIndex";
            this.tvIndex.Width = 180;
            this.tvIndex.AfterSelect += new TreeViewEventHandler(this.tvIndex_AfterSelect);
            // 
            // txtCode
            // 
            this.txtCode.AcceptsReturn = true;
            this.txtCode.AcceptsTab = true;
            this.txtCode.Dock = DockStyle.Fill;
            this.txtCode.Font = new Font("宋体", 10.5F);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ScrollBars = ScrollBars.Both;
            this.txtCode.WordWrap = false;
            // 
            // pnlButtons
            // 
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 32;
            lblParas.Text = "参数缺省值";
            lblParas.SetBounds(6, 8, 70, 20);
            this.txtParas.Name = "txtParas";
            this.txtParas.SetBounds(80, 5, 150, 21);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.SetBounds(250, 4, 60, 24);
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Text = "编译";
            this.btnCompile.SetBounds(316, 4, 60, 24);
            this.btnCompile.Click += new EventHandler(this.btnCompile_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.SetBounds(382, 4, 60, 24);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            pnlButtons.Controls.AddRange(new Control[] { lblParas, this.txtParas, this.btnNew, this.btnCompile, this.btnSave });
            // 
            // lstErrors
            // 
            this.lstErrors.Dock = DockStyle.Bottom;
            this.lstErrors.Height = 90;
            this.lstErrors.Name = "lstErrors";
            // 
            // MainFSForm
            // 
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.lstErrors);
            this.Controls.Add(this.tvIndex);
            this.Name = "MainFSForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自编指标";
            this.ResumeLayout(false);
        }
    }
}
