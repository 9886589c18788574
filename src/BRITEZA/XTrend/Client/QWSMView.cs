/*
 * Shows the current stock's buy, sell and net amounts for each order size. Showing the window or
 * calling setstyle runs Request, which labels the stock and asks the quick-win service for data.
 * The broker-delivered response is used only when its security matches the current one. It becomes
 * one row per order size plus a main-force total row.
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
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 主力盘口（命令 QWZLSD）：当前个股按单的大小（特大单、大单、中单、小单）分的买入、卖出与净额，
    /// 以及主力（特大单与大单）的合计（个股研判，50057）。样式为统计的天数。
    /// </summary>
    public class QWSMView : FrmDialog
    {
        private static readonly string[] sizeNames = { "特大单", "大单", "中单", "小单" };

        private Label lblStock;
        private DataGridView dgvYP;
        private IQuickWin quickWin = null;
        private byte style = 1;

        public QWSMView()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        /// <summary>
        /// 统计的天数（1 为当日）
        /// </summary>
        public void setstyle(int style)
        {
            this.style = (byte)style;
            // Requests again only while the window is visible; otherwise the new value is used the
            // next time the window is shown.
            if (Visible) Request();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Request();
        }

        private void Request()
        {
            // The label is refreshed at request time, so it names the stock the response will be
            // checked against.
            lblStock.Text = Custom.Data.SecurityID + " " + Custom.Data.SED.CurrentStaticInfo.Symbol;
            if (quickWin != null) quickWin.Request50057(Custom.Data.SecurityExchange, style, Custom.Data.SecurityID);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_57_RESPONSE")]
        public void OnYP(object sender, ResponseEventArgs<SMYPData> e)
        {
            // The ID arrives padded with NULs, so they are trimmed before the comparison. A reply
            // for a stock that is no longer current is dropped.
            if (IsDisposed || e.Data.SecurityID.TrimEnd('\0') != Custom.Data.SecurityID) return;
            DataTable table = new DataTable();
            table.Columns.Add("类别");
            table.Columns.Add("买入", typeof(float));
            table.Columns.Add("卖出", typeof(float));
            table.Columns.Add("净额", typeof(float));
            float buy = 0, sell = 0;
            foreach (YPDataItem item in e.Data.Items)
            {
                // OrderSize indexes sizeNames directly: 0 特大单, 1 大单, 2 中单, 3 小单.
                table.Rows.Add(sizeNames[item.OrderSize], item.BuyAmount, item.SellAmount, item.BuyAmount - item.SellAmount);
                // Only sizes 0 and 1 count as main force. For example, buys of 300 and 200 with
                // sells of 100 and 150 give a total buy of 500, a sell of 250 and a net of 250.
                if (item.OrderSize < 2)
                {
                    buy += item.BuyAmount;
                    sell += item.SellAmount;
                }
            }
            table.Rows.Add("主力合计", buy, sell, buy - sell);
            dgvYP.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.lblStock = new Label();
            this.dgvYP = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYP)).BeginInit();
            this.SuspendLayout();
            this.lblStock.Dock = DockStyle.Top;
            this.lblStock.Height = 24;
            this.lblStock.Name = "lblStock";
            this.lblStock.TextAlign = ContentAlignment.MiddleLeft;
            this.dgvYP.AllowUserToAddRows = false;
            this.dgvYP.AllowUserToDeleteRows = false;
            this.dgvYP.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvYP.Dock = DockStyle.Fill;
            this.dgvYP.Name = "dgvYP";
            this.dgvYP.ReadOnly = true;
            this.dgvYP.RowHeadersVisible = false;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.dgvYP);
            this.Controls.Add(this.lblStock);
            this.Name = "QWSMView";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgvYP)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
