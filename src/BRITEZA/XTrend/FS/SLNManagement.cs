/*
 * Lists the scheme files loaded by a shared ISLNVisitor, lets the user edit the selected scheme's
 * text, save it to its own file or to a new file named after its NAME line, delete it, and test it
 * against the current stock. Every change on disk is followed by Init, which clears and reloads
 * the visitor and rebuilds the list from Globals.SymTable. Each list item carries the scheme name
 * in Name and the full file path in Tag, and the handlers rely on both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRITEZA.RENRILIN.FS.SLNCore;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.FS.ClientData;

namespace BRITEZA.XTrend.FS
{
    /// <summary>
    /// 选股方案管理：列出程序目录下 system/sln 中的方案（名称、周期、文件），编辑、保存、删除方案，
    /// 并对当前K线图上的股票“测试”所选方案：逐根K线是否满足条件。
    /// </summary>
    public class SLNManagement : Form
    {
        private ListView lvSln;
        private TextBox txtCode;
        private ListBox lstMessages;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnTest;

        /// <summary>
        /// One visitor serves the whole form: Init reloads it and Test evaluates with it, so a test
        /// uses what was loaded at the last Init, not unsaved editor text.
        /// </summary>
        private ISLNVisitor visitor = new SLNVisitor();

        public SLNManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 方案文件所在的文件夹（选股引擎从这里载入）
        /// </summary>
        private static string SlnFolder
        {
            // Resolved as system\sln next to the assembly that holds SLNVisitor; new schemes are
            // written here.
            get { return Path.Combine(Path.GetDirectoryName(typeof(SLNVisitor).Assembly.Location), Path.Combine("system", "sln")); }
        }

        /// <summary>
        /// 重新载入全部方案并列出；载入出错的文件列在下方
        /// </summary>
        public void Init()
        {
            // The visitor is cleared first so a reload does not keep schemes from files deleted
            // since, and the data interface is set before the files are loaded.
            visitor.Clear();
            visitor.SetDataInterface(ScriptFunctionFactory.CreateFinanceInterface());
            List<string> errors = visitor.InitAllSlnFiles();

            lvSln.Items.Clear();
            // Each item shows name, period and file name; Name holds the scheme name used by
            // Delete and Test, and Tag holds the full path used by load, save and delete.
            foreach (FileContent fc in Globals.SymTable.Values)
            {
                ListViewItem item = new ListViewItem(new string[] { fc.SLNName, fc.SLNPeriods.ToString(), Path.GetFileName(fc.FileName) });
                item.Name = fc.SLNName;
                item.Tag = fc.FileName;
                lvSln.Items.Add(item);
            }

            lstMessages.Items.Clear();
            foreach (string error in errors)
            {
                lstMessages.Items.Add(error);
            }
        }

        /// <summary>
        /// The list does not allow multi-select, so this is the single chosen scheme, or null when
        /// none is chosen.
        /// </summary>
        private ListViewItem Selected
        {
            get { return lvSln.SelectedItems.Count == 0 ? null : lvSln.SelectedItems[0]; }
        }

        private void lvSln_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the text straight from disk; when the selection is cleared the editor keeps
            // its current text.
            if (Selected != null) txtCode.Text = File.ReadAllText((string)Selected.Tag);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes Save treat the editor text as a new scheme.
            lvSln.SelectedItems.Clear();
            txtCode.Text = "NAME \r\nPERIOD DAY\r\nCODE\r\n\r\nEND\r\n";
        }

        /// <summary>
        /// 存回所选方案的文件；新方案存为“方案名.sln”（方案名取自 NAME 一行）。存后重新载入
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With a selected item the text overwrites that item's file; otherwise a file name is
            // derived from the text.
            string file = Selected == null ? null : (string)Selected.Tag;
            if (file == null)
            {
                string name = null;
                // The last line beginning with NAME and a space, in any case, wins; e.g. "NAME
                // MyScheme" gives MyScheme.sln. The bare template line "NAME " trims to "NAME", no
                // longer matches, and leads to the missing-NAME message.
                foreach (string line in txtCode.Lines)
                {
                    string s = line.Trim();
                    if (s.StartsWith("NAME ", StringComparison.OrdinalIgnoreCase)) name = s.Substring(5).Trim();
                }
                if (string.IsNullOrEmpty(name))
                {
                    lstMessages.Items.Clear();
                    lstMessages.Items.Add("方案缺少 NAME");
                    return;
                }
                // An existing file with the same name is overwritten.
                Directory.CreateDirectory(SlnFolder);
                file = Path.Combine(SlnFolder, name + ".sln");
            }
            File.WriteAllText(file, txtCode.Text);
            // Init clears the list, so the saved file's item is found again by case-insensitive
            // path comparison and reselected.
            Init();
            foreach (ListViewItem item in lvSln.Items)
            {
                item.Selected = string.Equals((string)item.Tag, file, StringComparison.OrdinalIgnoreCase);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The confirmation shows the scheme name; the file is deleted only on Yes, then the
            // editor is emptied and the list reloaded.
            if (Selected == null) return;
            if (MessageBox.Show("删除方案“" + Selected.Name + "”？", "选股方案", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            File.Delete((string)Selected.Tag);
            txtCode.Text = string.Empty;
            Init();
        }

        /// <summary>
        /// 用当前K线图上的股票测试所选方案
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (Selected == null) return;
            lstMessages.Items.Clear();
            // The stock is the one on the current K-line chart; the result list holds one flag per
            // bar, the last one for the newest bar.
            string stock = Custom.Data.SecurityID;
            List<bool> results;
            try
            {
                results = visitor.GetSLNListResults(stock, Selected.Name);
            }
            catch (Exception ex)
            {
                // 引擎求值时的错误（如数据接口未提供的财务函数）与载入时的解析错误一样列在下方
                lstMessages.Items.Add(string.Format("{0}：{1} {2}", Selected.Name, stock, ex.Message));
                return;
            }
            // Checked before the last element is read below, which would fail on an empty list.
            if (results == null || results.Count == 0)
            {
                lstMessages.Items.Add(string.Format("{0}：{1} 没有结果", Selected.Name, stock));
                return;
            }
            // E.g. results false, true, true are reported as 3 bars, 2 matching, newest matching.
            int hits = results.FindAll(delegate(bool b) { return b; }).Count;
            lstMessages.Items.Add(string.Format("{0}：{1} 共 {2} 根K线，满足 {3} 根，最新一根{4}满足",
                Selected.Name, stock, results.Count, hits, results[results.Count - 1] ? "" : "不"));
        }

        /// <summary>
        /// Docked controls are laid out from the last added backwards, so lvSln takes the full left
        /// height, the message list and the button panel take the bottom and top of the rest, and
        /// txtCode, added first, fills what remains; changing the add order changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvSln = new ListView();
            this.txtCode = new TextBox();
            this.lstMessages = new ListBox();
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnTest = new Button();
            Panel pnlButtons = new Panel();
            this.SuspendLayout();
            // 
            // lvSln
            // 
            this.lvSln.Columns.Add("方案", 120);
            this.lvSln.Columns.Add("周期", 60);
            this.lvSln.Columns.Add("文件", 100);
            this.lvSln.Dock = DockStyle.Left;
            this.lvSln.FullRowSelect = true;
            this.lvSln.HideSelection = false;
            this.lvSln.MultiSelect = false;
            this.lvSln.Name = "lvSln";
            this.lvSln.View = View.Details;
            this.lvSln.Width = 290;
            this.lvSln.SelectedIndexChanged += new EventHandler(this.lvSln_SelectedIndexChanged);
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
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.SetBounds(6, 4, 60, 24);
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.SetBounds(72, 4, 60, 24);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.SetBounds(138, 4, 60, 24);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnTest.Name = "btnTest";
            this.btnTest.Text = "测试";
            this.btnTest.SetBounds(204, 4, 60, 24);
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            pnlButtons.Controls.AddRange(new Control[] { this.btnNew, this.btnSave, this.btnDelete, this.btnTest });
            // 
            // lstMessages
            // 
            this.lstMessages.Dock = DockStyle.Bottom;
            this.lstMessages.Height = 90;
            this.lstMessages.Name = "lstMessages";
            // 
            // SLNManagement
            // 
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.lstMessages);
            this.Controls.Add(this.lvSln);
            this.Name = "SLNManagement";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选股方案管理";
            this.ResumeLayout(false);
        }
    }
}
