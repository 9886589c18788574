using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 快赢监测组件（Level-2 条里的“主力做多力度”）：快赢基础数据（10001）按监测值排名的个股，
    /// 列为代码、名称、现价、涨跌幅、监测值。顶上选市场（上海/深圳）与是否自动刷新；
    /// 容器（DelegateBidRankView）按 Exchange 请求、在 IsRefresh 时定时再请求。
    /// 应答来了就显示，市场随应答的交易所；双击一行把它设为当前证券。
    /// </summary>
    [SmartPart]
    public class QWJCZDLD : UserControl
    {
        /// <summary>请求的排序列（监测值）与次序（从大到小），与容器的请求一致</summary>
        private const int SortColumn = 4;
        private const int SortOrder = 0;

        private ComboBox cbMarket;
        private CheckBox chkRefresh;
        private DataGridView dgv;
        private IQuickWin quickWin = null;
        /// <summary>应答改了市场选择时为 true，此时不再请求</summary>
        private bool suppress = false;

        public QWJCZDLD()
        {
            InitializeComponent();
            // 先看当前证券所在的市场
            byte exchange = Custom.Data.SecurityExchange;
            cbMarket.SelectedIndex = exchange == Const.ExchangeOfSZA ? 1 : 0;
            cbMarket.SelectedIndexChanged += delegate { if (!suppress) Request(); };
        }

        /// <summary>
        /// 快赢服务；容器把它转交过来（也可由工作项注入）
        /// </summary>
        [ServiceDependency]
        public IQuickWin StockQuoteService
        {
            set { quickWin = value; }
        }

        /// <summary>
        /// 所看的交易所：1 上海，2 深圳
        /// </summary>
        public byte Exchange
        {
            get { return (byte)(cbMarket.SelectedIndex + 1); }
        }

        /// <summary>
        /// 是否随容器的定时器刷新（“自动刷新”勾选）
        /// </summary>
        public bool IsRefresh
        {
            get { return chkRefresh.Checked; }
        }

        private void Request()
        {
            if (quickWin != null) quickWin.RequestQWJC(Exchange, SortColumn, SortOrder);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QWJC_RESPONSE")]
        public void OnQWJC(object sender, ResponseEventArgs<QWJCData> e)
        {
            if (IsDisposed || !e.Usable || e.Data == null) return;
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ResponseEventArgs<QWJCData>>(OnQWJC), sender, e);
                return;
            }
            ShowData(e.Data);
        }

        /// <summary>
        /// 显示一次应答；市场选择随之而变（不再请求）
        /// </summary>
        public void ShowData(QWJCData data)
        {
            byte exchange = data.SecurityExchange;
            if (exchange == Const.ExchangeOfSHA || exchange == Const.ExchangeOfSZA)
            {
                if (cbMarket.SelectedIndex != exchange - 1)
                {
                    suppress = true;
                    cbMarket.SelectedIndex = exchange - 1;
                    suppress = false;
                }
            }
            dgv.Rows.Clear();
            if (data.Items == null) return;
            foreach (DJCStockSortItem item in data.Items)
            {
                string name = Custom.Data[item.SecurityExchange].StaticInfoList[item.SecurityID].Symbol;
                int row = dgv.Rows.Add(item.SecurityID, name, item.NewPrice, item.ZDF, item.Value);
                dgv.Rows[row].Tag = item;
                dgv.Rows[row].Cells[3].Style.ForeColor = item.ZDF > 0 ? Color.Red : item.ZDF < 0 ? Color.Green : dgv.DefaultCellStyle.ForeColor;
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            object tag = dgv.Rows[e.RowIndex].Tag;
            if (tag is DJCStockSortItem)
            {
                DJCStockSortItem item = (DJCStockSortItem)tag;
                Custom.Data.SetCurrent(item.SecurityExchange, item.SecurityID);
            }
        }

        private void InitializeComponent()
        {
            this.cbMarket = new ComboBox();
            this.chkRefresh = new CheckBox();
            this.dgv = new DataGridView();
            Panel pnlTop = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 26;
            this.cbMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMarket.Items.AddRange(new object[] { "上海", "深圳" });
            this.cbMarket.Name = "cbMarket";
            this.cbMarket.SetBounds(4, 3, 70, 20);
            this.chkRefresh.Text = "自动刷新";
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.Checked = true;
            this.chkRefresh.SetBounds(82, 4, 80, 18);
            pnlTop.Controls.Add(this.cbMarket);
            pnlTop.Controls.Add(this.chkRefresh);
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Columns.Add("SecurityID", "代码");
            this.dgv.Columns.Add("Symbol", "名称");
            this.dgv.Columns.Add("NewPrice", "现价");
            this.dgv.Columns.Add("ZDF", "涨跌幅(%)");
            this.dgv.Columns.Add("Value", "监测值");
            this.dgv.Columns[2].DefaultCellStyle.Format = "F2";
            this.dgv.Columns[3].DefaultCellStyle.Format = "F2";
            this.dgv.Columns[4].DefaultCellStyle.Format = "F2";
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.Controls.Add(this.dgv);
            this.Controls.Add(pnlTop);
            this.Name = "QWJCZDLD";
            this.Size = new Size(600, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
