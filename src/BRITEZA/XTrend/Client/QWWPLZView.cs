/*
 * Lists the day's 尾盘猎庄 stocks. Each time the window becomes visible it requests the list for the
 * date in the ExchangeOfSHA market overview. The broker-delivered response is rebuilt into a
 * table. Double-clicking a row makes that stock current and jumps to its K-line through the link
 * controller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 尾盘猎庄（命令 WPLZ）：当日的尾盘猎庄股票（成交价、主力流入与技术、基本面、资金、财务评级）；
    /// 双击个股跳到其K线。
    /// </summary>
    public class QWWPLZView : FrmDialog
    {
        private DataGridView dgvWPLZ;
        private IQuickWin quickWin = null;
        /// <summary>
        /// Not injected as a service dependency, so it has to be set before any row is
        /// double-clicked.
        /// </summary>
        private LinkController linkController = null;

        public QWWPLZView()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.尾盘猎庄;
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        public LinkController LinkController
        {
            set { linkController = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && quickWin != null) quickWin.RequestWPLZ(Custom.Data[Const.ExchangeOfSHA].MarketOverview.OrigDate);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/WPLZDATA_RESPONSE")]
        public void OnWPLZ(object sender, ResponseEventArgs<WPLZData> e)
        {
            if (IsDisposed) return;
            DataTable table = new DataTable();
            // The columns are added without a type, so they hold strings and the grid compares
            // their values as text.
            foreach (string column in new string[] { "日期", "代码", "名称", "成交价", "主力流入", "技术面", "基本面", "资金面", "财务" })
            {
                table.Columns.Add(column);
            }
            foreach (WPLZItem item in e.Data)
            {
                table.Rows.Add(item.Date, item.SecurityID, item.SecurityName, item.Price, item.ZLInflow, item.TechLevel, item.BaseLevel, item.FundLevel, item.FinanceLevel);
            }
            dgvWPLZ.DataSource = table;
        }

        private void dgvWPLZ_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // Cell 1 holds the security code.
            string id = dgvWPLZ.Rows[e.RowIndex].Cells[1].Value.ToString();
            // The exchange is ExchangeOfSHA if that market's static list contains the code;
            // otherwise ExchangeOfSZA is used.
            Custom.Data.SetCurrent(Custom.Data[Const.ExchangeOfSHA].StaticInfoList.IndexOf(id) >= 0 ? Const.ExchangeOfSHA : Const.ExchangeOfSZA, id);
            linkController.JumpTo(FN.KLine);
        }

        private void InitializeComponent()
        {
            this.dgvWPLZ = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWPLZ)).BeginInit();
            this.SuspendLayout();
            this.dgvWPLZ.AllowUserToAddRows = false;
            this.dgvWPLZ.AllowUserToDeleteRows = false;
            this.dgvWPLZ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWPLZ.Dock = DockStyle.Fill;
            this.dgvWPLZ.Name = "dgvWPLZ";
            this.dgvWPLZ.ReadOnly = true;
            this.dgvWPLZ.RowHeadersVisible = false;
            this.dgvWPLZ.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvWPLZ.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvWPLZ_CellDoubleClick);
            this.ClientSize = new Size(640, 360);
            this.Controls.Add(this.dgvWPLZ);
            this.Name = "QWWPLZView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "尾盘猎庄";
            ((System.ComponentModel.ISupportInitialize)(this.dgvWPLZ)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
