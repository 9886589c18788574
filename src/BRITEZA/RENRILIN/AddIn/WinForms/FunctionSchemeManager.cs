using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Lets the user choose a saved scheme (parts and linkages) or scene (with the parts'
    /// parameters) by name, or, for saving, type a new one.
    /// </summary>
    public class FunctionSchemeManager : Form
    {
        private readonly bool save;
        private readonly ComboBox nameBox = new ComboBox();
        private readonly CheckBox sceneBox = new CheckBox();

        public FunctionSchemeManager(bool save)
        {
            this.save = save;

            Text = save ? "保存方案" : "打开方案";
            ClientSize = new System.Drawing.Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;

            nameBox.SetBounds(10, 10, 280, 21);
            nameBox.DropDownStyle = save ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;

            sceneBox.Text = "场景";
            sceneBox.SetBounds(10, 40, 100, 21);
            sceneBox.CheckedChanged += delegate { FillNames(); };

            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(130, 68, 75, 25);

            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(215, 68, 75, 25);

            Controls.AddRange(new Control[] { nameBox, sceneBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            FillNames();
        }

        /// <summary>
        /// Whether the name is a scene's rather than a scheme's.
        /// </summary>
        public bool Scene
        {
            get { return sceneBox.Checked; }
        }

        FunctionSchemeUtility.IO.GetNameList NameList
        {
            get
            {
                if (Scene)
                {
                    return FunctionSchemeUtility.IO.GetSceneList;
                }

                return FunctionSchemeUtility.IO.GetSchemeList;
            }
        }

        void FillNames()
        {
            nameBox.Items.Clear();

            foreach (string name in NameList())
            {
                nameBox.Items.Add(name);
            }
        }

        /// <summary>
        /// Shows the dialog; the chosen name, or null when it is cancelled, empty or, when saving
        /// over an existing one, not confirmed.
        /// </summary>
        public string GetFunctionSchemeName()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            string name = nameBox.Text.Trim();

            if (name.Length == 0)
            {
                return null;
            }

            if (save && FunctionSchemeUtility.IO.Exist(name, NameList))
            {
                if (MessageBox.Show(string.Format("[{0}]已存在，是否覆盖？", name), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return null;
                }
            }

            return name;
        }
    }
}
