/*
 * Loads research-rating records for the period chosen on the search bar and shows them in a
 * read-only grid, then offers row actions: double-click opens the report browser filtered by the
 * stock, the link column opens a summary web dialog, the image column queues a report download,
 * and the context menu or Alt+Insert opens quotes or adds the stock to the user's watchlist.
 * Loading goes through Utility.ExecuteAsync, with the fetch in the first delegate and the grid
 * binding in the second, handing data over through the dt field. RowEnter and right-click cache
 * the focused stock's code, name and exchange byte in fields that the menu and key actions read.
 * Handlers use the injected view, link and oper controllers, so these must be set before Init or
 * any action runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using ExchangeType = BRITEZA.XTrend.Data.Exchange;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [BRITEZA.RENRILIN.MVC.SmartParts.SmartPart]
    [CombineInfo("机构研究 -- 投资评级调高")]
    public partial class InvestRatingUp : JobView
    {
        private string searchPeriod = string.Empty;
        /// <summary>
        /// Written by the background fetch delegate and read by the completion delegate, which
        /// wraps it in a DataView for the grid.
        /// </summary>
        private System.Data.DataTable dt = null;

        /// <summary>
        /// The focus fields come from cells 1 and 2 and the last grid column, and are read by the
        /// menu items and Alt+Insert.
        /// </summary>
        private string focusSecurityId;
        private string focusSecurityName;
        private byte focusExchange;
        /// <summary>
        /// Compared with the bar's period on each search so that an unchanged period does not
        /// reload.
        /// </summary>
        private string previousSearchPeriod = string.Empty;

        public InvestRatingUp()
        {
            InitializeComponent();
            // Only the designer columns are shown, matched to table columns through
            // DataPropertyName; any other columns in the table are not added.
            InvestRatingUpView.AutoGenerateColumns = false;

            orHotSearchBar1.AddPeriodItem("最近一周");
            orHotSearchBar1.AddPeriodItem("最近一月");
            orHotSearchBar1.AddPeriodItem("最近三月");
            orHotSearchBar1.AddPeriodItem("最近六月");
            orHotSearchBar1.SetIndex(1);
            orHotSearchBar1.OnSearchButtonClick += new EventHandler(orHotSearchBar1_OnSearchButtonClick);
            InitContextMenuStrip(true);
            // Matches the period seeded as the start value, so searching with 最近一月 before picking
            // another period does nothing.
            previousSearchPeriod = "最近一月";

            InvestRatingUpView.KeyDown += (sender, e) =>
            {
                // The equality test means only Alt alone qualifies; Alt+Shift+Insert does nothing.
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // Same 上交所/深交所 swap as the context menu, in a local copy, applied before the
                    // watchlist insert.
                    byte exchange = focusExchange;
                    if (exchange == (byte)ExchangeType.上交所)
                    {
                        exchange = (byte)ExchangeType.深交所;
                    }
                    else if (exchange == (byte)ExchangeType.深交所)
                    {
                        exchange = (byte)ExchangeType.上交所;
                    }

                    bool isExists = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                    // A false result from the insert shows the already-in-watchlist message.
                    if (!isExists)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        #region OnInitView

        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Common.Target> e)
        {
            // InitView is published to every subscriber, so only the event whose target ID equals
            // this class's full name triggers a load.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }
        #endregion

        #region 时间周期搜索
        private void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            // Example: switching from 最近一月 to 最近一周 and searching reloads; searching again with
            // 最近一周 does nothing.
            if (searchPeriod != previousSearchPeriod)
            {
                previousSearchPeriod = searchPeriod;
                Init();
            }
        }
        #endregion

        #region 开始初始化
        /// <summary>
        /// Reads the bar's current period without updating previousSearchPeriod, so a load from
        /// OnInitView does not change what counts as a new search.
        /// </summary>
        private void Init()
        {
            searchPeriod = orHotSearchBar1.SelectedPeriod;
            Init_InvestRatingUpView(searchPeriod);
        }
        #endregion

        private ViewController viewController = null;

        [BRITEZA.RENRILIN.IoC.CreateNew()]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        #region Init_InvestRatingUpView
        private void Init_InvestRatingUpView(string period)
        {
            BRITEZA.XTrend.Common.Utility.ExecuteAsync(() =>
            {
                viewController.SetProgress(1, 2, "正在获取投资评级调高股票数据");
                // The grid is not touched here; binding waits for the completion delegate below.
                dt = this.RemotingService.GetOrganizationResearcher().GetInvestGradeAdjustmentStocks(0, period);
            },
            () =>
            {
                InvestRatingUpView.DataSource = new DataView(dt);
                viewController.SetProgress(2, 2, string.Empty);
            },
            (ex) =>
            {
                // The progress display is moved to its final step on failure too.
                viewController.SetProgress(2, 2, string.Empty);
                MessageBox.Show(ex.Message);
            },
            InvestRatingUpView
            );
        }
        #endregion

        #region 实现跨模块跳转
        private LinkController linkController = null;

        [BRITEZA.RENRILIN.IoC.CreateNew()]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        private void InvestRatingUpView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex < 0)
                return;

            // Uses the first selected row rather than e.RowIndex; with FullRowSelect the
            // double-clicked cell's row is normally the selected one.
            string strCode = InvestRatingUpView.SelectedRows[0].Cells[1].Value.ToString().Trim();
            string strName = InvestRatingUpView.SelectedRows[0].Cells[3].Value.ToString().Trim();

            if (string.IsNullOrEmpty(strCode))
                return;

            // Addresses ReportBrowseCombine with the stock code as the filter and blank analyst
            // and institute filters.
            Target target = new Target();
            target.ID = typeof(ReportBrowseCombine).FullName;
            target.Type = TargetType.Combine;
            target.AddParameter("SearchAnalystName", string.Empty);
            target.AddParameter("SearchInstituteName", string.Empty);
            target.AddParameter("SearchStockCode", strCode);
            target.AddParameter("SearchCFname", strName);
            //定义新标志为1，这个标志说明已经搜索的项目有改变，在报告面板中搜索都需要更新
            target.AddParameter("UseDefaultDate", "1");
            target.AddParameter("SearchItemsChanged", "1");
            linkController.JumpTo("MenuReportRes", "", target);
        }

        #endregion

        #region 查看摘要
        private void InvestRatingUpView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0)
            {
                return;
            }
            string URL = String.Empty;
            String ResID = String.Empty;
            String Title = String.Empty;
            String FilePath = String.Empty;
            String FileSize = String.Empty;
            // The link cell always shows 查看 because UseColumnTextForLinkValue is set; the report
            // id comes from hidden Column11, bound to 摘要.
            if (e.ColumnIndex == detail.Index)
            {
                ResID = InvestRatingUpView.Rows[e.RowIndex].Cells["Column11"].Value.ToString().Trim();

                if (!String.IsNullOrEmpty(ResID))
                {
                    URL = "http://{0}/{1}{2}";
                    URL = String.Format(URL, Resx.GetObject<string>("RSS").TrimEnd('/'), URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'), "rid=" + ResID);
                    viewController.WebShowDialog(URL, "研报摘要");
                }
            }
            else if (e.ColumnIndex == Column13.Index)
            {
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ResID = InvestRatingUpView.Rows[e.RowIndex].Cells["Column11"].Value.ToString().Trim();

                    if (!String.IsNullOrEmpty(ResID))
                    {
                        // Shared by both delegates; the work delegate replaces it with the service
                        // result.
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync(() =>
                        {
                            tempDt = this.RemotingService.GetOrganizationResearcher().GetReportInfoByResId(ResID);
                        },
                        () =>
                        {
                            // Only a single-row result is used; zero or several rows leave Title
                            // empty, so the else branch reports the report as missing.
                            if (tempDt.Rows.Count == 1)
                            {
                                // Result columns are read by position: 0 title, 1 size, 2 path;
                                // ReportDownloadItem takes them in the order title, path, size.
                                Title = tempDt.Rows[0][0].ToString();
                                FileSize = tempDt.Rows[0][1].ToString();
                                FilePath = tempDt.Rows[0][2].ToString();
                            }
                            if (!String.IsNullOrEmpty(Title) && !String.IsNullOrEmpty(FileSize) && !String.IsNullOrEmpty(FilePath))
                            {
                                ReportDownloadItem item = new ReportDownloadItem(Title, FilePath, FileSize, ResID);
                                ReportDownloadInfo.AddItem(item);
                                // Adds the item to ReportDownloadInfo, then runs the
                                // ReportDownLoadManage command.
                                operController.ExecuteCommand("ReportDownLoadManage");
                            }
                            else
                            {
                                MessageBox.Show("该研报不存在");
                            }
                        },
                        (ex) =>
                        {
                            // Shows a fixed message; unlike the list load, ex.Message is not
                            // displayed.
                            MessageBox.Show("添加研报错误");
                        },
                        InvestRatingUpView
                        );
                    }
                }
            }
        }
        #endregion

        #region 处理用户操作
        private OperController operController = null;
        [BRITEZA.RENRILIN.IoC.CreateNew()]
        public OperController OperController
        {
            set
            {
                operController = value;
            }
        }
        private void InitContextMenuStrip(bool IsReset)
        {
            // Clearing first keeps repeated calls from duplicating items; with IsReset false the
            // menu is left empty.
            contextMenuStrip.Items.Clear();
            if (IsReset)
            {
                this.contextMenuStrip.Items.Add("行情", null, (sender, e) =>
                {
                    // Swaps the 上交所 and 深交所 codes before the quote jump; any other exchange value
                    // passes through unchanged. The swap is made in a local copy, so focusExchange
                    // keeps the row's code.
                    byte exchange = focusExchange;
                    if (exchange == (byte)ExchangeType.上交所)
                    {
                        exchange = (byte)ExchangeType.深交所;
                    }
                    else if (exchange == (byte)ExchangeType.深交所)
                    {
                        exchange = (byte)ExchangeType.上交所;
                    }
                    // The current security must be set before the jump to FN.Real.
                    Common.Custom.Data.SetCurrent(exchange, focusSecurityId);
                    linkController.JumpTo(FN.Real);
                });
                this.contextMenuStrip.Items.Add("加入到自选股", null, (sender, e) =>
                {
                    byte exchange = focusExchange;
                    if (exchange == (byte)ExchangeType.上交所)
                    {
                        exchange = (byte)ExchangeType.深交所;
                    }
                    else if (exchange == (byte)ExchangeType.深交所)
                    {
                        exchange = (byte)ExchangeType.上交所;
                    }
                    bool isExists = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, focusSecurityId, focusSecurityName, exchange);
                    if (!isExists)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                });
            }

        }

        private void InvestRatingUpView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;

                // Right-click moves the selection to the clicked row, so the focus fields and the
                // highlighted row agree when the menu acts.
                InvestRatingUpView.ClearSelection();
                InvestRatingUpView.Rows[e.RowIndex].Selected = true;

                focusSecurityId = InvestRatingUpView.Rows[e.RowIndex].Cells[1].Value.ToString();
                focusSecurityName = InvestRatingUpView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Columns.Count - 1 is 13, the hidden Column12 bound to trade_mkt_ref; reordering
                // or adding columns changes which cell becomes the exchange byte.
                focusExchange = Convert.ToByte(InvestRatingUpView.Rows[e.RowIndex].Cells[InvestRatingUpView.Columns.Count - 1].Value);
            }
        }

        private void InvestRatingUpView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter fills the same fields as a right-click, so keyboard navigation also updates
            // the menu and Alt+Insert target.
            if (InvestRatingUpView.Rows.Count > 0)
            {
                focusSecurityId = InvestRatingUpView.Rows[e.RowIndex].Cells[1].Value.ToString();
                focusSecurityName = InvestRatingUpView.Rows[e.RowIndex].Cells[2].Value.ToString();
                focusExchange = Convert.ToByte(InvestRatingUpView.Rows[e.RowIndex].Cells[InvestRatingUpView.Columns.Count - 1].Value);
            }
        }
        #endregion

        private void InvestRatingUpView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }
    }
}
