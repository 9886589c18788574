using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航首页（IndexNaviView）上的栏目块：顶部标题栏显示栏目名称（Text），其下为栏目内容。
    /// </summary>
    public class JPart : UserControl
    {
        private Label lblTitle = new Label();

        public JPart()
        {
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 30;
            lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Padding = new Padding(8, 0, 0, 0);
            lblTitle.BackColor = Color.FromArgb(225, 235, 250);
            this.Controls.Add(lblTitle);
        }

        /// <summary>
        /// 栏目名称，显示在标题栏上。
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                lblTitle.Text = value;
            }
        }
    }
}
