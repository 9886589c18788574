/*
 * Shows a grid of stocks whose earnings forecasts were revised upward within a chosen period, and
 * lets the user act on a row. Init is reached either from the InitView event or from a search
 * click with a changed period; it fetches a DataTable in the background and binds it to the grid
 * through a DataView. Row entry and right-click copy the row's code, name and market value into
 * the focus fields, which the context menu and the Alt+Insert handler then read. Cell handlers
 * find columns by fixed index (code at 1, name at 2, industry at 3) or by offset from the last
 * column, so the designer column order must stay as it is.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 盈利预测调高
    /// </summary>
    /// 
    [SmartPart]
    [CombineInfoAttribute("机构研究 -- 盈利预测调高")]
    public partial class EarningForcastUp :JobView
    {
        #region 字段

        private string focusSecurityId;    //焦点证券代码
        private string focusSecurityName;  //焦点证券简称
        /// <summary>
        /// Read from the hidden trade_mkt_ref column; handlers swap 1 and 2 before passing it on,
        /// and any other value passes through unchanged.
        /// </summary>
        private byte focusExchange ;  //焦点证券市场，0：未知；1：深圳；2：上海。 
        private string searchPeriod = string.Empty;  //搜索时间区域(最近一周,最近一月,最近三月)，默认为最近一周
        /// <summary>
        /// Replaced on each fetch by the background delegate and read by the completion delegate,
        /// which wraps it for binding.
        /// </summary>
        private DataTable dt = null;  //获取盈利预测调高数据表
        /// <summary>
        /// Starts as the first period item, matching SetIndex(0), so clicking search without
        /// changing the period does not reload.
        /// </summary>
        private string previousSearchPeriod = string.Empty;  //之前选择的时间
        private ViewController viewController = null;
        private LinkController linkController = null;
        private OperController operController = null;

        #endregion
        public EarningForcastUp()
        {
            InitializeComponent();

            // Only the designer columns appear; each binds to the data table through its
            // DataPropertyName.
            EarningForcastUpView.AutoGenerateColumns = false;

            orHotSearchBar1.AddPeriodItem("最近一周");
            orHotSearchBar1.AddPeriodItem("最近一月");
            orHotSearchBar1.AddPeriodItem("最近三月");
            orHotSearchBar1.SetIndex(0);
            orHotSearchBar1.OnSearchButtonClick += orHotSearchBar1_OnSearchButtonClick;
            InitContextMenuStrip(true);

            previousSearchPeriod = "最近一周";

            EarningForcastUpView.KeyDown += (sender, e) =>
            {
                // ModifierKeys must equal Alt exactly, so Ctrl+Alt+Insert or Shift+Alt+Insert does
                // not trigger the add.
                if (e.KeyCode == Keys.Insert && ModifierKeys == Keys.Alt)
                {
                    // Example: a stored 1 is sent as 2, and a stored 2 is sent as 1. The
                    // context-menu actions apply the same swap; a false return from
                    // InsertStockPoolByUser is reported as the stock already being in the list.
                    byte exchange = focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }

                    //加入到自选股 
                    if (!RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange))
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        #region 事件
        /// <summary>
        /// 初始化事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The InitView event is broadcast with a target ID, and only this view's full type
            // name starts a load.
            if (e.Data.ID == GetType().FullName)
            {
                Init();
            }
        }

        /// <summary>
        /// 视图控制器
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            // Setter only; the controller is used for progress display and for the summary web
            // dialog.
            set { viewController = value; }
        }

        /// <summary>
        /// 时间搜索栏－搜索
        /// </summary>
        private void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            searchPeriod =orHotSearchBar1.SelectedPeriod;
            // A reload happens only when the period differs from the last one that triggered a
            // search.
            if (searchPeriod != previousSearchPeriod)
            {
                previousSearchPeriod = searchPeriod;
                Init();
            }
        }
        
        #region 跨模块跳转

        /// <summary>
        /// 链接控制器
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        /// <summary>
        /// 跳至研报检索－人工检索界面
        /// </summary>
        private void EarningForcastUpView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }

            // SelectedRows[0] is read instead of e.RowIndex; with FullRowSelect the double-clicked
            // row is normally the selected one. Cells 1 and 3 are the stock code and industry
            // columns.
            string sStkcodeValue = EarningForcastUpView.SelectedRows[0].Cells[1].Value.ToString().Trim();   //股票代码
            string sCFName = EarningForcastUpView.SelectedRows[0].Cells[3].Value.ToString().Trim();   //所属行业

            //双击单元格跳至研报检索界面
            if (sStkcodeValue != "")
            {
                // The target leaves analyst and institute empty, uses the default date range and
                // narrows the report items, so the search is driven by stock code and industry.
                Target target = new Target();
                target.ID = typeof(ReportBrowseCombine).FullName;
                target.Type = TargetType.Module;
                target.AddParameter("SearchAnalystName", "");  //分析师
                target.AddParameter("SearchInstituteName", "");   //所属机构
                target.AddParameter("SearchStockCode", sStkcodeValue);  //股票代码
                target.AddParameter("SearchCFname", sCFName);  //所属行业
                target.AddParameter("UseDefaultDate", "1");  //时间区域－默认时间（最近一年）
                target.AddParameter("SearchItemsChanged", "1");  //报告条目（1:表示不包括宏观大势研究报告、行业/产品研究报告，-1全选）
                linkController.JumpTo("MenuReportRes", "", target);
            }
        }

        #endregion 跨模块跳转

        #region 数据源绑定
        
        /// <summary>
        /// 数据源绑定
        /// </summary>
        private void Init()
        {
            // The period is read again here because the InitView path does not go through the
            // search handler.
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            ///查询_盈利预测调高
            Init_EarningForcastUpView();
            
        }
               
        /// <summary>
        /// 查询_当日盈利预测调高
        /// </summary>
        private void Init_EarningForcastUpView()
        {
            // The first delegate does the remote fetch, the second binds the result, and the third
            // handles an exception; the grid is passed as the last argument.
            Utility.ExecuteAsync(
                () =>
                {
                    // Progress is reported as step 1 of 2; both completion and failure set step 2
                    // of 2 so the indicator is closed either way.
                    viewController.SetProgress(1, 2, "正在获取盈利预测调高股票数据");
                    dt = RemotingService.GetOrganizationResearcher().GetProfitPredictAdjustmentStocks(0, searchPeriod);
                },
                () =>
                {
                    // The grid is bound through a new DataView wrapping the fetched table,
                    // replacing the previous source.
                    DataView dv = new DataView(dt);
                    EarningForcastUpView.DataSource = dv;

                    viewController.SetProgress(2, 2, string.Empty);
                },
                (ex) =>
                {
                    viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show(ex.Message);
                },
                EarningForcastUpView);
        }
               
        /// <summary>
        /// 事件：查看研报摘要、添加当日研报下载列表
        /// </summary>
        private void EarningForcastUpView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
            // Header clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) { return; }//表头指标点击，不做响应
            ///点击“查看”出现研报摘要
            if (e.ColumnIndex == EarningForcastUpView.Columns.Count - 3)
            {
                // With 14 columns, Count - 3 = 11 is the "view" link column and Count - 4 = 10 is
                // the hidden column bound to the summary field, which is used as the report ID.
                string sResId = EarningForcastUpView.Rows[e.RowIndex].Cells[EarningForcastUpView.Columns.Count - 4].Value.ToString().Trim();///研报id
                if (!string.IsNullOrEmpty(sResId))  //研报摘要不为空
                {
                    // The host comes from the RSS resource with its trailing slash trimmed, and
                    // the path has its leading slash trimmed, so the format's own separator is the
                    // only slash between them.
                    string url = "http://{0}/{1}{2}";
                    string urlrss = Resx.GetObject<string>("RSS").TrimEnd('/');
                    string urlps = URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/');
                    url = string.Format(url, urlrss, urlps, "rid=" + sResId);
                    viewController.WebShowDialog(url, "研报摘要");
                }
            }
            // Count - 2 = 12 is the download image column; it differs from the link column, so at
            // most one branch runs per click.
            DownloadItemInfo item;
            ///点击“添加”按钮，添加该条研报
            if (e.ColumnIndex == (EarningForcastUpView.Columns.Count - 2))
            {
                // The fields start empty so the later all-fields check fails unless a lookup fills
                // them.
                item = new DownloadItemInfo();
                item.title = string.Empty;
                item.filePath = string.Empty;
                item.fileSize = string.Empty;
                item.resId = string.Empty;
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    // The ID is read only after the user confirms; a blank ID skips the lookup
                    // without any message.
                    item.resId = EarningForcastUpView.Rows[e.RowIndex].Cells[EarningForcastUpView.Columns.Count - 4].Value.ToString().Trim();///研报id
                    if (!string.IsNullOrEmpty(item.resId))
                    {
                        //从数据库中获取研报文件名,研报文件大小,研报文件路径
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync(
                            () =>
                            {
                                tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(item.resId);
                            },
                            () =>
                            {
                                // Only a lookup returning exactly one row fills the item; zero or
                                // several rows leave the fields empty and lead to the "report does
                                // not exist" message.
                                if (tempDt.Rows.Count == 1)
                                {
                                    item.title = tempDt.Rows[0][0].ToString();
                                    item.fileSize = tempDt.Rows[0][1].ToString();
                                    item.filePath = tempDt.Rows[0][2].ToString();
                                }
                                // All three of title, size and path must be non-empty to queue the
                                // download.
                                if (!(string.IsNullOrEmpty(item.title) || string.IsNullOrEmpty(item.fileSize) || string.IsNullOrEmpty(item.filePath)))
                                {
                                    // The lookup columns are ordered title, size, path, but the
                                    // constructor takes title, path, size, ID; the arguments are
                                    // matched by name, not by position.
                                    ReportDownloadItem reportItem = new ReportDownloadItem(item.title,
                                                                item.filePath, item.fileSize, item.resId);
                                    ReportDownloadInfo.AddItem(reportItem);
                                    // After queuing, the download manager command is run.
                                    operController.ExecuteCommand("ReportDownLoadManage");
                                }
                                else
                                {
                                    MessageBox.Show("该研报不存在");
                                }
                            },
                            (ex) =>
                            {
                                // The exception is not shown; the user sees only a generic
                                // add-failed message.
                                MessageBox.Show("添加研报错误");
                            },
                            EarningForcastUpView);
                    }
                }
            }
        }

        #endregion 数据源绑定

        #endregion 事件
        #region 右键菜单
        /// <summary>
        /// 操作记录器
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        /// <summary>
        /// 初始化ContextMenuStrip
        /// </summary>
        /// <param name="IsReset"></param>
        void InitContextMenuStrip(bool IsReset)
        {
            // The menu is always cleared first; passing false leaves it empty.
            contextMenuStrip.Items.Clear();
            if (IsReset)
            {
                contextMenuStrip.Items.Add("行情", null, (sender, e) =>
                    {
                        // Same 1/2 swap as the Alt+Insert handler before setting the current
                        // security and jumping to the quote view.
                        byte exchange = focusExchange;
                        if (exchange == 1)
                        {
                            exchange = 2;
                        }
                        else if (exchange == 2)
                        {
                            exchange = 1;
                        }
                        Custom.Data.SetCurrent(exchange, focusSecurityId);
                        linkController.JumpTo(FN.Real);
                    });

                contextMenuStrip.Items.Add("加入到自选股", null, (sender, e) =>
                    {
                        byte exchange = focusExchange;
                        if (exchange == 1)
                        {
                            exchange = 2;
                        }
                        else if (exchange == 2)
                        {
                            exchange = 1;
                        }
                        
                        //加入到自选股 
                        if (!RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange))
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }

                    });
            }
        }

        private void EarningForcastUpView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows change state, so the context menu acts on the clicked
            // row rather than an earlier selection.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                // The selection is cleared first so a single highlighted row matches the focus
                // fields.
                EarningForcastUpView.ClearSelection();
                EarningForcastUpView.Rows[e.RowIndex].Selected = true;

                //右键菜单
                focusSecurityId = EarningForcastUpView.Rows[e.RowIndex].Cells[1].Value.ToString();
                focusSecurityName = EarningForcastUpView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // The last column is the hidden trade_mkt_ref column, converted to the byte market
                // value.
                focusExchange = Convert.ToByte(EarningForcastUpView.Rows[e.RowIndex].Cells[EarningForcastUpView.Columns.Count - 1].Value);
            }
        }

        private void EarningForcastUpView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter also fires during keyboard navigation, so Alt+Insert uses the row the user
            // moved to.
            if (EarningForcastUpView.Rows.Count > 0)
            {
                //右键菜单
                focusSecurityId = EarningForcastUpView.Rows[e.RowIndex].Cells[1].Value.ToString();
                focusSecurityName = EarningForcastUpView.Rows[e.RowIndex].Cells[2].Value.ToString();
                focusExchange = Convert.ToByte(EarningForcastUpView.Rows[e.RowIndex].Cells[EarningForcastUpView.Columns.Count - 1].Value);
            }
        }
        #endregion 右键菜单

        private void EarningForcastUpView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// 待添加下载的研报信息
        /// </summary>
        private sealed class DownloadItemInfo
        {
            /// <summary>
            /// Holds the pending download's fields so the async completion delegate can fill them
            /// from the lookup result.
            /// </summary>
            public string title;
            public string filePath;
            public string fileSize;
            public string resId;
        }
    }
}
