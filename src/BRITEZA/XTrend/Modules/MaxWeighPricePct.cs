/*
 * Shows the stocks with the largest target price rise over a chosen period in a main grid, and
 * below it a detail grid with the research reports behind the selected stock. Loading starts from
 * the InitView broker event or from a changed period in the search bar. Init_MaxWeighPricePctView
 * fetches the main table in the background and then loads the detail grid for the first row. After
 * that, selection changes reload only the detail grid. Row entry and right-click record the
 * focused stock for the context menu and the Alt+Insert shortcut. Double-clicks and link or image
 * cells jump to report browsing, open dialogs or queue a download.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BRITEZA.RENRILIN;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common; 
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 机构研究 -- 目标涨幅最大
    /// </summary>
    [SmartPart]
    [CombineInfo("机构研究 -- 目标涨幅最大")]
    public partial class MaxWeighPricePct : JobView
    {
        /// <summary>
        /// Period text sent to both remote queries; it is refreshed from the search bar before
        /// every main load.
        /// </summary>
        private string searchPeriod = string.Empty;
        /// <summary>
        /// Code of the stock whose reports fill the detail grid; it keeps its old value when a new
        /// main result is empty.
        /// </summary>
        private string selectedSecCode = string.Empty;
        private string focusSecurityId;//鼠标焦点所在行 证券代码
        private string focusSecurityName;//鼠标焦点所在行 证券名称
        private byte focusExchange;//鼠标焦点所在行 市场
        /// <summary>
        /// True while a detail fetch is running, so selection changes do not start overlapping
        /// detail loads.
        /// </summary>
        private bool IsInProgress = false;
        /// <summary>
        /// Starts as the text of the second added period, so clicking search without changing the
        /// period does not reload.
        /// </summary>
        private string previousSearchPeriod = string.Empty;

        public MaxWeighPricePct()
        {
            // The search bar must exist before period items are added and the click handler is
            // attached.
            InitializeComponent();
            orHotSearchBar1.AddPeriodItem("最近一月");
            orHotSearchBar1.AddPeriodItem("最近三月");
            orHotSearchBar1.AddPeriodItem("最近六月");
            orHotSearchBar1.SetIndex(1);
            orHotSearchBar1.OnSearchButtonClick += new EventHandler(orHotSearchBar1_OnSearchButtonClick);
            // Passing true fills the context menu with its two stock actions.
            InitContextMenuStrip(true);
            previousSearchPeriod = "最近三月";
            //明细表上按alt+insert时也触发此操作
            this.MaxWeighPricePctDetailView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // Only a plain Alt modifier matches, so Ctrl+Alt+Insert is ignored. The focus
                // fields come from the main grid even though the key is pressed on the detail
                // grid.
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // Market codes 1 and 2 are swapped before use, and any other value passes
                    // through unchanged. The field itself keeps the code read from the row.
                    byte exchange = focusExchange;
                    if (exchange == 1)
                        exchange = 2;
                    else if (exchange == 2)
                        exchange = 1;
                    // The call runs synchronously on the UI thread; a false result is reported as
                    // the stock already being in the user's pool.
                    bool b = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                    if (!b)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        private void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            // The selected period is compared with the last one that was loaded, not with
            // searchPeriod's previous value.
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            if (searchPeriod != previousSearchPeriod)
            {
                previousSearchPeriod = searchPeriod;
                Init();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The broker delivers InitView to every subscriber, so only a target whose ID is this
            // type's full name triggers a load.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Re-reads the period here because this path is reached from InitView as well as from
            // the search button.
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            // Cleared before the main load so the detail reload that follows is not skipped.
            IsInProgress = false;
            Init_MaxWeighPricePctView();
        }

        /// <summary>
        /// 行选中改变时重新更新明细表
        /// </summary>
        private void MaxWeighPricePctView_SelectionChanged(object sender, EventArgs e)
        {
            if (IsInProgress)
                return;
            // Reads the code from the first cell of the first selected row. With full-row
            // selection this is the 证券代码 column.
            if (MaxWeighPricePctView.SelectedRows != null && MaxWeighPricePctView.SelectedRows.Count > 0)
            {
                selectedSecCode = MaxWeighPricePctView.SelectedRows[0].Cells[0].Value.ToString().Trim();
                Init_MaxWeighPricePctDetailView();
            }
        }

        /// <summary>
        /// Set by the container through the [CreateNew] setter and used for progress reporting and
        /// dialogs; it stays null until injected.
        /// </summary>
        private ViewController viewController = null;
        /// <summary>
        /// ViewController
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        /// <summary>
        /// 目标涨幅最大主表
        /// </summary>
        private void Init_MaxWeighPricePctView()
        {
            DataTable dt = null;
            // The three delegates run in order: the fetch in the background, then either the
            // success step or the error step. The grid is passed as the final argument.
            Utility.ExecuteAsync(delegate
            {//后台执行
                // Progress is reported as step 1 of 2 and closed with 2 of 2 on both success and
                // error.
                viewController.SetProgress(1, 2, "正在获取目标涨幅最大股票数据");
                dt = RemotingService.GetOrganizationResearcher().GetMostUpRangeStocks(searchPeriod);
            }, delegate
            {//前台执行
                MaxWeighPricePctView.DataSource = new DataView(dt);
                // Span headers are rebuilt after each rebind. Start indexes 6 and 9 match the
                // positions of the EPS0–EPS2 and PE0–PE2 columns, three columns each.
                MaxWeighPricePctView.ClearSpanInfo();
                MaxWeighPricePctView.AddSpanHeader(6, 3, "每股收益");
                MaxWeighPricePctView.AddSpanHeader(9, 3, "市盈率");
                viewController.SetProgress(2, 2, string.Empty);
                if (MaxWeighPricePctView.Rows.Count > 0)
                {
                    // Defaults the detail grid to the first row. On an empty result the previous
                    // code is reused for the detail query.
                    selectedSecCode = MaxWeighPricePctView.Rows[0].Cells[0].Value.ToString().Trim();
                }
                Init_MaxWeighPricePctDetailView();//加载明细表
            }, delegate(Exception ex)
            {
                viewController.SetProgress(2, 2, string.Empty);
                MessageBox.Show(ex.Message);
            }, MaxWeighPricePctView);
        }

        /// <summary>
        /// 目标涨幅最大明细表
        /// </summary>
        private void Init_MaxWeighPricePctDetailView()
        {
            DataTable dt = null;
            Utility.ExecuteAsync(delegate
            {//后台执行
                // Set inside the background delegate and cleared by the foreground or error one.
                IsInProgress = true;
                viewController.SetProgress(1, 2, "正在获取目标涨幅最大明细数据");
                // The detail query uses both the selected stock code and the current period.
                dt = RemotingService.GetOrganizationResearcher().GetMostUpRangeDetailStocks(selectedSecCode, searchPeriod);
            }, delegate
            {//前台执行
                MaxWeighPricePctDetailView.DataSource = new DataView(dt);
                viewController.SetProgress(2, 2, string.Empty);
                IsInProgress = false;
            }, delegate(Exception ex)
            {
                viewController.SetProgress(2, 2, string.Empty);
                IsInProgress = false;
                MessageBox.Show(ex.Message);
            }, MaxWeighPricePctDetailView);
        }

        /// <summary>
        /// Injected by the container like the other controllers; it performs the jumps to other
        /// views.
        /// </summary>
        private LinkController linkController = null;
        /// <summary>
        /// LinkController
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }
        /// <summary>
        /// 目标涨幅最大主表 双击 跳转到研报浏览
        /// </summary>
        private void MaxWeighPricePctView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Reads the selected row rather than e.RowIndex. Cell 0 is the stock code and cell 2
            // is sent as SearchCFname.
            string code = MaxWeighPricePctView.SelectedRows[0].Cells[0].Value.ToString().Trim();
            string CFname = MaxWeighPricePctView.SelectedRows[0].Cells[2].Value.ToString().Trim();
            string tempValue = string.Empty;
            if (!string.IsNullOrEmpty(code))
            {
                Target target = new Target();
                target.ID = typeof(BRITEZA.XTrend.Modules.ReportBrowseCombine).FullName;
                target.Type = TargetType.CombineInfo;
                target.AddParameter("SearchAnalystName", string.Empty);
                target.AddParameter("SearchInstituteName", string.Empty);
                target.AddParameter("SearchStockCode", code);
                target.AddParameter("SearchCFname", CFname);
                target.AddParameter("UseDefaultDate", "1");
                target.AddParameter("SearchItemsChanged", "1");//表示设置ReportBrowseCombine相关的些属性值，需要更新显示界面
                // SearchItemsChanged "1" together with UseDefaultDate "1" makes the target view
                // re-run its search with these parameters.
                linkController.JumpTo("MenuReportRes", tempValue, target);
            }
        }

        /// <summary>
        /// 目标涨幅最大明细表 双击 跳转到研报浏览
        /// </summary>
        private void MaxWeighPricePctDetailView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The value of the cell at index 2 of the selected detail row is sent as
            // SearchInstituteName, and the stock and analyst filters are cleared.
            string CSname = MaxWeighPricePctDetailView.SelectedRows[0].Cells[2].Value.ToString().Trim();
            string tempValue = string.Empty;
            if (!string.IsNullOrEmpty(CSname))
            {
                Target target = new Target();
                target.ID = typeof(BRITEZA.XTrend.Modules.ReportBrowseCombine).FullName;
                target.Type = TargetType.CombineInfo;
                target.AddParameter("SearchAnalystName", string.Empty);
                target.AddParameter("SearchInstituteName", CSname);
                target.AddParameter("SearchStockCode", string.Empty);
                target.AddParameter("SearchCFname", string.Empty);
                target.AddParameter("UseDefaultDate", "1");
                target.AddParameter("SearchItemsChanged", "1"); //表示设置ReportBrowseCombine相关的些属性值，需要更新显示界面
                linkController.JumpTo("MenuReportRes", tempValue, target);
            }
        }

        /// <summary>
        /// 目标涨幅最大明细表 当行里点击 查看研报摘要或添加研报
        /// </summary>
        private void MaxWeighPricePctDetailView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The column index is compared with the designer column objects, so the check still
            // holds if the column order changes.
            if (e.ColumnIndex == detail.Index)//查看摘要
            {
                // The report id comes from the hidden res_id column.
                string resId = MaxWeighPricePctDetailView.Rows[e.RowIndex].Cells[res_id.Index].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(resId))
                {
                    string url = "http://{0}/{1}{2}";
                    url = string.Format(url, Resx.GetObject<string>("RSS").TrimEnd('/'), URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'), "rid=" + resId);
                    viewController.WebShowDialog(url, "研报摘要");
                }
            }
            else if (e.ColumnIndex == Column16.Index)//添加下载
            {
                //下载研报数据缓存
                string title = string.Empty;
                string filePath = string.Empty;
                string fileSize = string.Empty;
                string resId = string.Empty;

                // Nothing happens unless the user confirms.
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    resId = MaxWeighPricePctDetailView.Rows[e.RowIndex].Cells[res_id.Index].Value.ToString().Trim();
                    if (!string.IsNullOrEmpty(resId))
                    {
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync
                        (
                            delegate
                            {//后台执行
                                tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(resId);
                            }, delegate
                            {
                                // Only an exact single-row result is used, with columns 0, 1 and 2
                                // read as title, size and path. Zero or several rows leave all
                                // three empty.
                                if (tempDt.Rows.Count == 1)
                                {
                                    title = tempDt.Rows[0][0].ToString();
                                    fileSize = tempDt.Rows[0][1].ToString();
                                    filePath = tempDt.Rows[0][2].ToString();
                                }
                                // All three values must be non-empty before the item is queued and
                                // the download manager command is run; otherwise the report is
                                // reported missing.
                                if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(fileSize) && !string.IsNullOrEmpty(filePath))
                                {
                                    ReportDownloadItem item = new ReportDownloadItem(title, filePath, fileSize, resId);
                                    ReportDownloadInfo.AddItem(item);
                                    operController.ExecuteCommand("ReportDownLoadManage");
                                }
                                else
                                {
                                    MessageBox.Show("该研报不存在");
                                }
                            },
                            delegate(Exception ex)
                            {
                                // The exception text is not shown; every failure gets the same
                                // message.
                                MessageBox.Show("添加研报错误");
                            }, MaxWeighPricePctDetailView);
                    }
                }
            }
        }

        /// <summary>
        /// 目标涨幅最大主表 当行里点击 查看下载量
        /// </summary>
        private void MaxWeighPricePctView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Index 13 is the investment hotspot link column, the fourteenth of the fifteen
            // main-grid columns.
            if (e.ColumnIndex == 13)
            {
                // Cells that do not read "查看" are ignored, so only rows showing that link text
                // open the dialog.
                if (MaxWeighPricePctView.Rows[e.RowIndex].Cells[13].Value.ToString().Trim() != "查看")
                {
                    return;
                }
                // The first-column value is passed to GetHotPoint as resid and also used in the
                // dialog title.
                string resid = MaxWeighPricePctView.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                string stockName = MaxWeighPricePctView.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                string reportHot = string.Empty;
                if (!string.IsNullOrEmpty(resid) && !string.IsNullOrEmpty(stockName))
                {
                    Utility.ExecuteAsync(delegate
                    {//后台执行
                        reportHot = RemotingService.GetOrganizationResearcher().GetHotPoint(resid);
                    }, delegate
                    {//前台执行
                        AbstractView abstractView = new AbstractView();
                        abstractView.SetText(reportHot);
                        abstractView.Text = resid + " " + stockName;
                        // The dialog is modal and opens only after the background fetch succeeds.
                        abstractView.ShowDialog();
                    }, delegate(Exception ex)
                    {
                        MessageBox.Show("未能找到股票相关投资热点");
                    }, MaxWeighPricePctDetailView);
                }
            }
        }

        #region 右键菜单
        /// <summary>
        /// Supplies the user identity for stock-pool inserts and runs the download manager command.
        /// </summary>
        private OperController operController = null;
        /// <summary>
        /// OperController
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        /// <param name="IsReset"></param>
        private void InitContextMenuStrip(bool IsReset)
        {
            // The menu is always cleared, so calling with false leaves it empty.
            contextMenuStrip.Items.Clear();
            if (IsReset)
            {
                //增加动态数据的菜单  右键菜单
                //1 增加个股行情
                //2 加入到自选股
                contextMenuStrip.Items.Add("行情", null, delegate(object sender, EventArgs e)
                {
                    // The same market-code swap as the Alt+Insert handler is applied before the
                    // quote view is set.
                    byte exchange = focusExchange;
                    if (exchange == 1)
                        exchange = 2;
                    else if (exchange == 2)
                        exchange = 1;
                    Custom.Data.SetCurrent(exchange, focusSecurityId);
                    // The current security must be set before the jump so that the quote view
                    // opens on it.
                    linkController.JumpTo(FN.Real);
                });
                contextMenuStrip.Items.Add("加入到自选股", null, delegate(object sender, EventArgs e)
                    {
                        byte exchange = focusExchange;
                        if (exchange == 1)
                            exchange = 2;
                        else if (exchange == 2)
                            exchange = 1;
                        // Uses the focus fields recorded by the last row entry or right-click.
                        bool b = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                        if (!b)
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }
                    });
            }
        }

        /// <summary>
        /// 行上焦点进入时  记录此行的证券代码  证券名称 市场
        /// </summary>
        private void MaxWeighPricePctView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The guard prevents reading rows while the grid is empty.
            if (MaxWeighPricePctView.Rows.Count > 0)
            {
                focusSecurityId = MaxWeighPricePctView.Rows[e.RowIndex].Cells[0].Value.ToString();
                focusSecurityName = MaxWeighPricePctView.Rows[e.RowIndex].Cells[1].Value.ToString();
                // The last column is the hidden trade_mkt_ref column, index 14 of 15, and holds
                // the market code.
                focusExchange = Convert.ToByte(MaxWeighPricePctView.Rows[e.RowIndex].Cells[MaxWeighPricePctView.Columns.Count - 1].Value);
            }
        }

        /// <summary>
        /// 主表点击右键菜单
        /// </summary>
        private void MaxWeighPricePctView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks are handled by normal selection; only a right click updates focus here.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;
                // Selecting the clicked row raises SelectionChanged, so a right-click also reloads
                // the detail grid for that stock.
                MaxWeighPricePctView.ClearSelection();
                MaxWeighPricePctView.Rows[e.RowIndex].Selected = true;
                focusSecurityId = MaxWeighPricePctView.Rows[e.RowIndex].Cells[0].Value.ToString();
                focusSecurityName = MaxWeighPricePctView.Rows[e.RowIndex].Cells[1].Value.ToString();
                // The focus fields are re-read here so the context menu acts on the clicked row
                // even if RowEnter has not fired for it.
                focusExchange = Convert.ToByte(MaxWeighPricePctView.Rows[e.RowIndex].Cells[MaxWeighPricePctView.Columns.Count - 1].Value);
            }
        }

        #endregion
    }
}
