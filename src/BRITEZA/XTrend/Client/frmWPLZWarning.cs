using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 尾盘猎庄提示（命令 WPLZTS）：列出当日的尾盘猎庄股票，“查看”打开尾盘猎庄窗口（命令 WPLZ）。
    /// </summary>
    public class frmWPLZWarning : FrmDialog
    {
        private ListBox lstStocks;
        private Button btnView;
        private AppController appController = null;

        public frmWPLZWarning()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.尾盘猎庄;
        }

        public AppController AppController
        {
            set { appController = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Requests the list each time the form is shown, for the market overview date under
            // Const.ExchangeOfSHA; skipped until AppController is set.
            if (Visible && appController != null) appController.RequestWPLZ(Custom.Data[Const.ExchangeOfSHA].MarketOverview.OrigDate);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/WPLZDATA_RESPONSE")]
        public void OnWPLZ(object sender, ResponseEventArgs<WPLZData> e)
        {
            // A response can arrive after the form has closed; a disposed list is left alone.
            if (IsDisposed) return;
            // The list is replaced, not appended, so repeated openings show no duplicate rows.
            lstStocks.Items.Clear();
            foreach (WPLZItem item in e.Data)
            {
                lstStocks.Items.Add(string.Format("{0} {1}  {2}", item.SecurityID, item.SecurityName, item.Price));
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // The WPLZ window is opened before this prompt closes.
            appController.WorkItem.Commands["WPLZ"].Execute();
            this.Close();
        }

        /// <summary>
        /// The fill list is added before the title and button, so docking lays it out last, in the
        /// space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstStocks = new ListBox();
            this.btnView = new Button();
            Label lblTitle = new Label();
            this.SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 24;
            lblTitle.Text = "今日尾盘猎庄股票：";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lstStocks.Dock = DockStyle.Fill;
            this.lstStocks.Name = "lstStocks";
            this.btnView.Dock = DockStyle.Bottom;
            this.btnView.Name = "btnView";
            this.btnView.Text = "查看";
            this.btnView.Click += new EventHandler(this.btnView_Click);
            this.ClientSize = new Size(300, 220);
            this.Controls.Add(this.lstStocks);
            this.Controls.Add(lblTitle);
            this.Controls.Add(this.btnView);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmWPLZWarning";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "尾盘猎庄提示";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
