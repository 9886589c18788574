/*
 * Lists every message of the given InstantMessageList in a details view, bolding unread ones, and
 * shows the selected message's title and body in a read-only box below. Each row carries its
 * InstantMessage in Tag, and the selection handler reads it back from there. The constructor
 * selects the first row, so the first message's body is visible on opening.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 系统消息：列出全部消息，选中一条时在下方显示其内容。
    /// </summary>
    public class FrmInstantMessage : FrmDialog
    {
        private ListView lvMessages = new ListView();
        private TextBox txtContent = new TextBox();

        public FrmInstantMessage(InstantMessageList list)
        {
            this.Text = "系统消息";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(520, 400);

            lvMessages.View = View.Details;
            lvMessages.FullRowSelect = true;
            lvMessages.HideSelection = false;
            lvMessages.Dock = DockStyle.Top;
            lvMessages.Height = 220;
            lvMessages.Columns.Add("时间", 140);
            lvMessages.Columns.Add("标题", 360);
            foreach (InstantMessage m in list)
            {
                // Time is shown as the raw string stored in the message and is not parsed or
                // reformatted.
                ListViewItem item = new ListViewItem(new string[] { m.Time, m.Title });
                item.Tag = m;
                if (!m.Readed)
                {
                    // Unread rows are only shown in bold; nothing in this dialog marks them as
                    // read.
                    item.Font = new Font(lvMessages.Font, FontStyle.Bold);
                }
                lvMessages.Items.Add(item);
            }
            // The handler is attached before the first row is selected below, so that selection
            // already fills the text box.
            lvMessages.SelectedIndexChanged += new EventHandler(lvMessages_SelectedIndexChanged);

            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.Dock = DockStyle.Fill;

            this.Controls.Add(txtContent);
            // The list is added last so it docks first and takes the top 220 px, and the Fill text
            // box gets the remaining height.
            this.Controls.Add(lvMessages);
            if (lvMessages.Items.Count > 0)
            {
                lvMessages.Items[0].Selected = true;
            }
        }

        private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared; the count check skips
            // that case and leaves the previous text showing.
            if (lvMessages.SelectedItems.Count > 0)
            {
                InstantMessage m = (InstantMessage)lvMessages.SelectedItems[0].Tag;
                txtContent.Text = m.Title + Environment.NewLine + Environment.NewLine + m.Content;
            }
        }
    }
}
