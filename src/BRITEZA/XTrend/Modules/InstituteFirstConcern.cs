/*
 * Lists stocks that research institutes have just started covering, filtered by a period and an
 * institute chosen in the search bar. Init runs on the matching InitView event or a search click.
 * It loads the institute names on the first call only, then fetches the table through
 * Utility.ExecuteAsync, filters its rows by institute and binds them to the grid. RowEnter and
 * right-click store the focused stock's code, name and exchange code. The context menu and
 * Alt+Insert read these, swapping exchange codes 1 and 2. Grid clicks open a report summary, queue
 * a report download, or jump to report browsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("机构研究 -- 机构首次关注")]
    public partial class InstituteFirstConcern : JobView
    {
        /// <summary>
        /// Filters for the next fetch; searchInstitute is empty when the all-institutes item "全部"
        /// is chosen.
        /// </summary>
        string searchPeriod = string.Empty;
        string searchInstitute = string.Empty;

        /// <summary>
        /// Focused stock, written by RowEnter and right-click and read by the menu items and
        /// Alt+Insert; the exchange code comes from the grid's last column (trade_mkt_ref).
        /// </summary>
        String focusSecurityId;
        String focusSecurityName;
        Byte focusExchange;

        /// <summary>
        /// Ensures the institute name list is requested and appended once only.
        /// </summary>
        bool isFirstTime = true;
        /// <summary>
        /// Assigned in the fetch delegate and read in the completion delegate of
        /// Init_InstituteFirstConcernView.
        /// </summary>
        DataTable dt = null;

        /// <summary>
        /// Set through the CreateNew property setters; each stays null until injected, and the
        /// handlers dereference them.
        /// </summary>
        ViewController viewController = null;
        LinkController linkController = null;
        OperController operController = null;

        public InstituteFirstConcern()
        {
            this.InitializeComponent();
            // 设置属性
            this.InstituteFirstConcernView.AutoGenerateColumns = false;
            // Index 0 of each list becomes the default: first period, and "全部" for institute,
            // which stays first because fetched names are appended after it.
            this.firstConcernSearchBar1.AddPeriodItem("最近一周");
            this.firstConcernSearchBar1.AddPeriodItem("最近一月");
            this.firstConcernSearchBar1.AddPeriodItem("最近三月");
            this.firstConcernSearchBar1.AddPeriodItem("最近六月");
            this.firstConcernSearchBar1.AddInstituteItem("全部");

            this.firstConcernSearchBar1.SetPeriodIndex(0);
            this.firstConcernSearchBar1.SetInstituteIndex(0);

            this.firstConcernSearchBar1.OnSearchButtonClick += new EventHandler(firstConcernSearchBar1_OnSearchButtonClick);

            this.InitContextMenuStrip(true);

            this.InstituteFirstConcernView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // The equality test needs Alt to be the only modifier held; Alt+Shift+Insert does
                // nothing.
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    #region 更换IO线变化方向
                    // Codes 1 and 2 are swapped in a local copy before use, and any other value passes
                    // through. RowEnter and right-click reload the field from the row.
                    Byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    #endregion

                    // A false result is shown as "already in my watchlist".
                    bool insert = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    if (!insert)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        private void firstConcernSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            this.Init();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is broadcast; only a target whose ID equals this type's full name triggers
            // a load.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }

        private void Init()
        {
            // Later calls, e.g. search clicks, skip this so institute names are not appended
            // twice.
            if (isFirstTime)
            {
                this.InitInstituteNameList();

                isFirstTime = false;
            }

            searchPeriod = this.firstConcernSearchBar1.SelectedPeriod;
            // Mapping "全部" to an empty string sends no institute to the server and disables the
            // row filter in the completion step.
            searchInstitute = this.firstConcernSearchBar1.Institute == "全部" ? string.Empty : this.firstConcernSearchBar1.Institute;

            this.Init_InstituteFirstConcernView();
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        private void InitInstituteNameList()
        {
            IList<string> nameList = new List<string>();
            // The first delegate fetches, the second runs on success with the result, and the
            // third runs on an exception; the control is passed as the last argument.
            Utility.ExecuteAsync(
                () =>
                {
                    nameList = this.RemotingService.GetOrganizationResearcher().GetInstituteNameList();
                },
                () =>
                {
                    // An empty result leaves "全部" as the only institute choice.
                    if (nameList.Count > 0)
                    {
                        for (int i = 0; i < nameList.Count; ++i)
                            this.firstConcernSearchBar1.AddInstituteItem(nameList[i]);
                    }
                },
                ex =>
                {
                    MessageBox.Show(ex.Message);
                },
                this.firstConcernSearchBar1);
        }

        private void Init_InstituteFirstConcernView()
        {
            Utility.ExecuteAsync(
                () =>
                {
                    // Progress step 1 of 2 is posted before the fetch; both the success and error
                    // paths post step 2 of 2.
                    this.viewController.SetProgress(1, 2, "正在获取机构首次关注股票池数据");
                    dt = RemotingService.GetOrganizationResearcher().GetInstituteFirstConcernStocks(searchInstitute, searchPeriod);
                },
                () =>
                {
                    if (!string.IsNullOrEmpty(searchInstitute))
                    {
                        // Drops every row whose 研究机构 text does not exactly equal the chosen
                        // institute. i-- is needed because RemoveAt shifts the next row into slot
                        // i. E.g. rows A,B,A with filter A: at i=1 B is removed, i returns to 0,
                        // then the loop moves to 1, which is now the second A.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["研究机构"].ToString() != searchInstitute)
                            {
                                dt.Rows.RemoveAt(i);
                                i--;
                            }
                        }
                    }

                    // AutoGenerateColumns is false, so only the designer columns appear, each
                    // filled by its DataPropertyName.
                    this.InstituteFirstConcernView.DataSource = new DataView(dt);
                    this.viewController.SetProgress(2, 2, string.Empty);
                },
                ex =>
                {
                    this.viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show(ex.Message);
                },
                this.InstituteFirstConcernView);
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        private void InstituteFirstConcernView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (RowIndex -1) are ignored.
            if (e.RowIndex < 0) return;

            // Reads the first selected row rather than e.RowIndex. Cell 1 is 证券代码 and cell 3 is
            // 所属行业, following the designer column order.
            string strStock = this.InstituteFirstConcernView.SelectedRows[0].Cells[1].Value.ToString().Trim();
            string cfname = this.InstituteFirstConcernView.SelectedRows[0].Cells[3].Value.ToString().Trim();

            if (string.IsNullOrEmpty(strStock)) return;

            // Opens ReportBrowseCombine searching by stock code and the cell-3 value, with empty
            // analyst and institute criteria and "1" for the two flag parameters.
            Target target = new Target();
            target.ID = typeof(ReportBrowseCombine).FullName;
            target.Type = TargetType.Combine;
            target.AddParameter("SearchAnalystName", string.Empty);
            target.AddParameter("SearchInstituteName", string.Empty);
            target.AddParameter("SearchStockCode", strStock);
            target.AddParameter("SearchCFname", cfname);
            target.AddParameter("UseDefaultDate", "1");
            target.AddParameter("SearchItemsChanged", "1");

            this.linkController.JumpTo("MenuReportRes", string.Empty, target);
        }

        private void InstituteFirstConcernView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            #region 查看摘要
            // Indices follow the designer order: 10 is the "查看" link column, 9 the hidden column
            // bound to 摘要 holding the report id, and 11 the download image column.
            if (e.ColumnIndex == 10)
            {
                string resId =
                    this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[9].Value.ToString().Trim();
                if (string.IsNullOrEmpty(resId))
                    return;

                string url = string.Format("http://{0}/{1}{2}",
                                           Resx.GetObject<string>("RSS").TrimEnd('/'),
                                           URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'),
                                           "rid=" + resId);
                viewController.WebShowDialog(url, "研报摘要");
            }
            #endregion

            #region 研报加入到下载列表
            else if (e.ColumnIndex == 11)
            {
                string resId = string.Empty, title = string.Empty, filePath = string.Empty, fileSize = string.Empty;
                // The user confirms before the report id is read or any fetch starts.
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    resId = this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[9].Value.ToString().Trim();
                    if (string.IsNullOrEmpty(resId))
                        return;

                    DataTable tempDt = new DataTable();

                    Utility.ExecuteAsync(
                        () =>
                        {
                            tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(resId);
                        },
                        () =>
                        {
                            // Only a result of exactly one row is read, as title, size and path in
                            // columns 0-2. Zero or several rows leave the fields empty, which
                            // leads to the "该研报不存在" (report does not exist) message.
                            if (tempDt.Rows.Count == 1)
                            {
                                title = tempDt.Rows[0][0].ToString();
                                fileSize = tempDt.Rows[0][1].ToString();
                                filePath = tempDt.Rows[0][2].ToString();
                            }

                            if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(fileSize) && !string.IsNullOrEmpty(filePath))
                            {
                                //---往研报下载列表中添加下载信息
                                ReportDownloadItem item = new ReportDownloadItem(title, filePath, fileSize, resId);
                                // The item is added to the shared download list, then the
                                // ReportDownLoadManage command is run.
                                ReportDownloadInfo.AddItem(item);
                                operController.ExecuteCommand("ReportDownLoadManage");
                            }
                            else
                                MessageBox.Show("该研报不存在");

                        }, ex => MessageBox.Show("添加研报错误"),
                    this.InstituteFirstConcernView);
                }
            }
            #endregion
        }

        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        /// <summary>
        /// Items are cleared first, so IsReset false leaves the menu empty.
        /// </summary>
        private void InitContextMenuStrip(bool IsReset)
        {
            this.contextMenuStrip.Items.Clear();
            if (IsReset)
            {
                this.contextMenuStrip.Items.Add("行情", null, delegate
                {
                    #region 更改IO线方向
                    Byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    #endregion

                    // Sets the current security using the swapped exchange code, then jumps to the
                    // FN.Real view.
                    BRITEZA.XTrend.Common.Custom.Data.SetCurrent(exchange, this.focusSecurityId);

                    this.linkController.JumpTo(FN.Real);
                });

                this.contextMenuStrip.Items.Add("加入到自选股", null, delegate
                {
                    #region 更改IO线方向
                    Byte exchange = this.focusExchange;
                    if (exchange == 1)
                    {
                        exchange = 2;
                    }
                    else if (exchange == 2)
                    {
                        exchange = 1;
                    }
                    #endregion

                    bool insert = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    if (!insert)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                });
            }
        }

        private void InstituteFirstConcernView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click selects only the clicked row. It reloads the focus fields here because
            // setting Selected does not change the current row, so RowEnter does not fire.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    this.InstituteFirstConcernView.ClearSelection();
                    this.InstituteFirstConcernView.Rows[e.RowIndex].Selected = true;

                    this.focusSecurityId = this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[1].Value.ToString();
                    this.focusSecurityName = this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // The last column is the hidden trade_mkt_ref column, converted to a byte
                    // exchange code.
                    this.focusExchange = Convert.ToByte(this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[this.InstituteFirstConcernView.Columns.Count - 1].Value);
                }
            }
        }

        private void InstituteFirstConcernView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the update when the grid has no rows.
            if (this.InstituteFirstConcernView.Rows.Count > 0)
            {
                this.focusSecurityId = this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.focusSecurityName = this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.focusExchange = Convert.ToByte(this.InstituteFirstConcernView.Rows[e.RowIndex].Cells[this.InstituteFirstConcernView.Columns.Count - 1].Value);
            }
        }
        
        private void InstituteFirstConcernView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
    }

}
