/*
 * A UserControl with a bold, tinted title strip docked at the top that mirrors Text. Subclasses
 * call the protected AddLink to place clickable JLink items in two columns below the strip. Each
 * link's slot comes from a running counter that only increases, so links are laid out in the order
 * they are added.
 */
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
        /// <summary>
        /// Number of links added so far; it picks the next link's column and row.
        /// </summary>
        private int links = 0;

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
        /// 在标题栏下加一个链接，按加入的先后次序两列排列。
        /// </summary>
        protected JLink AddLink(string text, EventHandler click)
        {
            int index = links++;
            JLink link = new JLink();
            link.Text = text;
            link.TextAlign = ContentAlignment.MiddleCenter;
            link.Cursor = Cursors.Hand;
            // Even indexes go to the left column and odd ones to the right, with rows 32 px apart:
            // index 0 → (16,45), 1 → (155,45), 2 → (16,77), 3 → (155,77).
            link.SetBounds(index % 2 == 0 ? 16 : 155, 45 + (index / 2) * 32, 122, 24);
            link.Click += click;
            this.Controls.Add(link);
            // Brought to the front so the link is drawn above the docked title label where they
            // overlap.
            link.BringToFront();
            return link;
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
                // Mirrors the name into the strip so changing Text also changes the visible title.
                lblTitle.Text = value;
            }
        }
    }
}
