/*
 * Shows a grid of profit forecast rows fetched from the statistics remoting service, for an
 * industry, for a custom stock list, or as a default load when the view is initialised. Each load
 * has two parts: a delegate that fetches into the shared dt field, and a callback that binds a
 * DataView of dt sorted by MR08 descending and rebuilds the three span headers. RowEnter,
 * CellMouseDown and CellDoubleClick copy the chosen row's id, exchange and name into fields. The
 * context menu, Alt+Insert and the K-line jump read those fields. Adding to the user's stock pool
 * reloads Custom.Data.DefineSecurityData from the server's list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using Action = BRITEZA.XTrend.Common.Action;
using CategoryType = BRITEZA.XTrend.Data.CategoryType;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("统计分析 -- 盈利预测")]
    public partial class ProfitForecastCombine : JobView
    {
        #region fields
        /// <summary>
        /// securityId, exchange and securityName change only when a row's cells 0 and 1 are both
        /// non-null and not DBNull, so they keep the previous row's values when a row with empty
        /// cells is entered.
        /// </summary>
        private string securityId;
        private byte exchange;
        private string securityName;
        /// <summary>
        /// A value of -1 means no row has been entered or right-clicked yet; the menu actions and
        /// Alt+Insert do nothing while index is negative.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// The fetch delegates write this table and the callbacks read it, and all three load paths
        /// share it, so the last completed fetch is what gets bound.
        /// </summary>
        private DataTable dt;
        #endregion

        public ProfitForecastCombine()
        {
            InitializeComponent();
            // Replaces the fixed RGB background set in InitializeComponent with the system control
            // colour; this must run after InitializeComponent has created the controls.
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jCategory.BackColor = SystemColors.Control;
            InitContextMenuStrip();

            // Only Industry and Group categories trigger a reload; any other category type falls
            // to the default branch and leaves the grid unchanged.
            jCategory.OnCategoryItemChanged += (sender, e) =>
            {
                switch (e.CategoryTypeInstance)
                {
                    case CategoryType.Industry:
                        try
                        {
                            Action method = () => 
                            {
                                viewController.SetProgress(1, 2, "正在获取盈利预测数据");
                                // The category value is passed as a string key together with the
                                // exchange from the event, asking for industry-scoped rows.
                                dt = RemotingService.GetStaticsAnalysis().GetProfitForecastList(e.Exchange, RENRILIN.Remoting.CategoryType.Industry, e.Value.ToString());
                            };

                            Action callback = () =>
                            {
                                // An empty filter and CurrentRows keep every live row, and sorting
                                // by MR08 descending puts the highest MR08 values at the top.
                                this.multiDataGridView.DataSource = new DataView(this.dt, String.Empty, "MR08  DESC", DataViewRowState.CurrentRows);
                                // Span info is cleared first so that repeated loads do not stack
                                // duplicate group headers. AddSpanHeader(4, 3, …) spans grid
                                // columns 4–6, the three EPS columns in designer order; 7 covers
                                // the M columns and 10 covers the MR columns.
                                multiDataGridView.ClearSpanInfo();
                                multiDataGridView.AddSpanHeader(4, 3, "每股收益（元）");
                                multiDataGridView.AddSpanHeader(7, 3, "营业收入（百万）");
                                multiDataGridView.AddSpanHeader(10, 3, "营业收入增长率（%）");
                                viewController.SetProgress(2, 2, String.Empty);
                            };

                            Utility.ExecuteAsync(method, callback, this.multiDataGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                    // 显示概念数据（自定义板块）
                    case CategoryType.Group:
                        // The dialog is modal, so the security list below is read only after the
                        // user closes it, and whatever Custom.Data.SecurityList holds at that
                        // point is sent.
                        SystemStockGroup dialog = new SystemStockGroup();
                        dialog.ShowDialog();
                        List<SecurityShare> list = new List<SecurityShare>();
                        foreach (SecurityData item in Custom.Data.SecurityList)
                        {
                            // Each SecurityData becomes a SecurityShare built from its exchange
                            // and id, which is the form the Customize query takes.
                            list.Add(new SecurityShare(item.SecurityExchange, item.SecurityID));
                        }
                        try
                        {
                            Action method = () => 
                            {
                                viewController.SetProgress(1, 2, "正在获取盈利预测数据");
                                dt = RemotingService.GetStaticsAnalysis().GetProfitForecastList(e.Exchange, RENRILIN.Remoting.CategoryType.Customize, list);
                            };

                            Action callback = () =>
                            {
                                this.multiDataGridView.DataSource = new DataView(this.dt, String.Empty, "MR08 DESC", DataViewRowState.CurrentRows);
                                multiDataGridView.ClearSpanInfo();
                                multiDataGridView.AddSpanHeader(4, 3, "每股收益（元）");
                                multiDataGridView.AddSpanHeader(7, 3, "营业收入（百万）");
                                multiDataGridView.AddSpanHeader(10, 3, "营业收入增长率（%）");
                                viewController.SetProgress(2, 2, String.Empty);
                            };

                            Utility.ExecuteAsync(method, callback, this.multiDataGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                    default:
                        break;
                }
            };

            // Equality with Keys.Alt means only Alt on its own matches; for example,
            // Ctrl+Alt+Insert does not trigger an insert.
            multiDataGridView.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    if (index >= 0)
                    {
                        // A false result shows the already-added message. A true result refreshes
                        // the local pool cache, with no success message here, unlike the context
                        // menu item.
                        bool bol = RemotingService.GetSchemaSelector().InsertStockPoolByUser(String.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                        if (!bol)
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }
                        else
                        {
                            // Both branches end with DefineSecurityData holding exactly the
                            // server's current pool: each row's column 3 is converted to the
                            // exchange byte and column 1 becomes the security id.
                            if (null == Custom.Data.DefineSecurityData)
                            {
                                Custom.Data.DefineSecurityData = new List<SecurityData>();
                                DataTable dtList = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dre in dtList.Rows)
                                {
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dre[3]), dre[1].ToString()));
                                }
                            }
                            else
                            {
                                Custom.Data.DefineSecurityData.Clear();
                                DataTable dtList = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dre in dtList.Rows)
                                {
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dre[3]), dre[1].ToString()));
                                }
                            }
                        }
                    }
                }
            };
        }

        #region properties
        private ViewController viewController = null;
        /// <summary>
        /// The container injects these controllers through write-only setters; they stay null until
        /// it does, and the handlers call them without checking.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        private LinkController linkController = null;
        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        private OperController operController = null;
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// 处理初始化事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(Object sender, JEventArgs<Target> e)
        {
            // The init event names a target view; only the event whose ID equals this type's full
            // name loads data, and every other view's event is ignored.
            if (e.Data.ID == this.GetType().FullName)
            {
                Action method = () =>
                {
                    viewController.SetProgress(1, 2, "正在获取盈利预测数据");
                    // Resets the navigation to its first category and item before the default
                    // fetch, which uses exchange 1 and the literal industry key "CNAEquity".
                    jCategory.SetCurrentItem(0);
                    jCategory.SetCurrentCategoryItem(0);
                    dt = RemotingService.GetStaticsAnalysis().GetProfitForecastList((byte)1, RENRILIN.Remoting.CategoryType.Industry, "CNAEquity");
                };

                Action callback = () =>
                {
                    if (null != dt)
                    {
                        // Binds grid column i to table column i by position. This needs dt to have
                        // at least as many columns as the grid's fifteen, in the same order, and
                        // the mapping is only set here, so the later category loads rely on it.
                        for (int i = 0; i < multiDataGridView.Columns.Count; i++)
                        {
                            multiDataGridView.Columns[i].DataPropertyName = dt.Columns[i].ColumnName;
                        }
                    }
                    // The grid is bound only when the fetch returned a table, but the span headers
                    // and the progress reset still run when dt is null.
                    if (null != dt) this.multiDataGridView.DataSource = new DataView(this.dt, String.Empty, "MR08 DESC", DataViewRowState.CurrentRows);
                    multiDataGridView.ClearSpanInfo();
                    multiDataGridView.AddSpanHeader(4, 3, "每股收益（元）");
                    multiDataGridView.AddSpanHeader(7, 3, "营业收入");
                    multiDataGridView.AddSpanHeader(10, 3, "营业收入增长率");
                    viewController.SetProgress(2, 2, String.Empty);
                };

                Utility.ExecuteAsync(method, callback, this.multiDataGridView);
            }
        }

        private void InitContextMenuStrip()
        {
            // Clearing first keeps the menu from gaining duplicate items if this method runs
            // again.
            contextMenuStrip.Items.Clear();
            contextMenuStrip.Items.Add("行情", null, (sender, e) =>
            {
                if (index >= 0)
                {
                    // Sets the current security before jumping, so the target view reads the
                    // stored row rather than whatever was current before.
                    Custom.Data.SetCurrent(exchange, securityId);
                    linkController.JumpTo(FN.Real);
                }
            });
            contextMenuStrip.Items.Add("个股资料", null, (sender, e) =>
            {
                if (index >= 0)
                {
                    Custom.Data.SetCurrent(exchange, securityId);
                    linkController.JumpTo("Market", "StockF10");
                }
            });
            // Does the same insert and cache refresh as the Alt+Insert handler, and also confirms
            // success to the user.
            contextMenuStrip.Items.Add("加入到我的自选股", null, (sender, e) =>
            {
                if (index >= 0)
                {
                    bool bol = RemotingService.GetSchemaSelector().InsertStockPoolByUser(String.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                    if (!bol)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                    else
                    {
                        if (null == Custom.Data.DefineSecurityData)
                        {
                            Custom.Data.DefineSecurityData = new List<SecurityData>();
                            DataTable dtList = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                            foreach (DataRow dre in dtList.Rows)
                            {
                                Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dre[3]), dre[1].ToString()));
                            }
                        }
                        else
                        {
                            Custom.Data.DefineSecurityData.Clear();
                            DataTable dtList = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                            foreach (DataRow dre in dtList.Rows)
                            {
                                Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dre[3]), dre[1].ToString()));
                            }
                        }
                        MessageBox.Show("成功加入自选股");
                    }
                }
            });
        }
        #endregion

        //双击显示该股票K线图
        private void multiDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so double-clicking a header does nothing.
            if (e.RowIndex >= 0)
            {
                object idObj = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object exchangeObj = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                // When either cell is empty the fields keep their earlier values, so the jump
                // below opens the previously stored security instead.
                if (idObj != DBNull.Value && exchangeObj != DBNull.Value && idObj != null && null != exchangeObj)
                {
                    this.securityId = Convert.ToString(idObj);
                    this.securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    this.exchange = Convert.ToByte(exchangeObj);
                }
                Custom.Data.SetCurrent(exchange, securityId);
                this.linkController.JumpTo(FN.KLine);
            }
        }

        private void multiDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
           
            // index is set before the null check, so it can point at this row while the security
            // fields still describe an earlier one.
            this.index = e.RowIndex;
            object idObj = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
            object exchangeObj = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
            if (idObj != DBNull.Value && exchangeObj != DBNull.Value && idObj != null && null != exchangeObj)
            {
                this.securityId = Convert.ToString(idObj);
                this.securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.exchange = Convert.ToByte(exchangeObj);
            }
        }

        private void multiDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {            
            // A right-click selects the row under the pointer and stores its details, so the
            // context menu items, which read these fields, act on the clicked row and not on the
            // previously entered one.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    multiDataGridView.ClearSelection();
                    multiDataGridView.Rows[e.RowIndex].Selected = true;
                    index = e.RowIndex;
                    object idObj = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object exchangeObj = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (idObj != DBNull.Value && exchangeObj != DBNull.Value && idObj != null && null != exchangeObj)
                    {
                        this.securityId = Convert.ToString(idObj);
                        this.securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        this.exchange = Convert.ToByte(exchangeObj);
                    }
                }
            }
        }
    }
}
