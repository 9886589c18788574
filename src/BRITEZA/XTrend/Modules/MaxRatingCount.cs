/*
 * Shows, for a chosen period, the stocks most covered by research institutions in an upper grid,
 * and the research reports on the selected stock in a lower grid. An InitView event aimed at this
 * type, or a new period picked in the search bar, calls Init. Init fetches the main table in the
 * background and, once it is bound, always goes on to the detail fetch for the first row's code.
 * Later selection changes in the main grid rerun only the detail fetch. The focused row's code,
 * name and exchange are cached so the context menu and Alt+Insert act on that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules.Properties;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("机构研究 -- 机构关注度最高")]
    public partial class MaxRatingCount : JobView
    {
        /// <summary>
        /// Sets up the period choices, the context menu and the Alt+Insert shortcut; no data is
        /// loaded here, the first load waits for OnInitView.
        /// </summary>
        public MaxRatingCount()
        {
            InitializeComponent();
            this.orHotSearchBar1.AddPeriodItem("最近一月");
            this.orHotSearchBar1.AddPeriodItem("最近三月");
            this.orHotSearchBar1.AddPeriodItem("最近六月");
            // Preselects one of the three periods just added; previousSearchPeriod below is set to
            // match, so pressing search without changing the period does not reload.
            this.orHotSearchBar1.SetIndex(1);
            this.orHotSearchBar1.OnSearchButtonClick += new EventHandler(orHotSearchBar1_OnSearchButtonClick);

            InitContextMenuStrip(true);

            // Seeds the last loaded period so the first search click with the default period is
            // treated as unchanged.
            this.previousSearchPeriod = "最近三月";

            // Alt+Insert in the detail grid adds the stock focused in the main grid, not a detail
            // row, to the user's stock pool, using the same call as the context menu item.
            this.MaxRatingCountDetailView.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Insert && (System.Windows.Forms.Control.ModifierKeys == Keys.Alt))
                {
                    // Exchange codes 1 and 2 are swapped before the remote call and any other
                    // value is passed unchanged, e.g. a row whose hidden market column holds 1 is
                    // sent as 2.
                    byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    bool bRet = this.RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                    if (!bRet)
                    {
                        // A false return is shown as "already in the pool"; no other failure
                        // reason is reported.
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        return;
                    }
                }
            };
        }

        /// <summary>
        /// Filled by RowEnter and right-click from cells 0 and 1 and the last, hidden trade_mkt_ref
        /// column of the main grid; read by the context menu and the Alt+Insert handler.
        /// </summary>
        string focusSecurityId;
        string focusSecurityName;
        byte focusExchange;

        /// <summary>
        /// Period sent to both remote queries; refreshed from the search bar by the search click
        /// and by Init.
        /// </summary>
        string searchPeriod = string.Empty;

        void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            // Reloads only when the period differs from the last one used, so repeated clicks on
            // the same period cost no round trip.
            if (searchPeriod != previousSearchPeriod)
            {
                previousSearchPeriod = searchPeriod;
                Init();
            }
        }
        
        /// <summary>
        /// True while a detail fetch is running; SelectionChanged ignores changes during that time
        /// so rebinding the detail grid cannot start another fetch.
        /// </summary>
        private bool IsInProgress = false;
        private string selectedSecCode = string.Empty;
        /// <summary>
        /// Handles the SelectionChanged event of the MaxRatingCountView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountView_SelectionChanged(object sender, EventArgs e)
        {
            // Skipping here also drops the change, so a row picked while a fetch runs is not
            // loaded until selection changes again.
            if (this.IsInProgress)
                return;
            if (this.MaxRatingCountView.SelectedRows != null && this.MaxRatingCountView.SelectedRows.Count > 0)
            {
                // Cell 0 is the security code column; its value becomes the key for the detail
                // query.
                this.selectedSecCode = this.MaxRatingCountView.SelectedRows[0].Cells[0].Value.ToString().Trim();
                this.Init_MaxRatingCountDetailView();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The InitView topic is shared, so only events whose target ID equals this type's full
            // name trigger a load.
            if (e.Data.ID == GetType().FullName)
            {
                Init();
            }
        }

        private void Init()
        {
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            // Cleared before loading so a flag left set by an earlier run cannot block
            // selection-driven detail loads.
            IsInProgress = false;
            this.Init_MaxRatingCountView();
        }

        /// <summary>
        /// Injected through the write-only property below and used for progress and dialogs; loads
        /// need it set before Init runs.
        /// </summary>
        ViewController viewController = null;

        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        private string previousSearchPeriod = string.Empty;

        /// <summary>
        /// Inits the max rating count view.
        /// </summary>
        private void Init_MaxRatingCountView()
        {
            DataTable mainDt = null;
            Utility.ExecuteAsync(new Common.Action(delegate
            {
                // Progress is reported as step 1 of 2 before the fetch and step 2 of 2 on success
                // or failure, so the bar is always closed.
                this.viewController.SetProgress(1, 2, "正在获取机构关注度最高数据");

                mainDt = this.RemotingService.GetOrganizationResearcher().GetMostOrganizationConcernStocks(this.searchPeriod);
            }), new Common.Action(delegate
            {
                // The grid gets a DataView over the table fetched for this load. The detail load
                // keeps its own table, so it cannot change this binding.
                MaxRatingCountView.DataSource = new DataView(mainDt);
                MaxRatingCountView.ClearSpanInfo();
                // Column indexes 8 to 10 are the three EPS columns and 11 to 13 the three PE
                // columns, so each span header covers three columns; span info is cleared first
                // because each load rebinds the grid.
                MaxRatingCountView.AddSpanHeader(8, 3, "每股收益");
                MaxRatingCountView.AddSpanHeader(11, 3, "市盈率");
                this.viewController.SetProgress(2, 2, string.Empty);
                // With an empty result selectedSecCode keeps its previous value, and the detail
                // query below still runs with it.
                if (this.MaxRatingCountView.Rows.Count > 0)
                {
                    this.selectedSecCode = this.MaxRatingCountView.Rows[0].Cells[0].Value.ToString().Trim();
                }
                // Chained here, after binding, so the detail grid always follows the main grid's
                // first row on each full load.
                this.Init_MaxRatingCountDetailView();
            }), delegate(Exception ex)
            {
                // The same progress close as on success, then the exception text is shown; the
                // grid keeps its old data.
                this.viewController.SetProgress(2, 2, string.Empty);
                MessageBox.Show(ex.Message);
            }, this.MaxRatingCountView);
        }

        /// <summary>
        /// Inits the max rating count detail view.
        /// </summary>
        private void Init_MaxRatingCountDetailView()
        {
            DataTable detailDt = null;

            Utility.ExecuteAsync(new Common.Action(delegate
            {
                // Set in the fetch delegate rather than before ExecuteAsync, and cleared in both
                // the success and the error delegate.
                this.IsInProgress = true;
                this.viewController.SetProgress(1, 2, "正在获取明细数据");

                // Detail rows are filtered by the selected code and the same period as the main
                // table.
                detailDt = this.RemotingService.GetOrganizationResearcher().GetMostOrganizationConcernDetailStocks(this.selectedSecCode, this.searchPeriod);
            }), new Common.Action(delegate
            {
                MaxRatingCountDetailView.DataSource = new DataView(detailDt);
                this.viewController.SetProgress(2, 2, string.Empty);
                this.IsInProgress = false;
            }), delegate(Exception ex)
            {
                this.viewController.SetProgress(2, 2, string.Empty);
                this.IsInProgress = false;
                MessageBox.Show(ex.Message);
            }, this.MaxRatingCountDetailView);
        }

        LinkController linkController = null;

        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        /// <summary>
        /// Handles the CellDoubleClick event of the MaxRatingCountView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // The code and cell 2 are read from the selected row; with full-row selection the
                // double-clicked row is the selected one.
                string secuCode = this.MaxRatingCountView.SelectedRows[0].Cells[0].Value.ToString().Trim();
                string cfName = this.MaxRatingCountView.SelectedRows[0].Cells[2].Value.ToString().Trim();

                if (!string.IsNullOrEmpty(secuCode))
                {
                    Target target = new Target();
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.MainView;
                    target.AddParameter("SearchAnalystName", string.Empty);
                    target.AddParameter("SearchInstituteName", string.Empty);
                    target.AddParameter("SearchStockCode", secuCode);
                    target.AddParameter("SearchCFname", cfName);
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");

                    // Opens the report browser filtered by this stock, with the default date range
                    // and a flag marking the search items as changed.
                    this.linkController.JumpTo("MenuReportRes", "", target);
                }
            }
        }

        /// <summary>
        /// Handles the CellDoubleClick event of the MaxRatingCountDetailView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountDetailView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The third cell of the detail row is passed to the report browser as the
                // institute filter, with the stock and analyst filters left empty.
                string combineName = this.MaxRatingCountDetailView.SelectedRows[0].Cells[2].Value.ToString().Trim();

                if (!string.IsNullOrEmpty(combineName))
                {
                    Target target = new Target();
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.MainView;
                    target.AddParameter("SearchAnalystName", string.Empty);

                    target.AddParameter("SearchInstituteName", combineName);
                    target.AddParameter("SearchStockCode", string.Empty);
                    target.AddParameter("SearchCFname", string.Empty);
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");

                    this.linkController.JumpTo("MenuReportRes", "", target);
                }
            }
        }
        

        /// <summary>
        /// Handles the CellContentClick event of the MaxRatingCountDetailView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountDetailView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) carry no row data.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The visible link column only shows the fixed text; the research id lives in the
            // hidden Column11 of the same row.
            if (e.ColumnIndex == Column12.Index)//查看摘要
            {
                string researchResID = this.MaxRatingCountDetailView.Rows[e.RowIndex].Cells[Column11.Index].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(researchResID))
                {
                    string URL = "http://{0}/{1}{2}";
                    string RSS = Resx.GetObject<string>("RSS").TrimEnd('/');
                    string kURL = URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/');
                    string urlPath = string.Format(URL, RSS, kURL, "rid=" + researchResID);

                    this.viewController.WebShowDialog(urlPath, "研报摘要");
                }
            }
            else if (e.ColumnIndex == Column30.Index)//添加到下载
            {
                string title = string.Empty;
                string filePath = string.Empty;
                string fileSize = string.Empty;
                string resId = string.Empty;
                // Nothing is fetched unless the user confirms.
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    resId = this.MaxRatingCountDetailView.Rows[e.RowIndex].Cells[Column11.Index].Value.ToString().Trim();
                    if (!string.IsNullOrEmpty(resId))
                    {
                        // The fetch replaces this table, and the completion delegate reads it
                        // along with the strings declared above.
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync(new Common.Action(delegate
                        {
                            tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(resId);
                        }), new Common.Action(delegate
                        {
                            // Only a single matching row is used, read as title, size and path in
                            // columns 0 to 2; zero or several rows leave the strings empty and
                            // fall through to the not-found message.
                            if (tempDt.Rows.Count == 1)
                            {
                                title = tempDt.Rows[0][0].ToString();
                                fileSize = tempDt.Rows[0][1].ToString();
                                filePath = tempDt.Rows[0][2].ToString();
                            }
                            if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(fileSize) && !string.IsNullOrEmpty(filePath))
                            {
                                ReportDownloadItem newItem = new ReportDownloadItem(title, filePath, fileSize, resId);
                                // Queues the report in ReportDownloadInfo, then runs the download
                                // manager command so it shows the new item.
                                ReportDownloadInfo.AddItem(newItem);
                                operController.ExecuteCommand("ReportDownLoadManage");
                            }
                            else
                            {
                                MessageBox.Show("该研报不存在");
                            }
                        }), delegate(Exception ex)
                        {
                            // Any failure in the fetch or in adding the item shows one generic
                            // message; the exception text is not shown.
                            MessageBox.Show("添加研报错误");
                        }, this.MaxRatingCountDetailView);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the CellContentClick event of the MaxRatingCountView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Index 15 is the 投资热点 link column; the check uses a fixed index, so it depends on
                // the designer's column order.
                if (e.ColumnIndex == 15)
                {
                    // Rows whose cell does not read "查看" have no hot-point text to show.
                    if (this.MaxRatingCountView.Rows[e.RowIndex].Cells[15].Value.ToString().Trim() != "查看")
                    {
                        return;
                    }
                    // Despite its name, resid holds the security code from cell 0; it is the key
                    // sent to GetHotPoint and also titles the dialog.
                    string resid = this.MaxRatingCountView.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    string stockName = this.MaxRatingCountView.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                    string reportHot = string.Empty;
                    if (!string.IsNullOrEmpty(resid) && !string.IsNullOrEmpty(stockName))
                    {
                        Utility.ExecuteAsync(new Common.Action(delegate
                        {
                            reportHot = this.RemotingService.GetOrganizationResearcher().GetHotPoint(resid);
                        }), new Common.Action(delegate
                        {
                            // The dialog is modal and opened from the completion delegate, after
                            // the text has been fetched.
                            AbstractView frm = new AbstractView();
                            frm.SetText(reportHot);
                            frm.Text = resid + " " + stockName;
                            frm.ShowDialog();
                        }), delegate(Exception ex)
                        {
                            MessageBox.Show("未能找到股票相关投资热点");
                        }, this.MaxRatingCountView);
                    }
                } 
            }
      
        }


        /// <summary>
        /// Supplies the user ID for stock-pool inserts and runs the download manager command.
        /// </summary>
        OperController operController = null;

        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }


        /// <summary>
        /// Always clears the menu; its two items are added only when IsReset is true, so false
        /// leaves the menu empty.
        /// </summary>
        private void InitContextMenuStrip(bool IsReset)
        {
            //菜单
            this.contextMenuStrip.Items.Clear();
            if (IsReset)
            {
                this.contextMenuStrip.Items.Add("行情", null, delegate
                {
                    // Same 1/2 exchange swap as the Alt+Insert handler before the focused stock is
                    // made current and the quote view is opened.
                    byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    Common.Custom.Data.SetCurrent(exchange, this.focusSecurityId);
                    this.linkController.JumpTo(FN.Real);
                });
                this.contextMenuStrip.Items.Add("加入到自选股", null, delegate
                {
                    byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    // Identical to the Alt+Insert path: the focused stock and the current user's
                    // ID go to the stock pool, and a false result is reported as a duplicate.
                    bool bRet = this.RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                    if (!bRet)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        return;
                    }
                });
            }
        }

        /// <summary>
        /// Handles the CellMouseDown event of the MaxRatingCountView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellMouseEventArgs"/> instance containing the event data.</param>
        private void MaxRatingCountView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects its row before the context menu opens, so menu actions use
            // that row's cached code, name and exchange.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Clearing first leaves exactly one selected row; the selection change also
                    // starts a detail reload unless one is already running.
                    this.MaxRatingCountView.ClearSelection();
                    this.MaxRatingCountView.Rows[e.RowIndex].Selected = true;
                    focusSecurityId = this.MaxRatingCountView.Rows[e.RowIndex].Cells[0].Value.ToString();
                    focusSecurityName = this.MaxRatingCountView.Rows[e.RowIndex].Cells[1].Value.ToString();
                    // The last column is the hidden trade_mkt_ref; Convert.ToByte throws if that
                    // value is not a number from 0 to 255.
                    this.focusExchange = Convert.ToByte(this.MaxRatingCountView.Rows[e.RowIndex].Cells[this.MaxRatingCountView.Columns.Count - 1].Value);
                }
            }
        }

        /// <summary>
        /// Keeps the cached focus fields in step with keyboard and mouse navigation, not only
        /// right-clicks.
        /// </summary>
        private void MaxRatingCountView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The guard checks only that the grid has rows; e.RowIndex itself is used as supplied
            // by the event.
            if (this.MaxRatingCountView.Rows.Count > 0)
            {
                focusSecurityId = this.MaxRatingCountView.Rows[e.RowIndex].Cells[0].Value.ToString();
                focusSecurityName = this.MaxRatingCountView.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.focusExchange = Convert.ToByte(this.MaxRatingCountView.Rows[e.RowIndex].Cells[this.MaxRatingCountView.Columns.Count - 1].Value);
            }
        }
    }
}
