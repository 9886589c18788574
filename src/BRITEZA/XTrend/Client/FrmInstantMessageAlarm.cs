/*
 * Shows a small topmost tool window flush with the bottom-right corner of the primary screen's
 * working area, listing titles of unread messages, and displays itself from the constructor. It
 * closes after one 30-second timer tick or when the link is clicked; in the link case it then
 * opens the full message dialog modally on the same list. The timer is disposed in OnFormClosed,
 * whichever path closed the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 新消息提示：在屏幕右下角弹出未读消息的标题，创建时即显示，点“查看”打开系统消息，
    /// 30 秒后自动关闭。
    /// </summary>
    public class FrmInstantMessageAlarm : Form
    {
        private InstantMessageList list;
        private Timer timer = new Timer();

        public FrmInstantMessageAlarm(InstantMessageList list)
        {
            this.list = list;
            this.Text = "新消息";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(280, 160);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Width and Height include the border set by ClientSize above, so the whole window
            // sits in the corner just inside the working area, above the taskbar.
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);

            StringBuilder titles = new StringBuilder();
            foreach (InstantMessage m in list)
            {
                // Read messages are skipped; if none are unread the label is empty but the window
                // still appears.
                if (!m.Readed)
                {
                    titles.AppendLine(m.Title);
                }
            }
            Label lblTitles = new Label();
            lblTitles.SetBounds(10, 10, 260, 110);
            lblTitles.Text = titles.ToString();
            LinkLabel lnkShow = new LinkLabel();
            lnkShow.Text = "查看";
            lnkShow.SetBounds(230, 132, 40, 20);
            lnkShow.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkShow_LinkClicked);
            this.Controls.Add(lblTitles);
            this.Controls.Add(lnkShow);

            // 30000 ms, i.e. the alert closes itself after 30 seconds.
            timer.Interval = 30000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
            // Showing from the constructor means callers only need to create the form.
            this.Show();
        }

        private void lnkShow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The alert is closed before the modal dialog opens, so it is not left on screen
            // during the dialog.
            this.Close();
            using (FrmInstantMessage f = new FrmInstantMessage(list))
            {
                f.ShowDialog();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposing here stops the timer whichever way the form was closed, so no later tick
            // fires.
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
