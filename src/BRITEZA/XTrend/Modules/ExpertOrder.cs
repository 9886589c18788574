/*
 * Shows an expert ranking grid for either stocks or plates. The data comes from the remote
 * statics-analysis service for a date range picked in expertSearchItem. Three paths fetch data:
 * the toolbar buttons, the search button and the EntryView topic. Each one sets progress and loads
 * dt in one delegate of Utility.ExecuteAsync, then in the other delegate renames dt's columns with
 * ChangeColumnName and rebuilds the grid with InitGridView. The paths share dt, orderType and the
 * begin, end and tvDate integers, and InitTvDate sets begin and end before a fetch reads them.
 * Changing the account type only lays the grid out again over the dt already held.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 专家排序 查看器
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 专家排序")]
    public class ExpertOrder : JobView
    {
        #region 字段

        /// <summary>
        /// 数据表
        /// </summary>
        private System.Data.DataTable dt;

        /// <summary>
        /// 0 - 股票 1 - 板块
        /// </summary>
        private int orderType;
        /// <summary>
        /// Single-column panel that stacks the toolbar, the search item and the grid in rows 0, 1
        /// and 2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        /// <summary>
        /// Supplies BeginDate, EndDate and SelectedAccountType, and raises the search-button and
        /// account-type events that the constructor handles.
        /// </summary>
        private ExpertSearchItem expertSearchItem;
        /// <summary>
        /// Grid whose DV is replaced on every InitGridView call; it is also the third argument to
        /// each Utility.ExecuteAsync call.
        /// </summary>
        private ProfitGridView fundGridView;
        /// <summary>
        /// Two buttons, where index 0 selects stocks and index 1 selects plates, matching orderType
        /// 0 and 1.
        /// </summary>
        private JButtonToolbar jButtonToolbar;
        /// <summary>
        /// Latest valid date from GetTopviewLastDate, assigned only in OnInitView, which InitTvDate
        /// uses as the upper bound for begin and end. While it is still 0, any positive picked date
        /// is lowered to 0.
        /// </summary>
        private int tvDate = 0;
        /// <summary>
        /// Written only by InitTvDate and read by every fetch. The toolbar fetch does not call
        /// InitTvDate, so it uses whatever values the last call left, which are 0 before any call.
        /// </summary>
        private int begin = 0;  //开始日期
        /// <summary>
        /// Same lifecycle as begin; InitTvDate may lower it to tvDate, then passes both by ref to
        /// GetTopviewMaxDate, which can change either one.
        /// </summary>
        private int end = 0;  //结束日期
        /// <summary>
        /// Assigned through the ViewController setter and null until then; every fetch delegate
        /// calls SetProgress on it, first with step 1 of 2 and then with step 2 of 2.
        /// </summary>
        ViewController viewController = null;  //控制器
        /// <summary>
        /// Designer container; Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Wires the toolbar, search button and account-type events. Data is fetched from the
        /// toolbar handler, the search handler and OnInitView. The account-type handler only
        /// rebuilds the grid from the current dt.
        /// </summary>
        public ExpertOrder()
        {
            // Must run first: it creates jButtonToolbar, expertSearchItem and fundGridView, and
            // the handlers below are attached to those instances.
            InitializeComponent();
            // InitializeComponent leaves Items null. The labels are assigned here and Init is
            // called afterwards, so button index 0 maps to stocks and index 1 to plates.
            jButtonToolbar.Items = new string[] { "股票", "板块" };
            jButtonToolbar.Init();
            // A click sets orderType and fetches dt again with the current begin and end, without
            // rereading the picker, so a newly picked date range takes effect only through the
            // search button or a view entry.
            jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                switch (e.Index)
                {
                    // Stock order: the first delegate reports step 1 of 2 and loads dt from
                    // GetStockExpertOrderList; the second renames dt's columns, lays out the grid
                    // and reports step 2 of 2 with an empty message.
                    case 0://股票
                        //正在获取专家排序数据
                        orderType = 0;
                        try
                        {
                            Utility.ExecuteAsync(
                                    delegate()
                                    {
                                        viewController.SetProgress(1, 2, "正在获取股票专家排序数据");
                                        dt = RemotingService.GetStaticsAnalysis().GetStockExpertOrderList(begin, end);
                                    },
                                    delegate()
                                    {
                                        // Renaming happens before InitGridView, so the DataView
                                        // built there wraps dt with its renamed columns.
                                        ChangeColumnName(dt);
                                        InitGridView();
                                        viewController.SetProgress(2, 2, string.Empty);
                                    }, fundGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                    // Same flow as the stock case, but with GetPlateExpertOrderList;
                    // ChangeColumnName renames that table only if it has 35 columns.
                    case 1://板块
                        orderType = 1;
                        try
                        {
                            Utility.ExecuteAsync(
                            delegate()
                            {
                                viewController.SetProgress(1, 2, "正在获取板块专家排序数据");
                                dt = RemotingService.GetStaticsAnalysis().GetPlateExpertOrderList(begin, end);
                            },
                                    delegate()
                                    {
                                        ChangeColumnName(dt);
                                        InitGridView();
                                        viewController.SetProgress(2, 2, string.Empty);
                                    }, fundGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                }
            };

            // Recomputes begin and end, then fetches the data for the current orderType and
            // rebuilds the grid from it.
            expertSearchItem.OnSearchButtonClick += delegate(object sender, EventArgs e)
            {
                // Reads the picker's dates into begin and end, bounds them by tvDate and the
                // service, and only then does the fetch below read them.
                InitTvDate();
                Utility.ExecuteAsync(
                        delegate()
                        {
                            // The message and the service call are chosen by orderType; for any
                            // value other than 0 or 1 neither call runs and dt keeps its previous
                            // table.
                            viewController.SetProgress(1, 2, orderType == 0 ? "正在获取股票专家排序数据" : "正在获取板块专家排序数据");
                            if (orderType == 0) dt = RemotingService.GetStaticsAnalysis().GetStockExpertOrderList(begin, end);
                            else if (orderType == 1) dt = RemotingService.GetStaticsAnalysis().GetPlateExpertOrderList(begin, end);
                        },
                        delegate()
                        {
                            // InitGridView reads SelectedAccountType at this point, so the layout
                            // follows the account type selected when the fetch completes.
                            ChangeColumnName(dt);
                            InitGridView();
                            viewController.SetProgress(2, 2, string.Empty);
                        }, fundGridView);
            };
            // Lays out the grid again from the current dt with the newly selected account type; no
            // data is fetched and begin and end are not reread.
            expertSearchItem.OnAccountTypeChanged += delegate(object sender, EventArgs e)
            {
                InitGridView();
            };
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 初始化视图控制器
        /// </summary>
        [CreateNew]
        public ViewController ViewController { set { viewController = value; } }

        /// <summary>
        /// 专家排序 -- 排序类型 （0 - 股票 1 - 板块）
        /// </summary>
        [TargetParameter("专家排序 -- 排序类型 （0 - 股票 1 - 板块）")]
        public string OrderType
        {
            // Returns orderType as decimal text, for example "1" for plates.
            get
            {
                return orderType.ToString();
            }
            set
            {
                // A null value leaves orderType unchanged. Any other value goes to int.Parse,
                // which throws FormatException on non-numeric text. Numbers other than 0 and 1 are
                // stored as they are, and then no fetch branch and no grid layout matches them.
                if (null != value)
                {
                    orderType = int.Parse(value);
                }
            }
        }

        /// <summary>
        /// 进入视图时触发, 按节点的参数（排序类型）初始化视图
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">消息数据</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Every view receives this topic, so only the message whose target ID is this type's
            // full name initialises this view, when it shows nothing yet or its node asks for the
            // other order type: Affect sets the node's OrderType, shown is the one before it.
            int shown = orderType;
            if (e.Data.Affect(this) && (dt == null || orderType != shown))
            {
                // Called synchronously on each qualifying entry, before InitTvDate, so begin and
                // end are bounded by the service's latest date; this is the only place tvDate is
                // assigned.
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                // Reads the picker's dates into begin and end before either branch below fetches
                // with them.
                InitTvDate();
                #region 初始化数据
                // orderType already holds the node's value here, because Affect ran in the
                // condition above.
                if (orderType == 0)
                {
                    try
                    {
                        Utility.ExecuteAsync(
                                    delegate()
                                    {
                                        viewController.SetProgress(1, 2, "正在获取股票专家排序数据");
                                        dt = RemotingService.GetStaticsAnalysis().GetStockExpertOrderList(begin, end);
                                    },
                                    delegate()
                                    {
                                        ChangeColumnName(dt);
                                        InitGridView();
                                        viewController.SetProgress(2, 2, string.Empty);
                                    }, fundGridView);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // A separate if rather than else; orderType holds one value at a time, so at most
                // one of the two fetches runs.
                if (orderType == 1)
                {
                    try
                    {
                        Utility.ExecuteAsync(
                                    delegate()
                                    {
                                        viewController.SetProgress(1, 2, "正在获取板块专家排序数据");
                                        dt = RemotingService.GetStaticsAnalysis().GetPlateExpertOrderList(begin, end);
                                    },
                                    delegate()
                                    {
                                        ChangeColumnName(dt);
                                        InitGridView();
                                        viewController.SetProgress(2, 2, string.Empty);
                                    }, fundGridView);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                #endregion
            }
        }

        #endregion

        #region 业务逻辑处理

        /// <summary>
        /// 初始化日期
        /// </summary>
        private void InitTvDate()
        {
            // Both fields are overwritten on every call, so any earlier bounding or service
            // adjustment is discarded.
            begin = expertSearchItem.BeginDate;
            end = expertSearchItem.EndDate;

            //条件过滤
            #region 条件过滤
            if (begin > end)
            {
                // On an inverted range it returns here, before the tvDate bound and before
                // GetTopviewMaxDate, leaving begin and end as picked.
                System.Windows.Forms.MessageBox.Show("日期选择有误！");
                return;
            }

            //参数传入日期大于最大有效日期 将参数传入日期设为 最大有效日期
            if (begin > tvDate) begin = tvDate;
            // Example: with tvDate 500, a range of 480 to 520 becomes 480 to 500. If both ends
            // exceed tvDate, both become tvDate.
            if (end > tvDate) end = tvDate;
            #endregion

            // Both values are passed by ref, so the service may move either one, and whatever it
            // leaves is what every later fetch sends.
            RemotingService.GetStaticsAnalysis().GetTopviewMaxDate(ref begin, ref end);
        }

        /// <summary>
        /// 初始化gridview
        /// </summary>
        private void InitGridView()
        {
            // Cleared first, so when orderType or SelectedAccountType matches no case below, the
            // grid is left with no view.
            fundGridView.DV = null;
            // Stock layout: columns 0 to 4 are frozen and 5 to 10 sit under one blank spanned
            // header. ChangeColumnName names four seven-column groups starting at 11, 18, 25 and
            // 32 as 机构, 法人, QFII and 普通. Only the group for the account type is shown, under its
            // own titled header.
            if (orderType == 0)
            {
                // Account type 0 shows 11 to 17, type 1 shows 18 to 24, type 2 shows 32 to 38 and
                // type 3 shows 25 to 31. Each case sets Visible on all 28 group columns, and
                // columns 39 and 40 are left untouched.
                switch (expertSearchItem.SelectedAccountType)
                {
                    case 0:
                        #region 0
                        // A fresh DataView over dt is built before the column settings, which all
                        // index fundGridView.Columns.
                        fundGridView.DV = new System.Data.DataView(dt);

                        // The five leading columns stay in place while the wider groups scroll
                        // horizontally.
                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;
                        fundGridView.Columns[2].Frozen = true;
                        fundGridView.Columns[3].Frozen = true;
                        fundGridView.Columns[4].Frozen = true;

                        // The group starting at 11 is the one shown for account type 0, and the
                        // other three groups are hidden below.
                        fundGridView.Columns[11].Visible = true;
                        fundGridView.Columns[12].Visible = true;
                        fundGridView.Columns[13].Visible = true;
                        fundGridView.Columns[14].Visible = true;
                        fundGridView.Columns[15].Visible = true;
                        fundGridView.Columns[16].Visible = true;
                        fundGridView.Columns[17].Visible = true;

                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;

                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;
                        fundGridView.Columns[35].Visible = false;
                        fundGridView.Columns[36].Visible = false;
                        fundGridView.Columns[37].Visible = false;
                        fundGridView.Columns[38].Visible = false;

                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;
                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;

                        // Span info is cleared before headers are added, so titles from an earlier
                        // layout are not kept. In each AddSpanHeader call the first argument is
                        // where the header starts and the second its width: 5 and 6 for the blank
                        // header, and 11 and 7 for the shown group.
                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        fundGridView.GetMultiDataGridView.AddSpanHeader(11, 7, "券基统计");

                        // Switches column sizing to fit all cells once the visible set is final;
                        // InitializeComponent starts the grid with None.
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 1:
                        #region 1
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;
                        fundGridView.Columns[2].Frozen = true;
                        fundGridView.Columns[3].Frozen = true;
                        fundGridView.Columns[4].Frozen = true;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;
                        fundGridView.Columns[17].Visible = false;

                        // Account type 1 shows only the 法人 group, columns 18 to 24.
                        fundGridView.Columns[18].Visible = true;
                        fundGridView.Columns[19].Visible = true;
                        fundGridView.Columns[20].Visible = true;
                        fundGridView.Columns[21].Visible = true;
                        fundGridView.Columns[22].Visible = true;
                        fundGridView.Columns[23].Visible = true;
                        fundGridView.Columns[24].Visible = true;

                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;
                        fundGridView.Columns[35].Visible = false;
                        fundGridView.Columns[36].Visible = false;
                        fundGridView.Columns[37].Visible = false;
                        fundGridView.Columns[38].Visible = false;

                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;
                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // The titled header starts at 18 with width 7, matching the shown group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(18, 7, "法人统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 2:
                        #region 2
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;
                        fundGridView.Columns[2].Frozen = true;
                        fundGridView.Columns[3].Frozen = true;
                        fundGridView.Columns[4].Frozen = true;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;
                        fundGridView.Columns[17].Visible = false;

                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;

                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;
                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;

                        // Account type 2 shows the group at 32 to 38, which ChangeColumnName names
                        // 普通, so the order of account types differs from the order of the groups.
                        fundGridView.Columns[32].Visible = true;
                        fundGridView.Columns[33].Visible = true;
                        fundGridView.Columns[34].Visible = true;
                        fundGridView.Columns[35].Visible = true;
                        fundGridView.Columns[36].Visible = true;
                        fundGridView.Columns[37].Visible = true;
                        fundGridView.Columns[38].Visible = true;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Starts at 32 with width 7 to cover the 普通 group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(32, 7, "普通统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 3:
                        #region 3
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;
                        fundGridView.Columns[2].Frozen = true;
                        fundGridView.Columns[3].Frozen = true;
                        fundGridView.Columns[4].Frozen = true;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;
                        fundGridView.Columns[17].Visible = false;

                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;

                        // Account type 3 shows the QFII group, columns 25 to 31.
                        fundGridView.Columns[25].Visible = true;
                        fundGridView.Columns[26].Visible = true;
                        fundGridView.Columns[27].Visible = true;
                        fundGridView.Columns[28].Visible = true;
                        fundGridView.Columns[29].Visible = true;
                        fundGridView.Columns[30].Visible = true;
                        fundGridView.Columns[31].Visible = true;

                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;
                        fundGridView.Columns[35].Visible = false;
                        fundGridView.Columns[36].Visible = false;
                        fundGridView.Columns[37].Visible = false;
                        fundGridView.Columns[38].Visible = false;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Starts at 25 with width 7 to cover the QFII group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(25, 7, "QFII统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                }
            }
            else if (orderType == 1)
            {
                // Plate layout: only columns 0 and 1 are frozen, and columns 0 and 6 are hidden in
                // every case. ChangeColumnName names six-column groups starting at 11, 17, 23 and
                // 29 as 普通, 法人, 机构 and QFII. Account type 0 shows 23 to 28, type 1 shows 17 to 22,
                // type 2 shows 11 to 16 and type 3 shows 29 to 34.
                switch (expertSearchItem.SelectedAccountType)
                {
                    case 0:
                        #region 0

                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;

                        // Column 0 is frozen above and hidden here. Column 6 is the one plate
                        // column that ChangeColumnName leaves with its original name.
                        fundGridView.Columns[0].Visible = false;
                        fundGridView.Columns[6].Visible = false;
                        fundGridView.Columns[23].Visible = true;
                        fundGridView.Columns[24].Visible = true;
                        fundGridView.Columns[25].Visible = true;
                        fundGridView.Columns[26].Visible = true;
                        fundGridView.Columns[27].Visible = true;
                        fundGridView.Columns[28].Visible = true;

                        fundGridView.Columns[17].Visible = false;
                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;

                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;
                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Plate groups are six columns wide, unlike seven for stocks, so this
                        // header spans 23 to 28.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(23, 6, "券基统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 1:
                        #region 1
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;

                        fundGridView.Columns[0].Visible = false;
                        fundGridView.Columns[6].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;
                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;

                        fundGridView.Columns[17].Visible = true;
                        fundGridView.Columns[18].Visible = true;
                        fundGridView.Columns[19].Visible = true;
                        fundGridView.Columns[20].Visible = true;
                        fundGridView.Columns[21].Visible = true;
                        fundGridView.Columns[22].Visible = true;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;

                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;
                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Starts at 17 with width 6 to cover the 法人 group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(17, 6, "法人统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 2:
                        #region 2
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;

                        fundGridView.Columns[0].Visible = false;
                        fundGridView.Columns[6].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;
                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;

                        fundGridView.Columns[17].Visible = false;
                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;

                        fundGridView.Columns[11].Visible = true;
                        fundGridView.Columns[12].Visible = true;
                        fundGridView.Columns[13].Visible = true;
                        fundGridView.Columns[14].Visible = true;
                        fundGridView.Columns[15].Visible = true;
                        fundGridView.Columns[16].Visible = true;

                        fundGridView.Columns[29].Visible = false;
                        fundGridView.Columns[30].Visible = false;
                        fundGridView.Columns[31].Visible = false;
                        fundGridView.Columns[32].Visible = false;
                        fundGridView.Columns[33].Visible = false;
                        fundGridView.Columns[34].Visible = false;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Starts at 11 with width 6 to cover the 普通 group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(11, 6, "普通统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                    case 3:
                        #region 3
                        fundGridView.DV = new System.Data.DataView(dt);

                        fundGridView.Columns[0].Frozen = true;
                        fundGridView.Columns[1].Frozen = true;

                        fundGridView.Columns[0].Visible = false;
                        fundGridView.Columns[6].Visible = false;
                        fundGridView.Columns[23].Visible = false;
                        fundGridView.Columns[24].Visible = false;
                        fundGridView.Columns[25].Visible = false;
                        fundGridView.Columns[26].Visible = false;
                        fundGridView.Columns[27].Visible = false;
                        fundGridView.Columns[28].Visible = false;

                        fundGridView.Columns[17].Visible = false;
                        fundGridView.Columns[18].Visible = false;
                        fundGridView.Columns[19].Visible = false;
                        fundGridView.Columns[20].Visible = false;
                        fundGridView.Columns[21].Visible = false;
                        fundGridView.Columns[22].Visible = false;

                        fundGridView.Columns[11].Visible = false;
                        fundGridView.Columns[12].Visible = false;
                        fundGridView.Columns[13].Visible = false;
                        fundGridView.Columns[14].Visible = false;
                        fundGridView.Columns[15].Visible = false;
                        fundGridView.Columns[16].Visible = false;

                        fundGridView.Columns[29].Visible = true;
                        fundGridView.Columns[30].Visible = true;
                        fundGridView.Columns[31].Visible = true;
                        fundGridView.Columns[32].Visible = true;
                        fundGridView.Columns[33].Visible = true;
                        fundGridView.Columns[34].Visible = true;

                        fundGridView.GetMultiDataGridView.ClearSpanInfo();
                        fundGridView.GetMultiDataGridView.AddSpanHeader(5, 6, "");
                        // Starts at 29 with width 6 to cover the QFII group.
                        fundGridView.GetMultiDataGridView.AddSpanHeader(29, 6, "QFII统计");
                        fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                        #endregion
                        break;
                }
            }
        }

        /// <summary>
        /// 改列名
        /// </summary>
        /// <param name="table"></param>
        private void ChangeColumnName(System.Data.DataTable table)
        {
            // The column count chooses the naming: 41 gets the stock names and 35 the plate names.
            // A table with any other count keeps its names, and a null table throws
            // NullReferenceException on table.Columns.
            if (table.Columns.Count == 41)
            {
                // ColumnName is changed in place on the DataTable, so the names stay on dt for
                // later InitGridView calls, such as after an account-type change, that build a new
                // DataView over it.
                table.Columns[0].ColumnName = "股票代码";
                table.Columns[1].ColumnName = "股票名称";
                table.Columns[2].ColumnName = "收盘价";
                table.Columns[3].ColumnName = "市盈率";
                table.Columns[4].ColumnName = "市净率";
                table.Columns[5].ColumnName = "主控率";
                table.Columns[6].ColumnName = "均控盘";
                table.Columns[7].ColumnName = "至今涨幅";
                table.Columns[8].ColumnName = "主操力度";
                table.Columns[9].ColumnName = "动力能量";
                table.Columns[10].ColumnName = "内外盘资金比例";

                // Indices 11 to 38 form four seven-column groups in the order 机构, 法人, QFII, 普通.
                // InitGridView shows one of them according to the account type.
                table.Columns[11].ColumnName = "机构持仓增减";
                table.Columns[12].ColumnName = "机构持仓增减率";
                table.Columns[13].ColumnName = "机构期末持仓";
                table.Columns[14].ColumnName = "机构帐户数增减";
                table.Columns[15].ColumnName = "机构帐户数增减率";
                table.Columns[16].ColumnName = "机构期末帐户数";
                table.Columns[17].ColumnName = "机构区间对倒获利";

                table.Columns[18].ColumnName = "法人持仓增减";
                table.Columns[19].ColumnName = "法人持仓增减率";
                table.Columns[20].ColumnName = "法人期末持仓";
                table.Columns[21].ColumnName = "法人帐户数增减";
                table.Columns[22].ColumnName = "法人帐户数增减率";
                table.Columns[23].ColumnName = "法人期末帐户数";
                table.Columns[24].ColumnName = "法人区间对倒获利";

                table.Columns[25].ColumnName = "QFII持仓增减";
                table.Columns[26].ColumnName = "QFII持仓增减率";
                table.Columns[27].ColumnName = "QFII期末持仓";
                table.Columns[28].ColumnName = "QFII帐户数增减";
                table.Columns[29].ColumnName = "QFII帐户数增减率";
                table.Columns[30].ColumnName = "QFII期末帐户数";
                table.Columns[31].ColumnName = "QFII区间对倒获利";

                table.Columns[32].ColumnName = "普通持仓增减";
                table.Columns[33].ColumnName = "普通持仓增减率";
                table.Columns[34].ColumnName = "普通期末持仓";
                table.Columns[35].ColumnName = "普通帐户数增减";
                table.Columns[36].ColumnName = "普通帐户数增减率";
                table.Columns[37].ColumnName = "普通期末帐户数";
                table.Columns[38].ColumnName = "普通区间对倒获利";

                // Columns 39 and 40 are named here, but InitGridView neither shows nor hides them.
                table.Columns[39].ColumnName = "是否解禁";
                table.Columns[40].ColumnName = "是否除权";
            }
            else if (table.Columns.Count == 35)
            {
                // Index 6 keeps the name the service gave it, and InitGridView hides it in every
                // plate layout.
                table.Columns[0].ColumnName = "板块ID";
                table.Columns[1].ColumnName = "板块名称";
                table.Columns[2].ColumnName = "市盈率";
                table.Columns[3].ColumnName = "市净率";
                table.Columns[4].ColumnName = "昨日涨跌幅";
                table.Columns[5].ColumnName = "总市值";
                table.Columns[7].ColumnName = "至今涨幅";
                table.Columns[8].ColumnName = "区间贡献度";
                table.Columns[9].ColumnName = "内外盘资金比例";
                table.Columns[10].ColumnName = "区间涨幅";

                // Plate groups are six wide and ordered 普通, 法人, 机构, QFII, which differs from the
                // stock order.
                table.Columns[11].ColumnName = "普通持仓增减";
                table.Columns[12].ColumnName = "普通持仓增减率";
                table.Columns[13].ColumnName = "普通期末持仓占比";
                table.Columns[14].ColumnName = "普通帐户数增减";
                table.Columns[15].ColumnName = "普通帐户数增减率";
                table.Columns[16].ColumnName = "普通账户数";

                table.Columns[17].ColumnName = "法人持仓增减";
                table.Columns[18].ColumnName = "法人持仓增减率";
                table.Columns[19].ColumnName = "法人期末持仓占比";
                table.Columns[20].ColumnName = "法人帐户数增减";
                table.Columns[21].ColumnName = "法人帐户数增减率";
                table.Columns[22].ColumnName = "账户数";

                table.Columns[23].ColumnName = "机构持仓增减";
                table.Columns[24].ColumnName = "机构持仓增减率";
                table.Columns[25].ColumnName = "机构期末持仓占比";
                table.Columns[26].ColumnName = "机构帐户数增减";
                table.Columns[27].ColumnName = "机构帐户数增减率";
                table.Columns[28].ColumnName = "机构帐户账户数";

                table.Columns[29].ColumnName = "QFII持仓增减";
                table.Columns[30].ColumnName = "QFII持仓增减率";
                table.Columns[31].ColumnName = "QFII期末持仓占比";
                table.Columns[32].ColumnName = "QFII帐户数增减";
                table.Columns[33].ColumnName = "QFII帐户数增减率";
                table.Columns[34].ColumnName = "QFII账户数";
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Disposes the designer container when disposing and when it exists, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column TableLayoutPanel with a 30-pixel row for the toolbar, a 45-pixel
        /// row for the search item and a filling row for the grid. The constructor attaches its
        /// handlers to these controls, so it calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fundGridView = new ProfitGridView();
            this.expertSearchItem = new ExpertSearchItem();
            this.jButtonToolbar = new JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.fundGridView, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.expertSearchItem, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 3;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(812, 514);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // fundGridView
            // 
            this.fundGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundGridView.DV = null;
            this.fundGridView.Location = new System.Drawing.Point(0, 75);
            this.fundGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.fundGridView.Name = "fundGridView";
            this.fundGridView.Size = new System.Drawing.Size(809, 436);
            this.fundGridView.TabIndex = 3;
            // 
            // expertSearchItem
            // 
            this.expertSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.expertSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expertSearchItem.Location = new System.Drawing.Point(0, 30);
            this.expertSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.expertSearchItem.Name = "expertSearchItem";
            this.expertSearchItem.Size = new System.Drawing.Size(812, 45);
            this.expertSearchItem.TabIndex = 1;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 0);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(812, 30);
            this.jButtonToolbar.TabIndex = 4;
            this.jButtonToolbar.Tags = null;
            // 
            // ExpertOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExpertOrder";
            this.Size = new System.Drawing.Size(812, 514);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
