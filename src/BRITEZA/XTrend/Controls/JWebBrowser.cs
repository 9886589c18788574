using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Controls
{
    /// <summary>
    /// 网页浏览器
    /// </summary>
    public class JWebBrowser : WebBrowser
    {
        private Color backColor = SystemColors.Window;

        /// <summary>
        /// The base browser refuses a back color; this one keeps it, for the designer code that
        /// sets it.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// 清空页面
        /// </summary>
        public void Clear()
        {
            this.DocumentText = string.Empty;
        }
    }
}
