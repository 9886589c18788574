/*
 * Lists the stocks whose investment rating was lowered over a chosen period and lets the user act
 * on a row: open related reports, view a report abstract, queue a report download, open quotes or
 * add the stock to a watchlist. Loading starts either from the InitView broadcast or from the
 * search button; both go through Init, which runs a server fetch and then binds the returned table
 * to the grid. RowEnter and right-click store the focused security's id, name and exchange in
 * fields, and the context menu and the Alt+Insert shortcut read them. The controllers are injected
 * through setter-only properties, and the handlers call through those fields.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using System.Data;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("机构研究 -- 投资评级调低")]
    [SmartPart]
    public partial class InvestRatingDown : JobView
    {
        /// <summary>
        /// Period text sent to the server query; Init refreshes it from the search bar before each
        /// load.
        /// </summary>
        private string searchPeriod = string.Empty;
        /// <summary>
        /// Written by the fetch step of the load and read by the binding step, so it carries the
        /// result between the two actions.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// The period of the last load; the search button reloads only when the selection differs
        /// from this value.
        /// </summary>
        private string previousSearchPeriod = string.Empty;
        /// <summary>
        /// Focused row's security code, taken from grid column index 1 by RowEnter or right-click.
        /// </summary>
        private string focusSecurityId;
        private string focusSecurityName;
        /// <summary>
        /// Read from the last grid column, the hidden trade_mkt_ref column, since it is the last of
        /// the 14 columns added in the designer.
        /// </summary>
        private byte focusExchange;
        ViewController viewController = null;
        LinkController linkController = null;
        OperController operController = null;

        public InvestRatingDown()
        {
            InitializeComponent();

            // Only the designer's columns are shown, each bound through its DataPropertyName, so
            // extra columns in the server table never appear.
            this.InvestRatingDownView.AutoGenerateColumns = false;

            this.orHotSearchBar1.AddPeriodItem("最近一周");
            this.orHotSearchBar1.AddPeriodItem("最近一月");
            this.orHotSearchBar1.AddPeriodItem("最近三月");
            this.orHotSearchBar1.AddPeriodItem("最近六月");
            // Index 1 is the second item added, 最近一月, which matches the value given to
            // previousSearchPeriod just below, so a first search on that period does not reload.
            this.orHotSearchBar1.SetIndex(1);
            this.orHotSearchBar1.OnSearchButtonClick += new EventHandler(orHotSearchBar1_OnSearchButtonClick);
            this.InitContextMenuStrip(true);
            this.previousSearchPeriod = "最近一月";
            // Alt+Insert repeats the watchlist action of the context menu; the equality test on
            // ModifierKeys means Alt must be the only modifier held.
            this.InvestRatingDownView.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // Swaps exchange 1 and 2 in a local copy before the watchlist call; any
                    // other value passes through unchanged. The menu handlers below swap the same
                    // way.
                    byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    // A false result is reported as the stock already being in the user's list.
                    bool addresult = this.RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    if (!addresult)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        /// <summary>
        /// The topic is broadcast to every subscriber, so the target ID check makes only the view
        /// it names load its data.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }

        #region 查询
        /// <summary>
        /// Pressing search again on the same period does nothing; only a changed period updates
        /// previousSearchPeriod and reloads.
        /// </summary>
        private void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            this.searchPeriod = this.orHotSearchBar1.SelectedPeriod;
            if (this.searchPeriod != this.previousSearchPeriod)
            {
                this.previousSearchPeriod = this.searchPeriod;
                this.Init();
            }
        }
        #endregion

        #region 获取VIEWCONTROLLER
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }
        }
        #endregion

        #region 投资评级调低
        /// <summary>
        /// Reads the current period itself, so the InitView path and the search path load with the
        /// same value.
        /// </summary>
        private void Init()
        {
            this.searchPeriod = this.orHotSearchBar1.SelectedPeriod;
            this.Init_InvestRatingUpView();
        }

        #region 数据初始化
        private void Init_InvestRatingUpView()
        {
            // The first action fetches, the second binds and the third handles failure; progress
            // is set to 2 of 2 on both the success and error paths, so the indicator is closed
            // either way.
            BRITEZA.XTrend.Common.Utility.ExecuteAsync(
                new Common.Action(() =>
                {
                    this.viewController.SetProgress(1, 2, "正在获取投资评级调低股票数据");
                    this.dt = this.RemotingService.GetOrganizationResearcher().GetInvestGradeAdjustmentStocks(1, this.searchPeriod);
                }),
                new Common.Action(() =>
                {
                    // A new DataView is wrapped around each fetched table, replacing the previous
                    // binding.
                    this.InvestRatingDownView.DataSource = new DataView(this.dt);
                    this.viewController.SetProgress(2, 2, string.Empty);
                }),
                ex =>
                {
                    this.viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show(ex.Message);
                }, this.InvestRatingDownView);
        }
        #endregion
        #endregion

        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                this.linkController = value;
            }
        }

        /// <summary>
        /// Opens the report browser filtered by the stock, reading cells 1 and 3 from the first
        /// selected row rather than from e.RowIndex; header double-clicks (row index -1) are
        /// ignored.
        /// </summary>
        private void InvestRatingDownView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string stockCode = this.InvestRatingDownView.SelectedRows[0].Cells[1].Value.ToString().Trim();
            string CFname = this.InvestRatingDownView.SelectedRows[0].Cells[3].Value.ToString().Trim();
            if (!string.IsNullOrEmpty(stockCode))
            {
                Target target = new Target();
                target.ID = typeof(ReportBrowseCombine).FullName;
                target.Type = TargetType.今日行情;
                target.AddParameter("SearchAnalystName", string.Empty);
                target.AddParameter("SearchInstituteName", string.Empty);
                target.AddParameter("SearchStockCode", stockCode);
                target.AddParameter("SearchCFname", CFname);
                target.AddParameter("UseDefaultDate", "1");
                target.AddParameter("SearchItemsChanged", "1");
                // The code and the column-3 value travel as named parameters on the target; the
                // analyst and institute filters are sent empty.
                linkController.JumpTo("MenuReportRes", "", target);
            }
        }

        /// <summary>
        /// Holds values shared by the confirmation step and the two async lambdas, since the title,
        /// size and path are filled only after the fetch returns.
        /// </summary>
        private sealed class DownloadStatus
        {
            public string title = string.Empty;
            public string filePath = string.Empty;
            public string fileSize = string.Empty;
            public string resId = string.Empty;
        }
        private void InvestRatingDownView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Column 11 is the 查看 link column; the report id comes from column 10, the hidden
            // column bound to 摘要.
            if (e.ColumnIndex == 11)
            {
                string resid = InvestRatingDownView.Rows[e.RowIndex].Cells[10].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(resid))
                {
                    // The host's trailing slash and the path's leading slash are trimmed so they
                    // join with exactly one '/'; nothing is inserted before "rid=", so the
                    // configured path must already end with its query separator.
                    string urlAny = string.Format("http://{0}/{1}{2}", Resx.GetObject<string>("RSS").TrimEnd('/'), URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'), "rid=" + @resid);
                    viewController.WebShowDialog(urlAny, "研报摘要");
                }
            }
            else if (e.ColumnIndex == 12)
            {
                DownloadStatus status = new DownloadStatus();

                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    status.resId = InvestRatingDownView.Rows[e.RowIndex].Cells[10].Value.ToString().Trim();
                    if (!string.IsNullOrEmpty(status.resId))
                    {
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync(
                        () =>
                        {
                            tempDt = this.RemotingService.GetOrganizationResearcher().GetReportInfoByResId(status.resId);
                        },
                          () =>
                          {
                              // Only a single-row result is used, read as title, size and path
                              // from columns 0, 1 and 2; zero or several rows leave the fields
                              // empty and lead to the not-found message.
                              if (tempDt.Rows.Count == 1)
                              {
                                  status.title = tempDt.Rows[0][0].ToString();
                                  status.fileSize = tempDt.Rows[0][1].ToString();
                                  status.filePath = tempDt.Rows[0][2].ToString();
                              }
                              if (!string.IsNullOrEmpty(status.title) && !string.IsNullOrEmpty(status.fileSize) && !string.IsNullOrEmpty(status.filePath))
                              {
                                  ReportDownloadItem item = new ReportDownloadItem(status.title, status.filePath, status.fileSize, status.resId);
                                  ReportDownloadInfo.AddItem(item);

                                  // After queuing the item, this command brings up the download
                                  // manager.
                                  operController.ExecuteCommand("ReportDownLoadManage");

                              }
                              else
                                  MessageBox.Show("该研报不存在");
                              
                          }, ex =>
                          {
                              MessageBox.Show("添加研报错误");
                          }, this.InvestRatingDownView);

                    }

                }

            }
        }

        [CreateNew]
        public OperController OperController
        {
            set
            {
                this.operController = value;
            }
        }


        /// <summary>
        /// With IsReset false the menu is only cleared and stays empty; true rebuilds the two
        /// items.
        /// </summary>
        private void InitContextMenuStrip(bool IsReset)
        {
            this.contextMenuStrip.Items.Clear();


            if (IsReset == true)
            {

                this.contextMenuStrip.Items.Add("行情", null, (Sender, e) =>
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
                    // The swapped exchange and the focused code become the current security before
                    // the jump to the real-time view.
                    Custom.Data.SetCurrent(exchange, this.focusSecurityId);
                    this.linkController.JumpTo(FN.Real);
                });
                this.contextMenuStrip.Items.Add("加入到自选股", null, (Sender, e) =>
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
                    bool addresult = this.RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    if (!addresult)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                });
            }


        }

        /// <summary>
        /// The row-count guard skips an empty grid; on any other row entry the focus fields follow
        /// the new row, the exchange converted to a byte from the last column.
        /// </summary>
        private void InvestRatingDownView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.InvestRatingDownView.Rows.Count > 0)
            {
                this.focusSecurityId = this.InvestRatingDownView.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.focusSecurityName = this.InvestRatingDownView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.focusExchange = Convert.ToByte(this.InvestRatingDownView.Rows[e.RowIndex].Cells[this.InvestRatingDownView.Columns.Count - 1].Value);
            }
        }

        /// <summary>
        /// Right-click first selects the row under the pointer and updates the focus fields, so the
        /// context menu acts on that row rather than on the previous selection; header clicks are
        /// ignored.
        /// </summary>
        private void InvestRatingDownView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;
                this.InvestRatingDownView.ClearSelection();
                this.InvestRatingDownView.Rows[e.RowIndex].Selected = true;
                this.focusSecurityId = this.InvestRatingDownView.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.focusSecurityName = this.InvestRatingDownView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.focusExchange = Convert.ToByte(this.InvestRatingDownView.Rows[e.RowIndex].Cells[this.InvestRatingDownView.Columns.Count - 1].Value);
            }
        }

        private void InvestRatingDownView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
    }
}
