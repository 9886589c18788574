/*
 * Shows valuation rankings in one of two grids inside estimateOrderGridView, picked through a
 * four-item toolbar, and reloads the current ranking when the search box raises OnSearch. Each
 * load reads the date from estimateOrderSearchItem.SearchStr on the UI thread, builds a work
 * delegate that fetches a DataTable through RemotingService.GetStaticsAnalysis(), and builds a
 * completion delegate that binds that table to a grid as a sorted DataView. Both delegates go to
 * Utility.ExecuteAsync together with the target grid. The field index remembers the last tab so
 * OnSearch knows which query to repeat, and flag turns off the default share-list load once a
 * category has been picked in the share grid. OnInitView performs the first index-ranking load
 * when the InitView broadcast names this type.
 */
namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;
    using BRITEZA.RENRILIN.MVC.WinForms;
    using BRITEZA.RENRILIN.MVC.WorkItems;
    using BRITEZA.RENRILIN.Remoting;
    using BRITEZA.XTrend.Common;
    using static BRITEZA.XTrend.Common.Custom;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Action = BRITEZA.XTrend.Common.Action;

    /// <summary>
    /// Valuation ranking view with four toolbar tabs. Index, industry and sector rankings share
    /// EstimateGridViewInstance, and single stocks use EstimateShareGridViewInstance. Each load
    /// keeps its fetched table in a local of its own.
    /// </summary>
    [SmartPart, CombineInfo("统计分析 -- 基本面 -- 估值排名")]
    public partial class EstimatedValueOrderCombine : JobView
    {
        #region Field
        /// <summary>
        /// Last selected toolbar position, 0 to 3, in the same order as jButtonToolbar.Items.
        /// OnSearch switches on it to decide which ranking to fetch again. It starts at 0, the
        /// index ranking, which is also what OnInitView loads, but OnInitView itself never writes
        /// it.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// True until the first OnCategoryItemChanged. While it is true, choosing the share tab or
        /// searching on it loads the default share list. Once the category handler sets it to
        /// false, nothing in this class sets it back, so later visits to the share tab leave the
        /// grid as the last category load left it.
        /// </summary>
        private bool flag = true;
        #endregion

        #region Constructor
        /// <summary>
        /// All behaviour is wired here as lambdas that capture this. The constructor loads no data
        /// itself: viewController, the other controllers and RemotingService are only read when a
        /// handler or OnInitView runs, after they have had a chance to be set.
        /// </summary>
        public EstimatedValueOrderCombine()
        {
            this.InitializeComponent();
            // The designer gives jTableLayoutPanel a fixed ARGB colour. Resetting both panels to
            // SystemColors.Control here means that colour never shows at run time.
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jPanelTitle.BackColor = SystemColors.Control;
            // Only the share grid gets this setting. It is set once, before any of the handlers
            // below are subscribed, so it is already in place when the first category event can
            // fire.
            this.estimateOrderGridView.EstimateShareGridViewInstance.JCategoryShowType = 1;

            // Each title's position in this array is the e.Index the click handler switches on and
            // the value stored in index: 0 index, 1 industry, 2 sector, 3 single-stock ranking.
            // Reordering the titles means reordering the cases and the OnSearch cases too.
            this.jButtonToolbar.Items = new string[] { "指数估值排名", "行业估值排名", "板块估值排名", "个股估值排名" };
            this.jButtonToolbar.Init();
            // Every branch of this handler first sets up the grid it will fill and brings it to
            // the front, then starts the load. The grid therefore switches at once, and its data
            // is replaced only when completeAction runs.
            jButtonToolbar.ItemClick += new EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>((sender, e) =>
            {
                // An e.Index outside 0 to 3 matches no case, so such a click changes nothing, not
                // even index.
                switch (e.Index)
                {
                    case 0:
                        this.index = 0;
                        // Only the index and share branches call InitContextMenuStrip(true),
                        // assign linkController and operController, and enable IsRightButton. The
                        // industry and sector branches reuse the same grid with
                        // InitContextMenuStrip(false) and IsRightButton false, and leave the
                        // controllers as they were last assigned.
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(true);
                        this.estimateOrderGridView.EstimateGridViewInstance.LinkController = this.linkController;
                        this.estimateOrderGridView.EstimateGridViewInstance.OperController = this.operController;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = true;
                        // True is passed on every branch that fills EstimateGridViewInstance, and
                        // false only on the branch that fills EstimateShareGridViewInstance, so
                        // the flag decides which of the two grids is shown.
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region
                        // The date is parsed once on the UI thread, before workAction is built, so
                        // the fetch uses the date shown at click time even if the search box
                        // changes during the load. Convert.ToDateTime throws FormatException on
                        // text it cannot parse, and this line sits outside the try. A null
                        // SearchStr gives DateTime.MinValue.
                        DateTime indexSearStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        // The try covers only building the delegates and the ExecuteAsync call
                        // made on this thread, and the catch rethrows whatever it receives.
                        try
                        {
                            // workAction only fetches and stores the result in table, and
                            // completeAction builds the view from table, so completeAction has to
                            // run after workAction has finished. All grid and column changes stay
                            // in completeAction.
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                // Progress is reported as step 1 of 2 here, and as step 2 of 2
                                // with empty text at the end of completeAction.
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                // The query uses the captured local indexSearStr. The result lands
                                // in the table local declared in this case, so loads from
                                // different tabs never write to a shared variable.
                                table = this.RemotingService.GetStaticsAnalysis().GetIndexEstimateValueList(indexSearStr);
                            };
                            Action completeAction = delegate
                            {
                                // An empty DataView is assigned first and then replaced by the
                                // loaded one. Only this toolbar branch does this; the OnSearch and
                                // OnInitView index loads assign the sorted view directly.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView();
                                // The empty row filter keeps all current rows. The sort string
                                // names a column with no direction, which DataView sorts
                                // ascending, so the table has to contain a column named 指数整体市盈率.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "指数整体市盈率", DataViewRowState.CurrentRows);
                                // Columns 0 and 1 are hidden by position after DV is set. They
                                // therefore depend on the column order the grid has after binding
                                // this result, and a change in that order would hide different
                                // data.
                                this.estimateOrderGridView.EstimateGridViewInstance.Columns[0].Visible = false;
                                this.estimateOrderGridView.EstimateGridViewInstance.Columns[1].Visible = false;
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                // Progress is closed only after the grid has its new view and
                                // column mode.
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 1:

                        // The industry ranking queries with the same date plus a fixed second
                        // argument of 0. It sorts ascending on 行业整体市盈率 and, unlike the index
                        // branch, hides no columns.
                        this.index = 1;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(false);
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region 
                        DateTime industrySearStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                table = this.RemotingService.GetStaticsAnalysis().GetIndustryEstimateValueList(industrySearStr, 0);
                            };
                            Action completeAction = delegate
                            {
                                // No empty DataView is assigned first here; the new view replaces
                                // the previous tab's view directly on the shared grid.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "行业整体市盈率", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 2:
                        // The sector ranking calls GetConceptEstimateValueList but sorts on the
                        // same 指数整体市盈率 column name as the index branch, so that result must also
                        // carry a column of that name. It hides no columns.
                        this.index = 2;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(false);
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region
                        DateTime plateSearchStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                table = this.RemotingService.GetStaticsAnalysis().GetConceptEstimateValueList(plateSearchStr);
                            };
                            Action completeAction = delegate
                            {
                                // Same binding pattern as the industry branch: the sorted view is
                                // assigned, then Fill mode is set, then progress is closed.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "指数整体市盈率", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 3:
                        this.index = 3;
                        // Only this grid is also handed RemotingService, besides the two
                        // controllers. It is assigned on each visit, just before
                        // BringToFrontControl(false) shows it.
                        this.estimateOrderGridView.EstimateShareGridViewInstance.IsRightButton = true;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.InitContextMenuStrip(true);
                        this.estimateOrderGridView.EstimateShareGridViewInstance.LinkController = linkController;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.OperController = operController;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.RemotingService = RemotingService;
                        this.estimateOrderGridView.BringToFrontControl(false);
                        #region
                        // The date is parsed even when flag is false and no load follows, so text
                        // in the search box that cannot be parsed still throws on this branch.
                        DateTime shareSearchStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        // While flag is true, the default list is loaded with the fixed arguments
                        // 1, CategoryType.A and "CNAEquity". The category handler passes
                        // e.Exchange and e.Value in those positions instead.
                        if (flag)
                        {
                            try
                            {
                                DataTable table = null;
                                Action workAction = delegate
                                {
                                    this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                    table = this.RemotingService.GetStaticsAnalysis().GetStockEstimateValueList(1, BRITEZA.RENRILIN.Remoting.CategoryType.A, "CNAEquity", shareSearchStr);
                                };
                                Action completeAction = delegate
                                {
                                    // "市盈率 DESC" sorts highest first, unlike the ascending sorts
                                    // of the other tabs. Here only Columns[1] is hidden, and
                                    // column 0 stays visible.
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(table, string.Empty, "市盈率 DESC", DataViewRowState.CurrentRows);
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.Columns[1].Visible = false;
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                    this.viewController.SetProgress(2, 2, string.Empty);
                                };
                                Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateShareGridViewInstance);
                            }
                            catch (Exception exception)
                            {
                                throw exception;
                            }
                        }
                        #endregion
                        break;
                }
            });
            // Runs when the share grid reports a new category. It loads straight into
            // EstimateShareGridViewInstance without checking index, using the date in the search
            // box at that moment.
            this.estimateOrderGridView.EstimateShareGridViewInstance.OnCategoryItemChanged += ((sender, e) =>
            {

                // Cleared before the date parse and the switch. Even a parse failure or a category
                // other than A or B therefore stops the default share load on later tab visits and
                // searches.
                flag = false;
                // Read once, before the switch. In the B case this happens before the dialog
                // opens, so a date change made while the dialog is up is not used.
                DateTime shareSearchStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);

                // The event carries a BRITEZA.XTrend.Data.CategoryType, but the request needs
                // BRITEZA.RENRILIN.Remoting.CategoryType. The two are mapped by hand, A to A and B
                // to B. Any other value loads nothing.
                switch (e.CategoryTypeInstance)
                {
                    case BRITEZA.XTrend.Data.CategoryType.A:
                        #region
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                // e.Exchange takes the place of the constant 1, and e.Value,
                                // converted with ToString, takes the place of "CNAEquity" in the
                                // default load.
                                table = this.RemotingService.GetStaticsAnalysis().GetStockEstimateValueList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.A, e.Value.ToString(), shareSearchStr);
                            };
                            Action completeAction = delegate
                            {
                                // Bound with the same sort, hidden column and mode as the default
                                // share load, so both paths give the same grid layout.
                                this.estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(table, string.Empty, "市盈率 DESC", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateShareGridViewInstance.Columns[1].Visible = false;
                                this.estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateShareGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case BRITEZA.XTrend.Data.CategoryType.B:
                        #region
                        // ShowDialog blocks this handler until the dialog closes. The code then
                        // reads Custom.Data.SecurityList whatever result ShowDialog returned.
                        SystemStockGroup systemStockGroup = new SystemStockGroup();
                        systemStockGroup.ShowDialog();

                        // The list is built on the UI thread before workAction is created, and
                        // workAction only captures the finished list. If SecurityList is empty,
                        // the request is sent with an empty list.
                        List<SecurityShare> list = new List<SecurityShare>();

                        // Each SecurityData becomes a SecurityShare built from its exchange and
                        // id, in list order.
                        foreach (SecurityData item in BRITEZA.XTrend.Common.Custom.Data.SecurityList)
                        {
                            list.Add(new SecurityShare(item.SecurityExchange, item.SecurityID));
                        }

                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                // The B request sends the list built above in place of the string
                                // that the A request sends, with CategoryType.B.
                                table = this.RemotingService.GetStaticsAnalysis().GetStockEstimateValueList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.B, list, shareSearchStr);
                            };
                            Action completeAction = delegate
                            {
                                this.estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(table, string.Empty, "市盈率 DESC", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateShareGridViewInstance.Columns[1].Visible = false;
                                this.estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateShareGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                }
            });
            // Repeats the load of the tab recorded in index with the date now in the search box.
            // Each branch mirrors the matching toolbar branch, so a change to a query, sort or
            // column setting has to be made in both handlers, and for the index ranking in
            // OnInitView as well.
            this.estimateOrderSearchItem.OnSearch += ((sender, e) =>
            {
                // Because index changes only on toolbar clicks, a search before any click uses the
                // starting value 0 and reloads the index ranking.
                switch (this.index)
                {
                    case 0:
                        // This reassigns the value the switch just matched, so a search never
                        // changes index.
                        this.index = 0;
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(true);
                        this.estimateOrderGridView.EstimateGridViewInstance.LinkController = this.linkController;
                        this.estimateOrderGridView.EstimateGridViewInstance.OperController = this.operController;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = true;
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region 
                        // The date is read at search time; this is how a new date entered in the
                        // search box reaches the grid.
                        DateTime indexSearStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                table = this.RemotingService.GetStaticsAnalysis().GetIndexEstimateValueList(indexSearStr);
                            };
                            Action completeAction = delegate
                            {
                                // Unlike the toolbar branch, no empty DataView is assigned before
                                // the sorted one.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "指数整体市盈率", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateGridViewInstance.Columns[0].Visible = false;
                                this.estimateOrderGridView.EstimateGridViewInstance.Columns[1].Visible = false;
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill; 
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 1:

                        this.index = 1;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(false);
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region
                        DateTime industrySearStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                // Same fixed second argument of 0 as the toolbar industry load.
                                table = this.RemotingService.GetStaticsAnalysis().GetIndustryEstimateValueList(industrySearStr, 0);
                            };
                            Action completeAction = delegate
                            {
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "行业整体市盈率", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 2:
                        this.index = 2;
                        this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(false);
                        this.estimateOrderGridView.BringToFrontControl(true);
                        #region
                        DateTime plateSearchStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        try
                        {
                            DataTable table = null;
                            Action workAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                table = this.RemotingService.GetStaticsAnalysis().GetConceptEstimateValueList(plateSearchStr);
                            };
                            Action completeAction = delegate
                            {
                                // Sorted on the same column name as the toolbar sector branch.
                                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "指数整体市盈率", DataViewRowState.CurrentRows);
                                this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        #endregion
                        break;
                    case 3:
                        this.index = 3;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.IsRightButton = true;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.InitContextMenuStrip(true);
                        this.estimateOrderGridView.EstimateShareGridViewInstance.LinkController = linkController;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.OperController = operController;
                        this.estimateOrderGridView.EstimateShareGridViewInstance.RemotingService = RemotingService;
                        this.estimateOrderGridView.BringToFrontControl(false);
                        #region
                        DateTime shareSearchStr = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                        // When flag is false, a search on the share tab starts no fetch. A new
                        // date then reaches the share grid only through another category
                        // selection, which reads SearchStr again.
                        if (flag)
                        {
                            try
                            {
                                DataTable table = null;
                                Action workAction = delegate
                                {
                                    this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                                    // Same default arguments as the toolbar share branch.
                                    table = this.RemotingService.GetStaticsAnalysis().GetStockEstimateValueList
                                    (1, BRITEZA.RENRILIN.Remoting.CategoryType.A, "CNAEquity", shareSearchStr);
                                };
                                Action completeAction = delegate
                                {
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(table, string.Empty, "市盈率 DESC", DataViewRowState.CurrentRows);
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.Columns[1].Visible = false;
                                    this.estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                    this.viewController.SetProgress(2, 2, string.Empty);
                                };
                                Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateShareGridViewInstance);
                            }
                            catch (Exception exception)
                            {
                                throw exception;
                            }
                        }
                        #endregion
                        break;
                }
            });
            // Subscribes an empty handler to the share grid's cell-formatting event; it changes no
            // cell values or styles.
            this.estimateOrderGridView.EstimateShareGridViewInstance.OnDataGridViewCellFormattingEvent += new EventHandler<DataGridViewCellFormattingEventArgs>((sender, e) =>
            {
            });
        }
        #endregion

        #region Property

        #region ViewController
        /// <summary>
        /// Setter-only injection point. The field stays null until it is set, and every load calls
        /// viewController.SetProgress inside both workAction and completeAction, so it must be set
        /// before the first click, search or InitView.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }
        /// <summary>
        /// Read only inside the work and completion delegates, never in the constructor.
        /// </summary>
        private ViewController viewController = null;
        #endregion

        #region LinkController
        /// <summary>
        /// The grids receive whatever value this field holds when a branch runs, so a value set
        /// later reaches a grid only on its next tab click, search or InitView.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }
        /// <summary>
        /// Passed to EstimateGridViewInstance on the index paths and to
        /// EstimateShareGridViewInstance on the share paths.
        /// </summary>
        private LinkController linkController = null;
        #endregion

        #region OperController
        /// <summary>
        /// Set the same way as LinkController and handed to the same grids at the same points.
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }
        private OperController operController = null;
        #endregion


        #endregion

        #region Integer_Method

        #region OnInitView
        /// <summary>
        /// 初始化视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The broadcast target's ID is compared with this type's full name, so InitView events
            // meant for other views are ignored.
            if (e.Data.ID == this.GetType().FullName)
            {
                // Same grid setup as the toolbar index branch. It leaves index untouched and does
                // not assign an empty DataView first.
                this.estimateOrderGridView.EstimateGridViewInstance.InitContextMenuStrip(true);
                this.estimateOrderGridView.EstimateGridViewInstance.LinkController = this.linkController;
                this.estimateOrderGridView.EstimateGridViewInstance.OperController = this.operController;
                this.estimateOrderGridView.EstimateGridViewInstance.IsRightButton = true;
                this.estimateOrderGridView.BringToFrontControl(true);
                #region 
                // Uses whatever date text the search box holds when the broadcast arrives.
                DateTime date = Convert.ToDateTime(this.estimateOrderSearchItem.SearchStr);
                try
                {
                    DataTable table = null;
                    Action workAction = delegate
                    {
                        this.viewController.SetProgress(1, 2, "正在获取估值排名数据");
                        // The result goes into the table local declared in this handler, read only
                        // by the completeAction below.
                        table = this.RemotingService.GetStaticsAnalysis().GetIndexEstimateValueList(date);
                    };
                    Action completeAction = delegate
                    {
                        // Bound with the index ranking's ascending sort and the same two
                        // position-based hidden columns as the other index loads.
                        this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(table, string.Empty, "指数整体市盈率", DataViewRowState.CurrentRows);
                        this.estimateOrderGridView.EstimateGridViewInstance.Columns[0].Visible = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.Columns[1].Visible = false;
                        this.estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        this.viewController.SetProgress(2, 2, string.Empty);
                    };
                    Utility.ExecuteAsync(workAction, completeAction, this.estimateOrderGridView.EstimateGridViewInstance);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                #endregion
            }
        }
        #endregion



        #endregion
    }
}
