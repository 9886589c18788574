/*
 * A text box for a file name with a "..." button beside it. The button first raises FileDialog so
 * handlers can adjust Filter, then opens a save dialog that starts from the typed name. The chosen
 * path is written back only on OK. The control's Text reads and writes the text box directly, so
 * the name is available whether typed or picked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 保存文件框：文本框显示文件名，按钮打开保存对话框
    /// </summary>
    public class JSaveFileBox : UserControl
    {
        /// <summary>
        /// 打开保存对话框之前触发，可在其中修改 Filter
        /// </summary>
        public event EventHandler FileDialog;

        private TextBox txtFile;
        private Button btnBrowse;
        /// <summary>
        /// Passed to the dialog unchanged on each click; empty until set.
        /// </summary>
        private string filter = string.Empty;

        public JSaveFileBox()
        {
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.SuspendLayout();
            this.txtFile.Dock = DockStyle.Fill;
            this.txtFile.Name = "txtFile";
            this.btnBrowse.Dock = DockStyle.Right;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "...";
            this.btnBrowse.Width = 30;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // Docking follows z-order, so with this add order the button keeps its 30 pixels on
            // the right and the text box fills the remaining width.
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Name = "JSaveFileBox";
            this.Size = new Size(324, 21);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 保存对话框的文件类型过滤，如 "txt files (*.txt)|*.txt"
        /// </summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // The attributes make the designer show and save Text, which UserControl hides. The
            // value is stored only in the text box.
            get { return this.txtFile.Text; }
            set { this.txtFile.Text = value; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.FileDialog != null)
            {
                // Raised before the dialog is built, so a Filter changed in a handler already
                // applies to this dialog.
                this.FileDialog(this, EventArgs.Empty);
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = this.filter;
                dialog.FileName = this.txtFile.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Cancelling the dialog leaves the typed text as it was.
                    this.txtFile.Text = dialog.FileName;
                }
            }
        }
    }
}
