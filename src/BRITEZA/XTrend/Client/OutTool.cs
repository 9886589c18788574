/*
 * Manages external programs stored through ThirdPartyXmlHandler, with a list on the left and name,
 * path and argument boxes on the right. Selecting an entry copies it into the boxes. Add, Edit and
 * Delete write through the handler and then reload the list from it, so the list shows the stored
 * entries rather than what was typed. Run starts the selected entry's program with its arguments
 * and shows any start error in a message box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 设置外部工具：列出、添加、修改、删除与运行 ThirdPartyValue.xml 中登记的外部程序。
    /// </summary>
    public class OutTool : FrmDialog
    {
        private ListBox lstPrograms = new ListBox();
        private TextBox txtName = new TextBox();
        private TextBox txtPath = new TextBox();
        private TextBox txtArgument = new TextBox();
        private Button btnBrowse = new Button();
        private Button btnAdd = new Button();
        private Button btnEdit = new Button();
        private Button btnDelete = new Button();
        private Button btnRun = new Button();
        private Button btnClose = new Button();

        public OutTool()
        {
            this.Text = "设置外部工具";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 250);

            lstPrograms.SetBounds(10, 10, 160, 230);
            lstPrograms.SelectedIndexChanged += new EventHandler(lstPrograms_SelectedIndexChanged);
            AddField("名称", txtName, 10);
            AddField("程序", txtPath, 45);
            AddField("参数", txtArgument, 80);
            // The path box is narrowed from 225 to 170 px so it ends at 395, leaving room for the
            // browse button at x 405.
            txtPath.Width = 170;
            btnBrowse.SetBounds(405, 44, 45, 23);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            AddButton(btnAdd, "添加", 180, 120, new EventHandler(btnAdd_Click));
            AddButton(btnEdit, "修改", 270, 120, new EventHandler(btnEdit_Click));
            AddButton(btnDelete, "删除", 360, 120, new EventHandler(btnDelete_Click));
            AddButton(btnRun, "运行", 180, 215, new EventHandler(btnRun_Click));
            AddButton(btnClose, "关闭", 360, 215, new EventHandler(btnClose_Click));
            // Escape triggers the Close button.
            this.CancelButton = btnClose;

            this.Controls.Add(lstPrograms);
            this.Controls.Add(btnBrowse);
        }

        /// <summary>
        /// The label sits at x 180 and the box runs from 225 to 450, leaving a 10 px margin in the
        /// 460 px wide form.
        /// </summary>
        private void AddField(string caption, TextBox box, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(180, top + 3, 40, 20);
            box.SetBounds(225, top, 225, 21);
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        private void AddButton(Button button, string text, int left, int top, EventHandler click)
        {
            button.Text = text;
            button.SetBounds(left, top, 80, 25);
            button.Click += click;
            this.Controls.Add(button);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list is read when the form loads rather than in the constructor, so it reflects
            // the stored entries at the time the dialog is shown.
            LoadPrograms();
        }

        /// <summary>
        /// 重新读出已登记的外部程序（文件不存在时由 GetProgramsFromXml 建立）。
        /// </summary>
        private void LoadPrograms()
        {
            lstPrograms.Items.Clear();
            foreach (ProgramDetailInfo info in ThirdPartyXmlHandler.GetProgramsFromXml())
            {
                // Items are ProgramDetailInfo objects, so the list shows their ToString and
                // selection handlers can cast back.
                lstPrograms.Items.Add(info);
            }
        }

        private ProgramDetailInfo GetInput()
        {
            ProgramDetailInfo info = new ProgramDetailInfo();
            // All fields are trimmed, so a name or path of only spaces counts as empty in
            // btnAdd_Click.
            info.Name = txtName.Text.Trim();
            info.Path = txtPath.Text.Trim();
            info.Argument = txtArgument.Text.Trim();
            return info;
        }

        private void lstPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when nothing is selected; the boxes then keep their current contents.
            ProgramDetailInfo info = lstPrograms.SelectedItem as ProgramDetailInfo;
            if (info != null)
            {
                txtName.Text = info.Name;
                txtPath.Text = info.Path;
                txtArgument.Text = info.Argument;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "程序文件|*.exe|所有文件|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtPath.Text = dialog.FileName;
                    // The name is filled from the file name only when it is empty; for example
                    // C:\Tools\calc.exe gives "calc".
                    if (txtName.Text.Length == 0)
                    {
                        txtName.Text = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
                    }
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ProgramDetailInfo info = GetInput();
            if (info.Name.Length == 0 || info.Path.Length == 0)
            {
                MessageBox.Show("请输入外部程序的名称和路径。", this.Text);
                return;
            }
            // The list is reloaded only when the handler reports that the entry was added.
            if (ThirdPartyXmlHandler.AddElementToXML(info))
            {
                LoadPrograms();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ProgramDetailInfo info = GetInput();
            // Uses the values in the boxes, not the selected entry; EditElementToXML decides which
            // stored record changes.
            ThirdPartyXmlHandler.EditElementToXML(info);
            LoadPrograms();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ProgramDetailInfo info = lstPrograms.SelectedItem as ProgramDetailInfo;
            if (info != null)
            {
                // Removal is keyed by the entry's name.
                ThirdPartyXmlHandler.DeleteFromXmlByName(info.Name);
                LoadPrograms();
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            ProgramDetailInfo info = lstPrograms.SelectedItem as ProgramDetailInfo;
            if (info == null)
            {
                return;
            }
            try
            {
                // Start errors such as a missing file are caught and shown with the program's name
                // as the caption.
                Process.Start(info.Path, info.Argument);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, info.Name);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets Cancel and closes; Escape reaches here through CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
