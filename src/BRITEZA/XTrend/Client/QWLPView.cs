/*
 * Hosts a sector roulette control under a top bar for choosing the market and the number of days.
 * The container creates the control and injects it through the QWLP setter, which docks it and
 * wires its dot click. On load the view hands the control the remoting service, this window's
 * handle and the current choices. After that, each combo box change pushes the values into the
 * control. A clicked dot's hint appears in the label, and the control's custom message makes the
 * label show the statistics date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Modules.QuickWin;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 板块轮盘窗口（命令 MarketGraph）：QWLP 把各板块按主力资金占比画在轮盘上；
    /// 可选市场（全部、上海、深圳）与统计天数（1、5、10、20日），点一个板块显示其名称与占比。
    /// </summary>
    public class QWLPView : FrmDialog
    {
        /// <summary>
        /// QWLP 载入数据后发给 phandle 的消息
        /// </summary>
        private const int WM_AddItem = 1126;
        /// <summary>
        /// Maps the cbDays index to a day count, in the same order as its items 1日, 5日, 10日 and
        /// 20日.
        /// </summary>
        private static readonly int[] dayCounts = { 1, 5, 10, 20 };

        private QWLP qwlp = null;
        private RemotingService remoting = null;
        private ComboBox cbMarket;
        private ComboBox cbDays;
        private Label lblInfo;

        public QWLPView()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        [CreateNew]
        public QWLP QWLP
        {
            set
            {
                qwlp = value;
                qwlp.Dock = DockStyle.Fill;
                qwlp.DotClick += new QWLP.DotClickEvent(qwlp_DotClick);
                this.Controls.Add(qwlp);
                // BringToFront moves the control to the front of the z-order, so fill docking is
                // laid out last and takes only the space the top panel leaves.
                qwlp.BringToFront();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            qwlp.RemoteServer = remoting;
            // The handle is read here, once it exists, because the control sends WM_AddItem to it
            // after loading data.
            qwlp.phandle = this.Handle;
            qwlp.DayCount = dayCounts[cbDays.SelectedIndex];
            qwlp.MarketType = cbMarket.SelectedIndex;
        }

        private void cbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until the handle exists, so the initial SelectedIndex set in
            // InitializeComponent is only applied through OnLoad.
            if (qwlp != null && IsHandleCreated) qwlp.MarketType = cbMarket.SelectedIndex;
        }

        /// <summary>
        /// 换统计天数：已载入的数据按该天数的占比重排，再取一次数据
        /// </summary>
        private void cbDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (qwlp == null || !IsHandleCreated) return;
            qwlp.DayCount = dayCounts[cbDays.SelectedIndex];
            qwlp.MarketType = cbMarket.SelectedIndex;
        }

        private void qwlp_DotClick(object sender, EventArgs e)
        {
            QWDot dot = sender as QWDot;
            // Carriage returns in the hint become spaces so it fits on the single-line label.
            if (dot != null) lblInfo.Text = dot.Hint.Replace("\r", " ");
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_AddItem)
            {
                lblInfo.Text = "统计日期：" + qwlp.newdate;
            }
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            this.cbMarket = new ComboBox();
            this.cbDays = new ComboBox();
            this.lblInfo = new Label();
            Panel pnlTop = new Panel();
            this.SuspendLayout();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 30;
            this.cbMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMarket.Items.AddRange(new object[] { "全部", "上海", "深圳" });
            this.cbMarket.Name = "cbMarket";
            this.cbMarket.SelectedIndex = 0;
            this.cbMarket.SetBounds(6, 5, 70, 20);
            this.cbMarket.SelectedIndexChanged += new EventHandler(this.cbMarket_SelectedIndexChanged);
            this.cbDays.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDays.Items.AddRange(new object[] { "1日", "5日", "10日", "20日" });
            this.cbDays.Name = "cbDays";
            this.cbDays.SelectedIndex = 0;
            this.cbDays.SetBounds(82, 5, 70, 20);
            this.cbDays.SelectedIndexChanged += new EventHandler(this.cbDays_SelectedIndexChanged);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.SetBounds(160, 8, 400, 18);
            pnlTop.Controls.AddRange(new Control[] { this.cbMarket, this.cbDays, this.lblInfo });
            this.ClientSize = new Size(582, 508);
            this.Controls.Add(pnlTop);
            this.Name = "QWLPView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "板块轮盘";
            this.ResumeLayout(false);
        }
    }
}
