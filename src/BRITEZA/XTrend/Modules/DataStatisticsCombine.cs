/*
 * A view part that shows ranked lists of securities fetched from a remote statistics service for a
 * chosen period. InitView loads the first list, each toolbar button loads one of five lists, and
 * the search button reloads the last chosen list with the newly selected period. Every request
 * takes a new number from fetchVersion, and its completion callback binds the grid only if no
 * later request has started. The grid's row events store the entered or right-clicked security in
 * shared fields. The context menu and the double-click use those fields to set the current
 * security, jump to another view, or add the stock to the user's list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using Action = BRITEZA.XTrend.Common.Action;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Marks this control as a view part for the container, with the caption given in CombineInfo.
    /// </summary>
    [SmartPart()]
    [CombineInfo("统计分析 -- 数据统计")]
    public class DataStatisticsCombine : JobView
    {

        /// <summary>
        /// Security of the last entered or right-clicked row, shared by the context menu and the
        /// double-click jump.
        /// </summary>
        private string securityId = null;
        /// <summary>
        /// Exchange byte of the stored security, taken from Cells[1] of a row whose first two cells
        /// are not null. It stays 0 until such a row has been entered, right-clicked or
        /// double-clicked.
        /// </summary>
        private byte exchange = 0;
        /// <summary>
        /// Name text from Cells[2] of the stored row. Only the watchlist menu item reads it,
        /// passing it to InsertStockPoolByUser.
        /// </summary>
        private string securityName = null;
        #region 界面布局
        /// <summary>
        /// Two-row layout: row 0 is a fixed 25-pixel strip holding the title panel, and row 1 gives
        /// the grid all remaining height.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        /// <summary>
        /// Read-only, full-row-select grid that is rebound by each fetch callback. Its RowEnter,
        /// CellDoubleClick and CellMouseDown handlers are wired in InitializeComponent.
        /// </summary>
        private JDataGridView jDataGridView;
        /// <summary>
        /// Assigned as the grid's ContextMenuStrip, so right-clicking the grid opens it. Its items
        /// are built only by InitContextMenuStrip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.Panel jPanelTitle;
        /// <summary>
        /// Supplies the period through SelectedIndex and raises OnSearchButtonClick. Every fetch
        /// reads SelectedIndex at the moment the request starts.
        /// </summary>
        private DataStatisticsSearchItem dataStatisticsSearchItem;
        /// <summary>
        /// Its ItemClick passes the position of the clicked caption as e.Index, and the
        /// constructor's switch maps that index to a service call.
        /// </summary>
        private JButtonToolbar jButtonToolbar;
        #endregion

        #region 数据获取
        /// <summary>
        /// -1 means no row has been entered yet. The context menu actions stay inactive until a row
        /// is entered.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Request counter shared by InitView, the toolbar and the search button. For example, list
        /// A is requested and gets 1, then list B gets 2. If A finishes after B, its callback sees
        /// 1 != 2 and returns, so the grid keeps showing B.
        /// </summary>
        private int fetchVersion = 0;
        /// <summary>
        /// Position of the active toolbar list, 0 to 4, matching the captions assigned in the
        /// constructor.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// Replaced on each InitView with a new list built from the items of the shared static info
        /// list.
        /// </summary>
        private List<SecurityStaticInfo> infos = null;
        #endregion

        #region 组件属性
        /// <summary>
        /// Used only for SetProgress: step 1 of 2 before each remote call, and step 2 of 2 when the
        /// result is bound.
        /// </summary>
        private ViewController viewController = null;
        /// <summary>
        /// Every jump in this view goes through this controller: the quote view and the stock data
        /// page from the menu, and the K-line view on double-click.
        /// </summary>
        private LinkController linkController = null;
        /// <summary>
        /// Only its Identity.UserID is read, by the watchlist menu item, both to insert the stock
        /// and to reload the user's list.
        /// </summary>
        private OperController operController = null;

        /// <summary>
        /// The container sets these write-only properties with new controller instances when the
        /// view is built.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }

        }


        /// <summary>
        /// Injected the same way as ViewController. The menu and the double-click handler call
        /// JumpTo on it, so it must be set before the user interacts with the grid.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                this.linkController = value;
            }
        }


        /// <summary>
        /// Injected the same way. Without it, the watchlist menu item would fail when it reads
        /// Identity.UserID.
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set
            {
                this.operController = value;
            }
        }


        #region EventSubscription
        /// <summary>
        /// 订阅初始化命令
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is broadcast to every view, so this one acts only when the target ID equals
            // its own full type name.
            if (e.Data.ID == this.GetType().FullName)
            {
                // Copies the items into a new list on every InitView, so a repeated InitView
                // refreshes it.
                this.infos = new List<SecurityStaticInfo>(BRITEZA.XTrend.Common.Custom.Data.SED.StaticInfoList.Items);

                // The service takes a 1-based period, so the first entry in the period list
                // (SelectedIndex 0) is sent as 1.
                int indexSelectPeriod = this.dataStatisticsSearchItem.SelectedIndex + 1;
                // Shared by both lambdas through closure capture. It stays null until the remote
                // call returns.
                DataTable table = null;
                // The version is taken before the work starts. A toolbar click or search that
                // starts later therefore makes this callback return without binding.
                int version = ++this.fetchVersion;
                // The first delegate makes the remote call and the second binds its result.
                // ExecuteAsync receives the completion delegate together with the grid.
                new Action(() =>
                {
                    // Paired with SetProgress(2, 2, ...) in the callback. A callback that returns
                    // early because of a newer version skips that call, and the newer request's
                    // callback finishes the progress instead.
                    this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                    // The fetch stores its result in a table local to this request. The completion
                    // callback below reads that same table, so the grid is only bound after this
                    // assignment has run.
                    table = RemotingService.GetStaticsAnalysis().GetDataStatisticsBuyStocksList(indexSelectPeriod);
                }
                           ).ExecuteAsync(() =>
                                      {
                                          // The sort expression must name a column of the returned
                                          // table exactly, including the full-width parentheses.
                                          // DataView throws if the column is missing.
                                          if (version != this.fetchVersion)
                                              return;
                                          // An empty row filter and CurrentRows keep every row of
                                          // the returned table. Only the order changes: highest
                                          // large-buy ratio first.
                                          this.jDataGridView.DataSource = new DataView(table, string.Empty, "大买换手率（%） DESC", DataViewRowState.CurrentRows);
                                          // Column 1 holds the exchange byte. It is hidden but
                                          // still read by the row handlers through Cells[1], so it
                                          // must stay in that position.
                                          this.jDataGridView.Columns[1].Visible = false;
                                          // Fill mode is set again after every bind, so the
                                          // columns of the new table share the full grid width.
                                          this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                          // Step 2 of 2 with empty text marks the progress as
                                          // finished.
                                          viewController.SetProgress(2, 2, String.Empty);
                                      }, this.jDataGridView);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the controls, then the context menu, the toolbar captions and both event
        /// handlers. Nothing is fetched here; the first load waits for InitView.
        /// </summary>
        public DataStatisticsCombine()
        {
            // Must run first, because every later line uses controls it creates. Before it runs,
            // the fields are null and the next line would throw.
            InitializeComponent();
            // Replaces the fixed colours from InitializeComponent with the system control colour
            // at run time.
            this.jTableLayoutPanel.BackColor = SystemColors.Control;
            // Same replacement for the title strip, so row 0 matches the rest of the view.
            this.jPanelTitle.BackColor = SystemColors.Control;
            #region 事件绑定
            // The menu items can only be added after InitializeComponent has created
            // contextMenuStrip.
            InitContextMenuStrip();
            // The order of these captions fixes e.Index in the ItemClick switch (0 to 4), so any
            // reordering must be matched in both switches below.
            this.jButtonToolbar.Items = new string[] { "大买单前10名","大卖单前10名", "撤大买单前10名", "撤大卖单前10名","拖拉机单前10名"};
            // Called after the captions are assigned, so it works with the five list names.
            this.jButtonToolbar.Init();
            // Each case records the chosen list, takes a new request number and fetches that list
            // for the current period. The cases differ only in the service method and the sort
            // column.
            this.jButtonToolbar.ItemClick += (sender, e) =>
                {
                    // The period is read once, at click time. Changing the period afterwards does
                    // not alter a request that has already started.
                    int indexSelectPeriod = this.dataStatisticsSearchItem.SelectedIndex + 1;
                    DataTable table = null;
                    // On the default path this stays 0 and fetchVersion is not incremented, so any
                    // request already in flight still binds its result.
                    int version = 0;
                    switch (e.Index)
                    {
                        // Large-buy list from GetDataStatisticsBuyStocksList, ranked by the
                        // large-buy ratio column.
                        case 0:
                            // Remembering the chosen list lets the search button reload the same
                            // list when only the period changes.
                            this.currentIndex = 0;
                            // Incrementing before the call means this request supersedes any
                            // earlier one that has not yet been bound.
                            version = ++this.fetchVersion;
                            new Action(() =>
                            {
                                this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                                table = RemotingService.GetStaticsAnalysis().GetDataStatisticsBuyStocksList(indexSelectPeriod);
                            }
                            ).ExecuteAsync(() =>
                            {
                                if (version != this.fetchVersion)
                                    return;
                                // Same binding as in InitView: sort by the large-buy ratio, hide
                                // the exchange column, fill the width.
                                this.jDataGridView.DataSource = new DataView(table, string.Empty, "大买换手率（%） DESC", DataViewRowState.CurrentRows);
                                this.jDataGridView.Columns[1].Visible = false;
                                this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                viewController.SetProgress(2, 2, String.Empty);
                            }, this.jDataGridView);
                            break;
                        // Large-sell list from GetDataStatisticsSellStocksList, ranked by its own
                        // ratio column, 大卖换手率（%）.
                        case 1:
                            this.currentIndex = 1;
                            version = ++this.fetchVersion;
                            new Action(() =>
                            {
                                this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                                table = RemotingService.GetStaticsAnalysis().GetDataStatisticsSellStocksList(indexSelectPeriod);
                            }
                           ).ExecuteAsync(() =>
                           {
                               if (version != this.fetchVersion)
                                   return;
                               // This sort column must exist in the sell table. The buy-ratio
                               // column name would not work here.
                               this.jDataGridView.DataSource = new DataView(table, string.Empty, "大卖换手率（%） DESC", DataViewRowState.CurrentRows);
                               this.jDataGridView.Columns[1].Visible = false;
                               this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                               viewController.SetProgress(2, 2, String.Empty);
                           }, this.jDataGridView);
                            break;
                        // List from GetDataStatisticsRemoveBuyStocksList, ranked by the 委买撤单比（%）
                        // column.
                        case 2:
                            this.currentIndex = 2;
                            version = ++this.fetchVersion;
                            new Action(() =>
                            {
                                this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                                table = RemotingService.GetStaticsAnalysis().GetDataStatisticsRemoveBuyStocksList(indexSelectPeriod);
                            }
                           ).ExecuteAsync(() =>
                           {
                               if (version != this.fetchVersion)
                                   return;
                               this.jDataGridView.DataSource = new DataView(table, string.Empty, "委买撤单比（%） DESC", DataViewRowState.CurrentRows);
                               this.jDataGridView.Columns[1].Visible = false;
                               this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                               viewController.SetProgress(2, 2, String.Empty);
                           }, this.jDataGridView);
                            break;
                        // List from GetDataStatisticsRemoveSellStocksList, ranked by the 委卖撤单比（%）
                        // column.
                        case 3:
                            this.currentIndex = 3;
                            version = ++this.fetchVersion;
                            new Action(() =>
                            {
                                this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                                table = RemotingService.GetStaticsAnalysis().GetDataStatisticsRemoveSellStocksList(indexSelectPeriod);
                            }
                           ).ExecuteAsync(() =>
                           {
                               if (version != this.fetchVersion)
                                   return;
                               this.jDataGridView.DataSource = new DataView(table, string.Empty, "委卖撤单比（%） DESC", DataViewRowState.CurrentRows);
                               this.jDataGridView.Columns[1].Visible = false;
                               this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                               viewController.SetProgress(2, 2, String.Empty);
                           }, this.jDataGridView);
                            break;
                        // List from GetDataStatisticsAutoBuySellStocksList. It is the only case
                        // not sorted by a percentage column.
                        case 4:
                            this.currentIndex = 4;
                            version = ++this.fetchVersion;
                            new Action(() =>
                            {
                                this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                                table = RemotingService.GetStaticsAnalysis().GetDataStatisticsAutoBuySellStocksList(indexSelectPeriod);
                            }
                           ).ExecuteAsync(() =>
                           {
                               if (version != this.fetchVersion)
                                   return;
                               // The repeated-small-order list is ranked by its count column
                               // rather than by a ratio.
                               this.jDataGridView.DataSource = new DataView(table, string.Empty, "次数 DESC", DataViewRowState.CurrentRows);
                               this.jDataGridView.Columns[1].Visible = false;
                               this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                               viewController.SetProgress(2, 2, String.Empty);
                           }, this.jDataGridView);
                            break;
                        // Indices outside 0 to 4 leave both the grid and currentIndex unchanged.
                        default:
                            break;
                    }
                };

            // Reloads whichever list was last picked on the toolbar, using the newly selected
            // period. It never changes currentIndex.
            this.dataStatisticsSearchItem.OnSearchButtonClick += (sender, e) =>
            {


                // Reads the period as it is now. This is the only value that differs from the
                // request that last loaded the current list.
                int indexSelectPeriod = this.dataStatisticsSearchItem.SelectedIndex + 1;
                DataTable table = null;
                // Incremented before the switch, so each search click supersedes any request in
                // flight. currentIndex is only ever set to a value from 0 to 4, so one of the
                // cases below always runs.
                int version = ++this.fetchVersion;
                // currentIndex starts at 0, which matches the large-buy list that InitView loads
                // first.
                switch (this.currentIndex)
                {
                    // Each case here repeats the toolbar case with the same number: the same
                    // service call and sort column. A change to one must be made to both.
                    case 0:
                        new Action(() =>
                        {
                            this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                            table = RemotingService.GetStaticsAnalysis().GetDataStatisticsBuyStocksList(indexSelectPeriod);
                        }
                        ).ExecuteAsync(() =>
                        {
                            if (version != this.fetchVersion)
                                return;
                            this.jDataGridView.DataSource = new DataView(table, string.Empty, "大买换手率（%） DESC", DataViewRowState.CurrentRows);
                            this.jDataGridView.Columns[1].Visible = false;
                            this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, String.Empty);
                        }, this.jDataGridView);
                        break;
                    // Same call and sort column as toolbar case 1.
                    case 1:
                        new Action(() =>
                        {
                            this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                            table = RemotingService.GetStaticsAnalysis().GetDataStatisticsSellStocksList(indexSelectPeriod);
                        }
                       ).ExecuteAsync(() =>
                       {
                           if (version != this.fetchVersion)
                               return;
                           this.jDataGridView.DataSource = new DataView(table, string.Empty, "大卖换手率（%） DESC", DataViewRowState.CurrentRows);
                           this.jDataGridView.Columns[1].Visible = false;
                           this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                           viewController.SetProgress(2, 2, String.Empty);
                       }, this.jDataGridView);
                        break;
                    // Same call and sort column as toolbar case 2.
                    case 2:
                        new Action(() =>
                        {
                            this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                            table = RemotingService.GetStaticsAnalysis().GetDataStatisticsRemoveBuyStocksList(indexSelectPeriod);
                        }
                       ).ExecuteAsync(() =>
                       {
                           if (version != this.fetchVersion)
                               return;
                           this.jDataGridView.DataSource = new DataView(table, string.Empty, "委买撤单比（%） DESC", DataViewRowState.CurrentRows);
                           this.jDataGridView.Columns[1].Visible = false;
                           this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                           viewController.SetProgress(2, 2, String.Empty);
                       }, this.jDataGridView);
                        break;
                    // Same call and sort column as toolbar case 3.
                    case 3:
                        new Action(() =>
                        {
                            this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                            table = RemotingService.GetStaticsAnalysis().GetDataStatisticsRemoveSellStocksList(indexSelectPeriod);
                        }
                       ).ExecuteAsync(() =>
                       {
                           if (version != this.fetchVersion)
                               return;
                           this.jDataGridView.DataSource = new DataView(table, string.Empty, "委卖撤单比（%） DESC", DataViewRowState.CurrentRows);
                           this.jDataGridView.Columns[1].Visible = false;
                           this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                           viewController.SetProgress(2, 2, String.Empty);
                       }, this.jDataGridView);
                        break;
                    // Same call and sort column as toolbar case 4.
                    case 4:
                        new Action(() =>
                        {
                            this.viewController.SetProgress(1, 2, "正在获取数据统计数据");
                            table = RemotingService.GetStaticsAnalysis().GetDataStatisticsAutoBuySellStocksList(indexSelectPeriod);
                        }
                       ).ExecuteAsync(() =>
                       {
                           if (version != this.fetchVersion)
                               return;
                           this.jDataGridView.DataSource = new DataView(table, string.Empty, "次数 DESC", DataViewRowState.CurrentRows);
                           this.jDataGridView.Columns[1].Visible = false;
                           this.jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                           viewController.SetProgress(2, 2, String.Empty);
                       }, this.jDataGridView);
                        break;
                    // Not reachable, because currentIndex is only assigned values from 0 to 4.
                    default:
                        break;
                }
            };
            #endregion
        }

        /// <summary>
        /// Adds three items: quote view, stock data page and add-to-watchlist. Clearing first means
        /// calling this again rebuilds the menu instead of adding duplicates.
        /// </summary>
        private void InitContextMenuStrip()
        {
            // 右键菜单
            this.contextMenuStrip.Items.Clear();
            // Every menu action works on the row captured by RowEnter or CellMouseDown. It does
            // nothing while index is still -1.
            this.contextMenuStrip.Items.Add("行情", null,
                new EventHandler(delegate //查看行情,单击右键同时选中DataGridView当前行;
                {
                    // Guards against the menu being opened before any row has been entered or
                    // right-clicked.
                    if (index >= 0)
                    {
                        // The shared current security is set first, because the jump itself
                        // carries no security.
                        BRITEZA.XTrend.Common.Custom.Data.SetCurrent(exchange, securityId);
                        // Opens the real-time quote view through the FN.Real target, which reads
                        // the current security set just above.
                        this.linkController.JumpTo(FN.Real);
                    }
                }));
            this.contextMenuStrip.Items.Add("个股资料", null,
                new EventHandler(delegate //查看个股资料,单击右键同时选中DataGridView当前行;
                {
                    if (index >= 0)
                    {
                        BRITEZA.XTrend.Common.Custom.Data.SetCurrent(exchange, securityId);
                        // This jump names its target by two strings, a module and a page, rather
                        // than through FN.
                        this.linkController.JumpTo("Market", "StockF10");
                    }
                }));
            this.contextMenuStrip.Items.Add("加入到我的自选股", null,
                new EventHandler(delegate //将选中行添加到自选股,单击右键同时选中DataGridView当前行;
                {
                    // Same guard. Without it, the insert would run with securityId still null.
                    if (index >= 0)
                    {
                        // A false result is reported as the stock already being in the watchlist.
                        bool succed = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                        // Only a false result shows the already-added message. Success refreshes
                        // the cached list before confirming.
                        if (!succed)
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        else
                        {
                            // After a successful insert, the cached watchlist is rebuilt from the
                            // server. It is created if it has never been loaded, otherwise it is
                            // refilled.
                            if (null == BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData)
                            {
                                // First use: the cache is created here before it is filled from
                                // the server.
                                BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData = new List<SecurityData>();
                                // For each returned row, column 3 is converted to the exchange
                                // byte and column 1 to the id string passed to SecurityData.
                                DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dt1.Rows)
                                    BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                            }
                            else
                            {
                                // Clear and refill keeps the same list instance for any code
                                // already holding a reference to it.
                                BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Clear();
                                // Same server query and row mapping as in the branch above.
                                DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dt1.Rows)
                                    BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                            }
                            // Confirmation is shown only after the cached list has been rebuilt.
                            MessageBox.Show("成功加入自选股");
                        }
                    }
                }));
        }

        /// <summary>
        /// Stores the double-clicked row's security, makes it the current security and opens the
        /// K-line view.
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which is ignored.
            if (e.RowIndex >= 0)
            {
                // Cells[0] holds the security id and Cells[1] the hidden exchange byte, the same
                // layout the other handlers read.
                object iResult = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object bResult = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                // DBNull covers database nulls in the bound table, and null covers cells with no
                // value. Either one on the id or the exchange keeps the previously stored
                // security.
                if (iResult != DBNull.Value && bResult != DBNull.Value && iResult != null && null != bResult)
                {
                    // The id is stored as text, whatever type the table column has.
                    this.securityId = Convert.ToString(iResult);
                    this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // Convert.ToByte throws OverflowException for values outside 0 to 255. For
                    // example, 256 fails.
                    this.exchange = Convert.ToByte(bResult);
                }
                // This runs even when the row's cells were null. In that case it uses the values
                // stored last by RowEnter or a right-click.
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(exchange, securityId);
                // Opens the K-line view for the security made current on the line above.
                this.linkController.JumpTo(FN.KLine);
            }
        }

        /// <summary>
        /// Fires on keyboard and mouse navigation, and when a new data source moves the current
        /// row. This keeps the stored security in step with the current row.
        /// </summary>
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // index is updated even when the cells are empty, so the menu then acts on the last
            // security that was stored.
            this.index = e.RowIndex;
            // 编号
            object iResult = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
            // 交易所
            object bResult = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
            // Same null checks as the double-click handler: the stored fields change only when
            // both the id and the exchange are present.
            if (iResult != DBNull.Value && bResult != DBNull.Value && iResult != null && null != bResult)
            {
                // Stored as text, the form that SetCurrent and the watchlist insert receive.
                this.securityId = Convert.ToString(iResult);
                this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Same byte conversion as on double-click, with the same 0 to 255 limit.
                this.exchange = Convert.ToByte(bResult);
            }
        }

        /// <summary>
        /// A right-click does not change the current row of a DataGridView. The clicked row is
        /// selected and captured here, on mouse down, so the context menu acts on that row and not
        /// on the previously current one.
        /// </summary>
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks are not handled here; the grid's own current-row change raises RowEnter
            // for them.
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a header has RowIndex -1. It leaves index, the selection and
                // the stored security unchanged.
                if (e.RowIndex >= 0)
                {
                    // Clearing first leaves only the clicked row highlighted.
                    this.jDataGridView.ClearSelection();
                    // Full-row-select mode, set in InitializeComponent, highlights the whole
                    // clicked row.
                    this.jDataGridView.Rows[e.RowIndex].Selected = true;
                    // Setting index here lets the menu act on this row even though the grid's
                    // current row has not moved.
                    this.index = e.RowIndex;

                    // 编号
                    object iResult = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    // 交易所
                    object bResult = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    // Same null checks as RowEnter, so a row with missing cells keeps the security
                    // stored earlier.
                    if (iResult != DBNull.Value && bResult != DBNull.Value && iResult != null && null != bResult)
                    {
                        this.securityId = Convert.ToString(iResult);
                        this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        this.exchange = Convert.ToByte(bResult);
                    }
                }
            }
        }




        #region Designer generated code

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // contextMenuStrip was created with this.components as its container, so disposing
            // components also releases the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including the layout panel and the grid
            // inside it.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jPanelTitle = new System.Windows.Forms.Panel();
            this.dataStatisticsSearchItem = new BRITEZA.XTrend.Modules.DataStatisticsSearchItem();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.jTableLayoutPanel.SuspendLayout();
            this.jPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jPanelTitle, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jDataGridView, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(850, 368);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jPanelTitle
            // 
            this.jPanelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jPanelTitle.Controls.Add(this.dataStatisticsSearchItem);
            this.jPanelTitle.Controls.Add(this.jButtonToolbar);
            this.jPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.jPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jPanelTitle.Name = "jPanelTitle";
            this.jPanelTitle.Size = new System.Drawing.Size(850, 25);
            this.jPanelTitle.TabIndex = 4;
            // 
            // dataStatisticsSearchItem
            // 
            this.dataStatisticsSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataStatisticsSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.dataStatisticsSearchItem.Location = new System.Drawing.Point(550, 0);
            this.dataStatisticsSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.dataStatisticsSearchItem.Name = "dataStatisticsSearchItem";
            this.dataStatisticsSearchItem.Size = new System.Drawing.Size(300, 24);
            this.dataStatisticsSearchItem.TabIndex = 4;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 6);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(850, 19);
            this.jButtonToolbar.TabIndex = 3;
            this.jButtonToolbar.Tags = null;
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.jDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 25);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(847, 340);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView_CellMouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // DataStatisticsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DataStatisticsCombine";
            this.Size = new System.Drawing.Size(850, 368);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jPanelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
