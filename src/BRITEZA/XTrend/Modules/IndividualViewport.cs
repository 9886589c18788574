/*
 * Shows one stock's research page: for a single security code it fills six grid or list panels and
 * three chart controls with data from RemotingService.GetOrganizationResearcher(). A code comes
 * either from the search box or from the page-linking properties SearchStockCode and
 * SearchStockName followed by the EntryView event. Both paths validate the code and compare it
 * with lastSecurityId, and they clear the panels and call Init only when it has changed. Init
 * hands each panel's fetch to Utility.ExecuteAsync, and each completion callback reshapes the
 * returned rows into a display table. The injected ViewController and LinkController serve report
 * loading, report dialogs and page jumps.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("机构研究 -- 个股视点")]
    public partial class IndividualViewport : JobView
    {
        #region 私有域
        /// <summary>
        /// Current security code. Every fetch started by Init reads this field inside its lambda,
        /// not as a copied value, and the page-linking setter turns null into an empty string.
        /// </summary>
        private string securityId = "600000";
        private string securityName = "浦发银行";
        /// <summary>
        /// Exchange value handed to Custom.Data.SetCurrent by the jump button;
        /// InitializeShowingText replaces it with the server's value once stock info arrives.
        /// </summary>
        private byte exchange = 2;
        /// <summary>
        /// Code whose data is on screen. Because it starts empty, the first valid non-empty code
        /// always differs from it and triggers a full load.
        /// </summary>
        private string lastSecurityId = string.Empty;
        /// <summary>
        /// Report table shared by InitReport's fetch lambda and its completion callback; the other
        /// Init methods use locals of the same name instead.
        /// </summary>
        private DataTable dt = null;
        #endregion
        /// <summary>
        /// Assigned only through the ViewController property. InitReport and the report
        /// double-click use it directly, so it must be set before either runs.
        /// </summary>
        private ViewController viewController = null;
        private LinkController linkController = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public IndividualViewport()
        {
            // Builds the layout and wires the designer's navDVReport navigation handler before the
            // handlers below are attached.
            InitializeComponent();
            //初始化
            //总览
            InvestRatingZonglanView.OnNavigationClick += new EventHandler(InvestRatingZonglanView_OnNavigationClick);
            //研报
            navDVReport.GridViewRowDoubleCliked += new EventHandler<DataGridViewCellEventArgs>(navDVReport_GridViewRowDoubleCliked);

            homePageSearchItem.OnJumpButtonClick += new EventHandler(homePageSearchItem_OnJumpButtonClick);
            // Search applies the typed code. A valid code takes the typed name and reloads only
            // when the code changed. An invalid code restores lastSecurityId, so securityId again
            // matches the panels on screen before the error message is shown.
            homePageSearchItem.OnSearchButtonClick += new EventHandler((sender, e) =>
            {
                securityId = homePageSearchItem.SearchSecurityId;
                if (Custom.IsValidSecurityId(securityId))
                {
                    securityName = homePageSearchItem.SearchName;
                    // Searching the code already shown updates securityName but fetches nothing.
                    if (securityId != lastSecurityId)
                    {
                        lastSecurityId = securityId;
                        // Clearing first removes the previous code's rows, so they are not left in
                        // the panels while the new fetches run.
                        ClearData();
                        Init();
                    }
                }
                else
                {
                    securityId = lastSecurityId;
                    MessageBox.Show("股票代码不合法，请重新输入股票代码。");
                }
            });
        }
        #endregion

        /// <summary>
        /// Jump button: switches to the real-time function through linkController, then sets the
        /// current security from this page's code and the exchange adjusted below.
        /// </summary>
        private void homePageSearchItem_OnJumpButtonClick(object sender, EventArgs e)
        {
            // Only 1 and 2 are swapped; any other value passes through unchanged. The swap is made
            // on a local copy, so the field keeps the exchange InitializeShowingText loaded.
            byte exchange = this.exchange;
            if (exchange == 1)
            {
                exchange = 2;
            }
            else if (exchange == 2)
            {
                exchange = 1;
            }
            linkController.JumpTo(FN.Real);
            // Receives the adjusted value: a loaded exchange of 2 is passed as 1, and 1 is passed
            // as 2.
            Custom.Data.SetCurrent(exchange, securityId);
        }

        /// <summary>
        /// Double-clicking a report row reads column index 3, which InitReport hides, as the report
        /// id and opens that report's summary in a web dialog; rows with an empty id do nothing.
        /// </summary>
        private void navDVReport_GridViewRowDoubleCliked(object sender, DataGridViewCellEventArgs e)
        {
            string hid = navDVReport.GetGridViewCellValue(e.RowIndex, 3);
            if (!string.IsNullOrEmpty(hid))
            {
                string url = string.Format("http://{0}/{1}{2}",
                    Resx.GetObject<string>("RSS").TrimEnd('/'), 
                    URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'),
                    "rid=" + hid);
                viewController.WebShowDialog(url, "研报摘要");
            }
        }

        /// <summary>
        /// The overview list's navigation click fetches hot-point text only while InvestHotText
        /// equals 查看. It also needs both a code and a name, which together form the dialog title.
        /// </summary>
        private void InvestRatingZonglanView_OnNavigationClick(object sender, EventArgs e)
        {
            if (InvestRatingZonglanView.InvestHotText == "查看")
            {
                string reportHot = string.Empty;
                if (!string.IsNullOrEmpty(securityId)
                    && !string.IsNullOrEmpty(securityName))
                {
                    // The action only fills the captured local reportHot; the completion callback
                    // reads it into a modal AbstractView titled with the code and name.
                    BRITEZA.XTrend.Common.Action action = () =>
                    {
                        reportHot = RemotingService.GetOrganizationResearcher().GetHotPoint(securityId);
                    };
                    BRITEZA.XTrend.Common.Action completed = () =>
                    {
                        AbstractView dialog = new AbstractView();
                        dialog.SetText(reportHot);
                        dialog.Text = securityId + " " + securityName;
                        dialog.ShowDialog();
                    };

                    // Any failure is reported with one fixed message instead of the exception
                    // text; the list control is passed as the final argument, as every
                    // ExecuteAsync call here passes the control it fills.
                    Utility.ExecuteAsync(action, completed, ex => MessageBox.Show("未能找到股票相关投资热点"), InvestRatingZonglanView);
                }
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Empties all six panels and resets the per-share diagram with an empty code. The PE
            // list and grade diagram are left as they are until Init calls them again with the new
            // code.
            navDVReport.Clear();
            ProfitAbilityView.Clear();
            InvestRatingZonglanView.Clear();
            CellProfitForcastStatisticView.Clear();
            InvestRatingView.Clear();
            marketView.Clear();
            profitPerShareDiagram.InitProfitPerShareDiagram(string.Empty);
        }

        /// <summary>
        /// 主视图位置改变事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Acts only when the event's target affects this view. Unlike search, an invalid code
            // is not rolled back here, so securityId keeps that value until a valid one arrives.
            // ClearData does not read lastSecurityId, so updating it after clearing is equivalent
            // to updating it before.
            if (e.Data.Affect(this))
            {
                if (Custom.IsValidSecurityId(securityId))
                {
                    if (this.securityId != lastSecurityId)
                    {
                        ClearData();
                        lastSecurityId = this.securityId;
                        Init();
                    }
                }
                else
                {
                    MessageBox.Show("股票代码错误");
                }
            }
        }

        /// <summary>
        /// 对象初始化
        /// </summary>
        public void Init()
        {
            // Every panel loader passes its fetch to Utility.ExecuteAsync, and its table is set in
            // a completion callback rather than here. All loaders and the three chart
            // initialisations use the same current securityId.
            InitReport();
            InitProfitListView();
            InitProfitIndexListView();
            InitInvestGradeListView();
            InitGradeSurveyListView();
            InitMarketListView();

            dynamicPEList.InitPEListChart(securityId);
            profitPerShareDiagram.InitProfitPerShareDiagram(securityId);
            investGradeDiagram.InitInvestGradeDiagram(securityId);
            InitializeShowingText();
        }

        /// <summary>
        /// Asks the server for securityId's name and exchange and, when the reply fits, writes them
        /// into the search box; a failed fetch shows a fixed message and leaves the name and
        /// exchange unchanged.
        /// </summary>
        public void InitializeShowingText()
        {
            Dictionary<string, string> stockInfo = new Dictionary<string, string>();
            Utility.ExecuteAsync(
                () =>
                {
                    stockInfo = RemotingService.GetOrganizationResearcher().GetStockInfo(securityId);
                },
                () =>
                {
                    // Only a reply with exactly two entries is used; it must hold "StockName" and
                    // "Exchange", and "Exchange" must convert to a byte. The server's name and
                    // exchange then replace the name from the search box and the previous exchange.
                    if (stockInfo.Count == 2)
                    {
                        securityName = stockInfo["StockName"];
                        exchange = Convert.ToByte(stockInfo["Exchange"]);
                        homePageSearchItem.SetShowingText(securityId, securityName);
                    }
                },
                ex => MessageBox.Show("无法获取股票信息"),
                homePageSearchItem);
        }

        /// <summary>
        /// Write-only, with the attribute from the IoC namespace. The stored controller drives the
        /// report progress bar and the report-summary web dialog.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        /// <summary>
        /// 初始化研报视图
        /// </summary>
        private void InitReport()
        {
            navDVReport.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
            Utility.ExecuteAsync(
                () =>
                {
                    // Reports progress step 1 of 2. Both the completion and the error callback set
                    // step 2 of 2, so progress is closed out whichever way the fetch ends.
                    viewController.SetProgress(1, 2, "正在获取研报数据");
                    dt = RemotingService.GetOrganizationResearcher().GetReportList(securityId, 10);
                },
                () =>
                {
                    // An empty result is still bound: the grid shows its no-data notice above an
                    // empty view.
                    if (dt.Rows.Count == 0)
                    {
                        navDVReport.IsShowNoDataInfo(true);
                    }
                    navDVReport.DV = new DataView(dt);
                    // Hiding column 3 after binding keeps the report id in the view for the
                    // double-click handler without displaying it.
                    navDVReport.HideGridViewColumn(3);
                    viewController.SetProgress(2, 2, string.Empty);//进度条结束
                },
                ex => 
                {
                    viewController.SetProgress(2, 2, string.Empty);//进度条结束
                    MessageBox.Show(ex.Message);
                },
                navDVReport);
        }

        /// <summary>
        /// 初始化盈利列表视图
        /// </summary>
        private void InitProfitListView()
        {
            CellProfitForcastStatisticView.NavigationName = "每股收益预测统计(单位：元)";
            // This local hides the field dt. The lambda replaces this local, so this panel's fetch
            // never touches the report table or another panel's data.
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                () =>
                {
                    dt = RemotingService.GetOrganizationResearcher().GetProfitPerShareList(securityId);
                },
                () =>
                {
                    // Reshaping errors, such as a missing source column, are shown with the inner
                    // exception's message when there is one; in that case nothing is bound.
                    try
                    {
                        DataTable table = new DataTable();
                        table.Columns.Add("指标", typeof(string));
                        table.Columns.Add("2009", typeof(string));
                        table.Columns.Add("2010", typeof(string));
                        table.Columns.Add("2011", typeof(string));
                        // Transposes exactly three source rows, one per year column, into four
                        // metric rows. Source column k becomes display row k and source row j
                        // fills year column j+1, so dt.Rows[1][2] lands in the 最低值 row under
                        // "2010". Any other row count binds the empty headed table with the
                        // no-data notice.
                        if (dt.Rows.Count == 3)
                        {
                            DataRow row1 = table.NewRow();
                            row1[0] = "每股收益均值";
                            row1[1] = dt.Rows[0][0];
                            row1[2] = dt.Rows[1][0];
                            row1[3] = dt.Rows[2][0];

                            DataRow row2 = table.NewRow();
                            row2[0] = "最高值";
                            row2[1] = dt.Rows[0][1];
                            row2[2] = dt.Rows[1][1];
                            row2[3] = dt.Rows[2][1];

                            DataRow row3 = table.NewRow();
                            row3[0] = "最低值";
                            row3[1] = dt.Rows[0][2];
                            row3[2] = dt.Rows[1][2];
                            row3[3] = dt.Rows[2][2];

                            DataRow row4 = table.NewRow();
                            row4[0] = "预测机构数";
                            row4[1] = dt.Rows[0][3];
                            row4[2] = dt.Rows[1][3];
                            row4[3] = dt.Rows[2][3];

                            table.Rows.Add(row1);
                            table.Rows.Add(row2);
                            table.Rows.Add(row3);
                            table.Rows.Add(row4);
                        }
                        else
                        {
                            CellProfitForcastStatisticView.IsShowNoDataInfo(true);
                        }
                        // Binding happens in both branches, so the no-data case still shows the
                        // four column headers.
                        CellProfitForcastStatisticView.DV = new DataView(table);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("每股收益统计:" + (ex.InnerException ?? ex).Message);
                    }
                },
                CellProfitForcastStatisticView);
        }

        /// <summary>
        /// 初始化盈利指标列表视图
        /// </summary>
        private void InitProfitIndexListView()
        {
            ProfitAbilityView.NavigationName = "盈利能力指标";
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                () =>
                {
                    dt = RemotingService.GetOrganizationResearcher().GetProfitIndexList(securityId);
                },
                () =>
                {
                    // As in the per-share table, a reshaping error shows a prefixed message and
                    // skips binding.
                    try
                    {
                        DataTable table = new DataTable();
                        table.Columns.Add("财务指标", typeof(string));
                        table.Columns.Add("2009", typeof(string));
                        table.Columns.Add("2010", typeof(string));
                        table.Columns.Add("2011", typeof(string));
                        // Same transpose with five source columns: three year rows by five
                        // indicators become five indicator rows by three year columns. For
                        // example, dt.Rows[2][4] becomes the "2011" cell of the 主营业务利润率 row.
                        if (dt.Rows.Count == 3)
                        {
                            DataRow row1 = table.NewRow();
                            row1[0] = "主营业务收入(百万)";
                            row1[1] = dt.Rows[0][0];
                            row1[2] = dt.Rows[1][0];
                            row1[3] = dt.Rows[2][0];

                            DataRow row2 = table.NewRow();
                            row2[0] = "主营业务收入增长率(%)";
                            row2[1] = dt.Rows[0][1];
                            row2[2] = dt.Rows[1][1];
                            row2[3] = dt.Rows[2][1];

                            DataRow row3 = table.NewRow();
                            row3[0] = "净利润(百万)";
                            row3[1] = dt.Rows[0][2];
                            row3[2] = dt.Rows[1][2];
                            row3[3] = dt.Rows[2][2];

                            DataRow row4 = table.NewRow();
                            row4[0] = "净资产收益率(%)";
                            row4[1] = dt.Rows[0][3];
                            row4[2] = dt.Rows[1][3];
                            row4[3] = dt.Rows[2][3];

                            DataRow row5 = table.NewRow();
                            row5[0] = "主营业务利润率(%)";
                            row5[1] = dt.Rows[0][4];
                            row5[2] = dt.Rows[1][4];
                            row5[3] = dt.Rows[2][4];

                            table.Rows.Add(row1);
                            table.Rows.Add(row2);
                            table.Rows.Add(row3);
                            table.Rows.Add(row4);
                            table.Rows.Add(row5);
                        }
                        else
                        {
                            ProfitAbilityView.IsShowNoDataInfo(true);
                        }
                        ProfitAbilityView.DV = new DataView(table);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("盈利能力指标:" + (ex.InnerException ?? ex).Message);
                    }
                },
                ProfitAbilityView);
        }

        /// <summary>
        /// 初始化投资评级列表视图
        /// </summary>
        private void InitInvestGradeListView()
        {
            InvestRatingView.NavigationName = "投资评级分布";
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                () =>
                {
                    dt = RemotingService.GetOrganizationResearcher().GetInvestGradeList(securityId);
                },
                () =>
                {
                    // Errors while building the table show a prefixed message and leave the grid
                    // unbound.
                    try
                    {
                        DataTable table = new DataTable();
                        table.Columns.Add("天数", typeof(string));
                        table.Columns.Add("报告数", typeof(string));
                        table.Columns.Add("买入", typeof(string));
                        table.Columns.Add("增持", typeof(string));
                        table.Columns.Add("中性", typeof(string));
                        table.Columns.Add("减持", typeof(string));
                        table.Columns.Add("卖出", typeof(string));

                        // Requires exactly five source rows, taken in order as the 30 to 180 day
                        // periods; rows keep their orientation here. Each loop shifts the six
                        // source columns one place right, so dt.Rows[r][0] goes under 报告数 and
                        // dt.Rows[r][5] under 卖出.
                        if (dt.Rows.Count == 5)
                        {
                            DataRow row1 = table.NewRow();
                            row1[0] = "30天";
                            for (int i = 1; i < 7; i++)
                            {
                                row1[i] = dt.Rows[0][i - 1];
                            }

                            DataRow row2 = table.NewRow();
                            row2[0] = "60天";
                            for (int i = 1; i < 7; i++)
                            {
                                row2[i] = dt.Rows[1][i - 1];
                            }

                            DataRow row3 = table.NewRow();
                            row3[0] = "90天";
                            for (int i = 1; i < 7; i++)
                            {
                                row3[i] = dt.Rows[2][i - 1];
                            }

                            DataRow row4 = table.NewRow();
                            row4[0] = "120天";
                            for (int i = 1; i < 7; i++)
                            {
                                row4[i] = dt.Rows[3][i - 1];
                            }

                            DataRow row5 = table.NewRow();
                            row5[0] = "180天";
                            for (int i = 1; i < 7; i++)
                            {
                                row5[i] = dt.Rows[4][i - 1];
                            }

                            table.Rows.Add(row1);
                            table.Rows.Add(row2);
                            table.Rows.Add(row3);
                            table.Rows.Add(row4);
                            table.Rows.Add(row5);
                        }
                        else
                        {
                            InvestRatingView.IsShowNoDataInfo(true);
                        }
                        InvestRatingView.DV = new DataView(table);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("投资评级分布:" + (ex.InnerException ?? ex).Message);
                    }
                },
                InvestRatingView);
        }

        /// <summary>
        /// 初始化投资评级纵览列表视图
        /// </summary>
        private void InitGradeSurveyListView()
        {
            InvestRatingZonglanView.NavigationName = "投资评级纵览";
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                () =>
                {
                    dt = RemotingService.GetOrganizationResearcher().GetInvestGradeSurveyorList(securityId);
                },
                () =>
                {
                    // Only a single-row reply is shown. The try sits inside this branch, so the
                    // no-data notice appears only for a wrong row count, while a bad column shows
                    // the error message and binds nothing.
                    if (dt.Rows.Count == 1)
                    {
                        try
                        {
                            DataTable table = new DataTable();
                            table.Columns.Add("0", typeof(string));
                            table.Columns.Add("1", typeof(string));

                            DataRow row1 = table.NewRow();
                            row1[0] = "综合评级";
                            // Maps the rating in column 0 by its string form: "1" to "5" run from
                            // 卖出 up to 买入, so "4" shows 增持, and any other value shows 不评级.
                            switch (dt.Rows[0][0].ToString())
                            {
                                case "1":
                                    row1[1] = "卖出";
                                    break;
                                case "2":
                                    row1[1] = "减持";
                                    break;
                                case "3":
                                    row1[1] = "中性";
                                    break;
                                case "4":
                                    row1[1] = "增持";
                                    break;
                                case "5":
                                    row1[1] = "买入";
                                    break;
                                default: row1[1] = "不评级"; break;
                            }
                            DataRow row2 = table.NewRow();
                            row2[0] = "目标均价";
                            row2[1] = dt.Rows[0][1];

                            DataRow row3 = table.NewRow();
                            row3[0] = "目标涨幅%";
                            row3[1] = dt.Rows[0][2];

                            DataRow row4 = table.NewRow();
                            row4[0] = "目标最高价/最低价";
                            // Joins columns 3 and 4 with a slash, so 12.5 and 9.8 give "12.5/9.8".
                            // Column 5 is not shown in the table; it becomes the link text below.
                            // Column 6 supplies the industry.
                            row4[1] = dt.Rows[0][3] + "/" + dt.Rows[0][4];

                            DataRow row5 = table.NewRow();
                            row5[0] = "所属行业";
                            row5[1] = dt.Rows[0][6];

                            table.Rows.Add(row1);
                            table.Rows.Add(row2);
                            table.Rows.Add(row3);
                            table.Rows.Add(row4);
                            table.Rows.Add(row5);

                            InvestRatingZonglanView.DV = new DataView(table);
                            // Link text and the hot-point display are set only after the table
                            // binds successfully, so an error above leaves both unchanged.
                            InvestRatingZonglanView.SetLinkText(dt.Rows[0][5].ToString());
                            InvestRatingZonglanView.IsShowHotPoint(true);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("投资评级纵览:" + (ex.InnerException ?? ex).Message);
                        }
                    }
                    else
                    {
                        InvestRatingZonglanView.IsShowNoDataInfo(true);
                    }
                }, 
                InvestRatingZonglanView);
        }

        /// <summary>
        /// 初始化市场表现列表视图
        /// </summary>
        private void InitMarketListView()
        {
            marketView.NavigationName = "市场表现";
            DataTable dt = new DataTable();

            Utility.ExecuteAsync(
                () =>
                {
                    dt = RemotingService.GetOrganizationResearcher().GetMarketList(securityId);
                },
                () =>
                {
                    // Lays out the twelve columns of the single source row as six display rows,
                    // each holding two label/value pairs. Row n (zero-based) holds source columns
                    // 2n and 2n+1, so n = 2 pairs 每股净资产 with column 4 and 市净率 with column 5. The
                    // designer hides headers, so column names "0" to "3" are never displayed.
                    if (dt.Rows.Count == 1)
                    {
                        try
                        {
                            DataTable table = new DataTable();
                            table.Columns.Add("0", typeof(string));
                            table.Columns.Add("1", typeof(string));
                            table.Columns.Add("2", typeof(string));
                            table.Columns.Add("3", typeof(string));

                            DataRow row1 = table.NewRow();
                            row1[0] = "当前收盘价";
                            row1[1] = dt.Rows[0][0];
                            row1[2] = "总市值(百万)";
                            row1[3] = dt.Rows[0][1];

                            DataRow row2 = table.NewRow();
                            row2[0] = "年报每股收益(元)";
                            row2[1] = dt.Rows[0][2];
                            row2[2] = "市盈率";
                            row2[3] = dt.Rows[0][3];

                            DataRow row3 = table.NewRow();
                            row3[0] = "每股净资产(元)";
                            row3[1] = dt.Rows[0][4];
                            row3[2] = "市净率";
                            row3[3] = dt.Rows[0][5];

                            DataRow row4 = table.NewRow();
                            row4[0] = "每股经营现金流量(元)";
                            row4[1] = dt.Rows[0][6];
                            row4[2] = "市现率";
                            row4[3] = dt.Rows[0][7];

                            DataRow row5 = table.NewRow();
                            row5[0] = "52周最高(元)";
                            row5[1] = dt.Rows[0][8];
                            row5[2] = "52周最低(元)";
                            row5[3] = dt.Rows[0][9];

                            DataRow row6 = table.NewRow();
                            row6[0] = "换手率%";
                            row6[1] = dt.Rows[0][10];
                            row6[2] = "流通市值(百万)";
                            row6[3] = dt.Rows[0][11];

                            table.Rows.Add(row1);
                            table.Rows.Add(row2);
                            table.Rows.Add(row3);
                            table.Rows.Add(row4);
                            table.Rows.Add(row5);
                            table.Rows.Add(row6);

                            marketView.DV = new DataView(table);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("市场表现:" + (ex.InnerException ?? ex).Message);
                        }
                    }
                    else
                    {
                        marketView.IsShowNoDataInfo(true);
                    }
                },
                marketView);
        }

        /// <summary>
        /// Write-only. The stored controller performs both the jump to the real-time function and
        /// the jump to the report browser, and neither caller checks it for null.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        /// <summary>
        /// 研报浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navDVReport_OnNavigationClick(object sender, EventArgs e)
        {
            // Opens the report-browse combine filtered by the current code alone: the analyst,
            // institute and CF name fields are sent empty, UseDefaultDate as "0" and
            // SearchItemsChanged as "1". With no code, the click does nothing.
            if (!string.IsNullOrEmpty(securityId))
            {
                Target target = new Target();
                target.ID = typeof(ReportBrowseCombine).FullName;
                target.Type = TargetType.Combine;
                target.AddParameter("SearchAnalystName", string.Empty);
                target.AddParameter("SearchInstituteName", string.Empty);
                target.AddParameter("SearchStockCode", securityId);
                target.AddParameter("SearchCFname", string.Empty);
                target.AddParameter("UseDefaultDate", "0");
                target.AddParameter("SearchItemsChanged", "1");

                linkController.JumpTo("OrganizationResearch", "Report", target);
            }
        }

        #region 页面联动
        /// <summary>
        /// 股票代码查询条件
        /// </summary>
        [TargetParameter("股票代码")]
        public string SearchStockCode
        {
            get { return this.securityId; }
            // Null becomes an empty string, so later IsNullOrEmpty checks and comparisons with
            // lastSecurityId work without a null case.
            set { this.securityId = value != null ? value : string.Empty; }
        }

        /// <summary>
        /// 股票名称查询条件
        /// </summary>
        [TargetParameter("股票名称")]
        public string SearchStockName
        {
            get { return this.securityName; }
            // Null becomes empty, and an empty name makes the overview list's hot-point click do
            // nothing until a name is set.
            set { this.securityName = value != null ? value : string.Empty; }
        }
        #endregion
    }
}
