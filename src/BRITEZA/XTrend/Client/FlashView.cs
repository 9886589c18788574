/*
 * Borderless, topmost splash screen with a status label, shown while local data loads. After
 * showing, SetVisibleCore pumps messages until OnPaint has set painted, so the image appears even
 * though loading blocks the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 启动闪屏：AppController.OnFlash 加载本地数据（Data\&lt;交易所&gt;\*.db）时显示，加载完毕后关闭。
    /// </summary>
    public class FlashView : Form
    {
        private Label lblMsg = new Label();

        public FlashView()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackgroundImage = Properties.Resources.flash;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(400, 250);
            this.Text = Resx.GetObject<string>("Title");

            lblMsg.Dock = DockStyle.Bottom;
            lblMsg.Height = 24;
            lblMsg.BackColor = Color.Transparent;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Text = "正在加载本地数据，请稍候...";
            this.Controls.Add(lblMsg);
        }

        /// <summary>
        /// Set by the first paint; the wait loop in SetVisibleCore stops once it is true.
        /// </summary>
        private bool painted = false;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            painted = true;
        }

        /// <summary>
        /// 加载在界面线程上同步进行、不经消息循环，所以显示后先处理消息，直到闪屏绘出（至多半秒）。
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            // Each pass pumps messages, then sleeps 10 ms, for up to 50 passes. If the first paint
            // lands on the third pass, the wait lasts about 30 ms. Hiding the form (value false)
            // skips the loop.
            for (int i = 0; value && !painted && i < 50; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
