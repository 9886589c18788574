/*
 * A base form for quick-entry windows. It disables the input method, enables KeyPreview, hides the
 * form from the taskbar and uses a fixed tool-window frame.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 输入窗体基类：关闭输入法（字母直接输入，用作拼音首字母），不在任务栏显示；
    /// 窗体先于子控件收到按键（KeyPreview），子类可在 OnKeyPress 中统一处理。
    /// </summary>
    public class ImeForm : Form
    {
        public ImeForm()
        {
            this.ImeMode = ImeMode.Disable;
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With a Manual start position, the caller must set Location before showing the form.
            this.StartPosition = FormStartPosition.Manual;
        }
    }
}
