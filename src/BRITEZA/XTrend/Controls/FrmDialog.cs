using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 对话框基类：Esc 关闭
    /// </summary>
    public class FrmDialog : FrmBRITEZA
    {
        public FrmDialog()
        {
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Escape closes the dialog with Cancel. A dialog that needs Escape itself overrides this
        /// without calling the base.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
