/*
 * Shows a read-only, single-row-select grid of securities and turns a row into navigation. The
 * row's first cell is read as the security code and its second cell as an exchange name, which is
 * mapped to an exchange constant. The three grid handlers record that pair in shared fields, but
 * only while IsRightButton is true. The double-click handler and the two context-menu items pass
 * the pair to Custom.Data.SetCurrent and then call JumpTo on the link controller. The menu stays
 * empty until InitContextMenuStrip(true) is called.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using System.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Modules
{
    public partial class EstimateGridView : UserControl
    {
        /// <summary>
        /// Security code and exchange of the last row a handler read. A row with an empty code or
        /// exchange cell leaves both unchanged, and an exchange name other than the two matched
        /// leaves exchange unchanged.
        /// </summary>
        private string securityId;
        private byte exchange;
        /// <summary>
        /// Only RowEnter sets this; it starts at -1, so the menu items ignore clicks until a row
        /// has been entered.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// When false, all three grid handlers do nothing, so double-click does not navigate and
        /// index keeps its last value.
        /// </summary>
        private bool isRightButton;
        private LinkController linkController = null;
        private OperController operController = null;
        private RemotingService remoting = null;

        public EstimateGridView()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Write-only. The stored controller is called by the double-click handler and both menu
        /// items, so it must be set before they run.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        [CreateNew]
        public OperController OperController
        {
            set
            {
                operController = value;
            }
        }

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                remoting = value;
            }
        }

        public bool IsRightButton
        {
            get { return isRightButton; }
            set { isRightButton = value; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataView DV
        {
            // The getter casts DataSource to DataView, so it returns null when nothing is bound.
            get { return (DataView)jDataGridView.DataSource; }
            set { jDataGridView.DataSource = value; }
        }

        /// <summary>
        /// 所有列信息
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get { return this.jDataGridView.Columns; }
        }

        /// <summary>
        /// 返回或设置列宽设定模式
        /// </summary>
        /// <remarks>
        /// 绑定数据前，该属性设置为none，
        /// 绑定数据后，该属性设置为：DataGridViewAutoSizeColumnsMode.Fill
        /// </remarks>
        public DataGridViewAutoSizeColumnsMode ColumnMode
        {
            get { return jDataGridView.AutoSizeColumnsMode; }
            set { jDataGridView.AutoSizeColumnsMode = value; }
        }

        /// <summary>
        /// 初始化控件的右键菜单
        /// </summary>
        /// <param name="flag">是否允许显示菜单内容</param>
        public void InitContextMenuStrip(bool flag)
        {
            // Clearing first keeps repeated calls from duplicating the two items; with flag false
            // the menu stays empty.
            contextMenuStrip.Items.Clear();
            if (flag)
            {
                contextMenuStrip.Items.Add("行情", null, delegate(object sender, EventArgs e)
                {
                    if (index >= 0)
                    {
                        Custom.Data.SetCurrent(exchange, securityId);
                        linkController.JumpTo(FN.Real);
                    }
                });
                contextMenuStrip.Items.Add("个股资料", null, delegate(object sender, EventArgs e)
                {
                    if (index >= 0)
                    {
                        Custom.Data.SetCurrent(exchange, securityId);
                        linkController.JumpTo("Market", "StockF10");
                    }
                });
            }
        }

        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isRightButton)
            {
                // The index is stored before the cell check, so the menu items also act on a row
                // whose code or exchange cell is empty, using the fields left from an earlier row.
                index = e.RowIndex;

                object stockCode = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object exchangeName = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                if (stockCode != DBNull.Value && exchangeName != DBNull.Value && stockCode != null && null != exchangeName)
                {
                    this.securityId = Convert.ToString(stockCode);
                    // Exact match on the full exchange name; cell 1 must hold one of these two
                    // strings for exchange to change.
                    if (exchangeName.ToString() == "上海证券交易所")
                    {
                        this.exchange = Const.ExchangeOfSHA;
                    }
                    else if (exchangeName.ToString() == "深圳证券交易所")
                    {
                        this.exchange = Const.ExchangeOfSZA;
                    }
                }
            }
        }

        /// <summary>
        /// The RowIndex check skips double-clicks on the column header, where RowIndex is -1.
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && this.isRightButton)
            {
                object stockCode = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object exchangeName = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                if (stockCode != DBNull.Value && exchangeName != DBNull.Value && stockCode != null && null != exchangeName)
                {
                    this.securityId = Convert.ToString(stockCode);
                    if (exchangeName.ToString() == "上海证券交易所")
                    {
                        this.exchange = Const.ExchangeOfSHA;
                    }
                    else if (exchangeName.ToString() == "深圳证券交易所")
                    {
                        this.exchange = Const.ExchangeOfSZA;
                    }
                }
                // Called whether or not the cell check passed, so it uses whatever the two fields
                // currently hold.
                Custom.Data.SetCurrent(this.exchange, this.securityId);
                linkController.JumpTo(FN.KLine);
            }
        }

        /// <summary>
        /// A right-click makes the clicked row the only selected row and records its security, but
        /// does not change index, which the menu items check.
        /// </summary>
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                if (e.RowIndex >= 0 && this.isRightButton)
                {
                    this.jDataGridView.ClearSelection();
                    this.jDataGridView.Rows[e.RowIndex].Selected = true;

                    object stockCode = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object exchangeName = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (stockCode != DBNull.Value && exchangeName != DBNull.Value && stockCode != null && null != exchangeName)
                    {
                        this.securityId = Convert.ToString(stockCode);
                        if (exchangeName.ToString() == "上海证券交易所")
                        {
                            this.exchange = Const.ExchangeOfSHA;
                        }
                        else if (exchangeName.ToString() == "深圳证券交易所")
                        {
                            this.exchange = Const.ExchangeOfSZA;
                        }
                    }
                }
            } 
        }
    }
}
