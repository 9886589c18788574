/*
 * Shows technical indicators, grouped under MACD, KDJ and RSI headers, either for market indices
 * or for individual stocks, in one of two grids held by a shared MarketGridView. Each table is
 * fetched from the remote statics-analysis service through Utility.ExecuteAsync and then bound to
 * its grid. The toolbar switches between the index grid and the stock grid. The category list
 * picks an industry or a board for the stock grid, and the search button reloads whichever grid
 * the index field names, using the date from the search item. The index, flag and args fields
 * carry these choices between handlers, and OnInitView performs the first index load when the
 * InitView topic names this view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC;

using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Core;

using CategoryType = BRITEZA.XTrend.Data.CategoryType;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 技术指标
    /// </summary>
    [CombineInfo("技术面 -- 技术指标")]
    [SmartPart]
    public class TechniqueIndexCombine : JobView
    {

        private TableLayoutPanel jTableLayoutPanel;
        /// <summary>
        /// Hosts two grids: MarketGridViewInstance for indices and MarketShareGridViewwInstance for
        /// stocks. BringToFrontControl(true) raises the first and BringToFrontControl(false) the
        /// second, and each load configures only the grid it works on.
        /// </summary>
        private MarketGridView marketGridView;
        private System.Windows.Forms.Panel jPanelTitle;
        /// <summary>
        /// Supplies SelectDate, the int passed to every remote fetch, and raises
        /// OnSearchButtonClick, whose handler is attached in the constructor.
        /// </summary>
        private TechniqueSearchItem techniqueSearchItem;
        private JButtonToolbar jButtonToolbar;

        /// <summary>
        /// 指数或个股
        /// </summary>
        private int index = 0;

        /// <summary>
        /// 个股里面换个股股票分类的切换；为了切换相同的股票分类时，不切换
        /// </summary>
        private bool flag = true;

        /// <summary>
        /// 股票市场分类
        /// </summary>
        CategoryItemArgs args = new CategoryItemArgs(1, CategoryType.Industry, "CNAEquity");

        /// <summary>
        /// 当前视图控制器
        /// </summary>
        private ViewController viewController = null;

        /// <summary>
        /// 全局链接控制器
        /// </summary>
        private LinkController linkController = null;

        /// <summary>
        /// 全局操作控制器
        /// </summary>
        private OperController operController = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设置当前视图控制器
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            // Filled by the container through [CreateNew]; the property is write-only. Every fetch
            // begins with viewController.SetProgress, so this must be set before the first toolbar
            // click, search or InitView event, or that first call throws a NullReferenceException.
            set { this.viewController = value; }
        }

        /// <summary>
        /// 设置全局链接控制器
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            // The controllers are copied into a grid each time a load wires it, not once at
            // construction, so a controller injected after the constructor has run still reaches
            // the grids.
            set { this.linkController = value; }
        }

        /// <summary>
        /// 设置全局操作控制器
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }

        /// <summary>
        /// 技术指标
        /// </summary>
        public TechniqueIndexCombine()
        {
            // Builds the child controls first; every statement below touches jTableLayoutPanel,
            // jPanelTitle, marketGridView or jButtonToolbar, which are null until this call
            // returns.
            InitializeComponent();

            // Replaces the fixed ARGB colours set in InitializeComponent with the system control
            // colour; it has to come after InitializeComponent or the designer values would stay.
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jPanelTitle.BackColor = SystemColors.Control;

            //设置布局风格；本地化
            marketGridView.MarketShareGridViewwInstance.JCategoryShowType = JCategoryShowType.Local;

            // The position in this array is the e.Index the ItemClick handler switches on: 0 loads
            // indices and 1 loads stocks. InitializeComponent sets Items to null, so they must be
            // assigned here before Init.
            jButtonToolbar.Items = new string[] { "指数技术指标", "个股技术指标" };
            jButtonToolbar.Init();

            //工具栏按钮，个股和指数技术指标
            jButtonToolbar.ItemClick += new EventHandler<ItemEventArgs>((sender, e) =>
            {
                // Read once per click and captured by the fetch delegate, so the request uses the
                // date shown at click time even if the picker changes while the fetch runs.
                int selectDate = this.techniqueSearchItem.SelectDate;

                // Cases 0 and 1 match the two toolbar items; any other index does nothing and
                // leaves the index field unchanged.
                switch (e.Index)
                {
                    case 0:
                        //指数
                        this.index = 0;

                        //首先初始化右键菜单
                        this.marketGridView.MarketGridViewInstance.InitContextMenuStrip(true);
                        // The link and operation controllers are reassigned on every switch to
                        // this tab, so the grid holds the current ones before its context menu is
                        // used.
                        this.marketGridView.MarketGridViewInstance.LinkController = this.linkController;
                        this.marketGridView.MarketGridViewInstance.OperController = this.operController;
                        this.marketGridView.MarketGridViewInstance.IsRightButton = true;
                        this.marketGridView.BringToFrontControl(true);

                        #region 开线程；获取数据

                        try
                        {
                            DataTable indexTable = null;
                            // The action only fetches into the local table; all column work waits
                            // for the completion delegate.
                            BRITEZA.XTrend.Common.Action action = delegate()
                            {
                                this.viewController.SetProgress(1, 2, "正在获取指数技术指标数据");

                                // The result goes into this load's own table, which the
                                // completion delegate reads.
                                indexTable = RemotingService.GetStaticsAnalysis().GetIndexTechniqueList(selectDate);
                            };

                            // ExecuteAsync receives the fetch, the binding step and the grid. The
                            // binding step reads indexTable, so it depends on the fetch having run
                            // first.
                            BRITEZA.XTrend.Common.Utility.ExecuteAsync(action, delegate()
                            {
                                // An empty row filter keeps every row. The sort string has no
                                // DESC, so rows are ordered ascending by the change-percent
                                // column. The table must contain a column with exactly this header
                                // text, or DataView rejects the sort.
                                this.marketGridView.MarketGridViewInstance.DV = new DataView(indexTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);

                                // The first two index columns are hidden before the width sum
                                // below, which counts only visible columns, so this order changes
                                // the result.
                                this.marketGridView.MarketGridViewInstance.Columns[0].Visible = false;
                                this.marketGridView.MarketGridViewInstance.Columns[1].Visible = false;

                                //列表表头，根据列表宽度设置，若上方列表总宽度小于等于列表宽度，则设置为Fill；否则根据单元格自适宽度
                                float tempF = 0;
                                // Worked example: eight visible columns of 100 pixels sum to 800.
                                // In a grid 850 wide that is not more than the width, so Fill
                                // stretches them. Ten such columns give 1000, which falls back to
                                // DisplayedCells sizing.
                                foreach (DataGridViewColumn d in this.marketGridView.MarketGridViewInstance.Columns)
                                {
                                    if (d.Visible)
                                    {
                                        tempF += d.Width;
                                    }
                                }

                                if (tempF <= this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.Width)
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }
                                else
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                }

                                // Spans from the previous load are cleared first so repeated loads
                                // do not stack headers. The index grid starts its three header
                                // groups at 5, 8 and 11, one position earlier than the stock
                                // grid's 6, 9 and 12.
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.ClearSpanInfo();
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(5, 3, "指数平滑移动平均线MACD");
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(8, 3, "随机指标KDJ");
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(11, 3, "相对强弱指标RSI");
                                // Step 2 of 2 with an empty message closes the progress opened in
                                // the fetch; it is reached only if the binding above completes.
                                this.viewController.SetProgress(2, 2, string.Empty);
                            }, this.marketGridView.MarketGridViewInstance);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        #endregion

                        break;
                    case 1:
                        //个股
                        this.index = 1;

                        //首先初始化右键菜单
                        this.marketGridView.MarketShareGridViewwInstance.InitContextMenuStrip(true);
                        this.marketGridView.MarketShareGridViewwInstance.LinkController = this.linkController;
                        this.marketGridView.MarketShareGridViewwInstance.OperController = this.operController;
                        // Only the stock grid is given the RemotingService; no path in this class
                        // hands it to the index grid.
                        this.marketGridView.MarketShareGridViewwInstance.RemotingService = this.RemotingService;
                        this.marketGridView.MarketShareGridViewwInstance.IsRightButton = true;
                        this.marketGridView.BringToFrontControl(false);

                        #region 分类未切换过时，按默认的行业分类获取数据
                        // flag stays true until the category list first reports a change. After
                        // that, a toolbar switch to stocks fetches nothing, and the stock grid
                        // keeps whatever the last category or search load put there.
                        if (flag)
                        {
                            #region 开线程；获取数据
                            try
                            {
                                DataTable shareTable = null;
                                BRITEZA.XTrend.Common.Action action = delegate()
                                {
                                    this.viewController.SetProgress(1, 2, "正在获取个股技术指标数据");

                                    // Exchange 1, Industry and CNAEquity are the same values args
                                    // starts with, so this load and a search made before any
                                    // category change request the same list.
                                    shareTable = RemotingService.GetStaticsAnalysis().GetStockTechniqueList(1, BRITEZA.RENRILIN.Remoting.CategoryType.Industry, "CNAEquity", selectDate);
                                };

                                BRITEZA.XTrend.Common.Utility.ExecuteAsync(action, delegate()
                                {
                                    // The stock grid is always set to DisplayedCells, while the
                                    // index grid first measures its visible columns against its
                                    // width.
                                    this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(shareTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);
                                    this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

                                    // Column 1 is hidden here but is still frozen with the others
                                    // below.
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;

                                    //股票名称、股票代码冰冻
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[4].Frozen = true;
                                    // Columns 0 to 5 stay fixed while the indicator columns scroll
                                    // horizontally; in a DataGridView a frozen column also freezes
                                    // every column to its left in display order.
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[5].Frozen = true;

                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                    // The first header group starts at 6, right after the six
                                    // frozen columns.
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(6, 3, "指数平滑移动平均线MACD");
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(9, 3, "随机指标KDJ");
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 3, "相对强弱指标RSI");
                                    this.viewController.SetProgress(2, 2, string.Empty);
                                }, this.marketGridView.MarketShareGridViewwInstance);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                            #endregion
                        }
                        #endregion
                        break;
                }
            });

            //分类列表框更改股票类型时，获取列表内容
            this.marketGridView.MarketShareGridViewwInstance.OnCategoryItemChanged += new EventHandler<CategoryItemArgs>((sender, e) =>
            {
                // Cleared on any category change, even a type the switch below ignores, so later
                // toolbar switches to stocks stop running the default industry load.
                flag = false;

                // Stored so the search button can repeat this category's load later with a new
                // date.
                args = e;
                int selectDate = this.techniqueSearchItem.SelectDate;

                // Only Industry and Board load anything; other category types leave the grid as it
                // is.
                switch (e.CategoryTypeInstance)
                {
                    case CategoryType.Industry:

                        #region 开线程；获取数据
                        try
                        {
                            DataTable shareTable = null;
                            BRITEZA.XTrend.Common.Action action2 = delegate()
                            {
                                this.viewController.SetProgress(1, 2, "正在获取个股技术指标数据");

                                // The switch uses the aliased UI CategoryType, while the remote
                                // call takes the remoting namespace's CategoryType, written out in
                                // full. e.Value is turned into a string inside the fetch, so a
                                // null Value throws there.
                                shareTable = RemotingService.GetStaticsAnalysis().GetStockTechniqueList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Industry, e.Value.ToString(), selectDate);
                            };

                            BRITEZA.XTrend.Common.Utility.ExecuteAsync(action2, delegate()
                            {
                                this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(shareTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);
                                this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

                                this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;

                                //股票名称、股票代码冰冻
                                this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[4].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[5].Frozen = true;

                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(6, 3, "指数平滑移动平均线MACD");
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(9, 3, "随机指标KDJ");
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 3, "相对强弱指标RSI");
                                this.viewController.SetProgress(2, 2, string.Empty);
                            }, this.marketGridView.MarketShareGridViewwInstance);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        #endregion

                        break;
                    case CategoryType.Board:
                        // The modal SystemStockGroup dialog blocks this handler, so the board load
                        // starts only after the dialog closes; selectDate was read before it
                        // opened.
                        SystemStockGroup ssg = new SystemStockGroup();
                        ssg.ShowDialog();

                        // The search button reaches the same loader without showing the dialog.
                        LoadBoardTechniqueList(e, selectDate);
                        break;
                }
            });

            // Reloads the grid named by the index field rather than asking the toolbar; the
            // toolbar handler is what sets index.
            this.techniqueSearchItem.OnSearchButtonClick += new EventHandler((sender, e) =>
            {
                int selectDate = this.techniqueSearchItem.SelectDate;

                // Values other than 0 and 1 do nothing.
                switch (index)
                {
                    case 0://指数
                        //首先初始化右键菜单
                        this.marketGridView.MarketGridViewInstance.InitContextMenuStrip(true);
                        this.marketGridView.MarketGridViewInstance.LinkController = this.linkController;
                        this.marketGridView.MarketGridViewInstance.OperController = this.operController;
                        this.marketGridView.MarketGridViewInstance.IsRightButton = true;
                        this.marketGridView.BringToFrontControl(true);

                        #region 开线程；获取数据

                        try
                        {
                            DataTable indexTable = null;
                            BRITEZA.XTrend.Common.Action action = delegate()
                            {
                                this.viewController.SetProgress(1, 2, "正在获取指数技术指标数据");

                                indexTable = RemotingService.GetStaticsAnalysis().GetIndexTechniqueList(selectDate);
                            };

                            BRITEZA.XTrend.Common.Utility.ExecuteAsync(action, delegate()
                            {
                                this.marketGridView.MarketGridViewInstance.DV = new DataView(indexTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);

                                this.marketGridView.MarketGridViewInstance.Columns[0].Visible = false;
                                this.marketGridView.MarketGridViewInstance.Columns[1].Visible = false;

                                //列表表头，根据列表宽度设置，若上方列表总宽度小于等于列表宽度，则设置为Fill；否则根据单元格自适宽度
                                float tempF = 0;
                                foreach (DataGridViewColumn d in this.marketGridView.MarketGridViewInstance.Columns)
                                {
                                    if (d.Visible)
                                    {
                                        tempF += d.Width;
                                    }
                                }

                                if (tempF <= this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.Width)
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }
                                else
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                }

                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.ClearSpanInfo();
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(5, 3, "指数平滑移动平均线MACD");
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(8, 3, "随机指标KDJ");
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(11, 3, "相对强弱指标RSI");
                                this.viewController.SetProgress(2, 2, string.Empty);
                            }, this.marketGridView.MarketGridViewInstance);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        #endregion

                        break;
                    case 1://个股
                        //首先初始化右键菜单
                        this.marketGridView.MarketShareGridViewwInstance.InitContextMenuStrip(true);
                        this.marketGridView.MarketShareGridViewwInstance.LinkController = this.linkController;
                        this.marketGridView.MarketShareGridViewwInstance.OperController = this.operController;
                        this.marketGridView.MarketShareGridViewwInstance.RemotingService = this.RemotingService;
                        this.marketGridView.MarketShareGridViewwInstance.IsRightButton = true;
                        this.marketGridView.BringToFrontControl(false);

                        // Unlike the toolbar, the search button ignores flag and always reloads
                        // from args, which still holds exchange 1, Industry and CNAEquity before
                        // any category change.
                        switch (args.CategoryTypeInstance)
                        {
                            case CategoryType.Industry:

                                #region 开线程；获取数据
                                try
                                {
                                    DataTable shareTable = null;
                                    BRITEZA.XTrend.Common.Action action = delegate()
                                    {
                                        this.viewController.SetProgress(1, 2, "正在获取个股技术指标数据");

                                        shareTable = RemotingService.GetStaticsAnalysis().GetStockTechniqueList(args.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Industry, args.Value.ToString(), selectDate);
                                    };

                                    BRITEZA.XTrend.Common.Utility.ExecuteAsync(action, delegate()
                                    {
                                        this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(shareTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);
                                        this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

                                        this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;

                                        //股票名称、股票代码冰冻
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[4].Frozen = true;
                                        this.marketGridView.MarketShareGridViewwInstance.Columns[5].Frozen = true;

                                        this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                        this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(6, 3, "指数平滑移动平均线MACD");
                                        this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(9, 3, "随机指标KDJ");
                                        this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 3, "相对强弱指标RSI");
                                        this.viewController.SetProgress(2, 2, string.Empty);
                                    }, this.marketGridView.MarketShareGridViewwInstance);
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }

                                #endregion

                                break;
                            case CategoryType.Board:
                                // No dialog here; the board list is rebuilt from the current
                                // SecurityList at each search.
                                LoadBoardTechniqueList(args, selectDate);
                                break;
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Loads the stock technique indicators of the securities in Data.SecurityList, the board
        /// that was chosen, for selectDate. Choosing the board and the search button both load here.
        /// </summary>
        private void LoadBoardTechniqueList(CategoryItemArgs e, int selectDate)
        {
            // The list is built on the calling thread before the fetch starts, so the fetch works
            // from a fixed set of exchange and ID pairs; an empty SecurityList sends an empty
            // list.
            var list = new System.Collections.Generic.List<SecurityShare>();
            // Each SecurityData contributes its exchange and ID; a null SecurityList throws a
            // NullReferenceException at this foreach, before any progress is shown.
            foreach (SecurityData data in BRITEZA.XTrend.Common.Custom.Data.SecurityList)
            {
                list.Add(new SecurityShare(data.SecurityExchange, data.SecurityID));
            }

            try
            {
                DataTable shareTable = null;
                BRITEZA.XTrend.Common.Action action2 = delegate()
                {
                    this.viewController.SetProgress(1, 2, "正在获取个股技术指标数据");

                    // Board loads pass the security list through another GetStockTechniqueList
                    // overload in place of a category value string, while the exchange still comes
                    // from the category args.
                    shareTable = RemotingService.GetStaticsAnalysis().GetStockTechniqueList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Board, list, selectDate);
                };

                BRITEZA.XTrend.Common.Utility.ExecuteAsync(action2, delegate()
                {
                    // Binding, freezing and span headers are set up exactly as in the industry
                    // load, so both kinds of stock list get the same column layout.
                    this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(shareTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);
                    this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;

                    //股票名称、股票代码冰冻
                    this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                    this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                    this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                    this.marketGridView.MarketShareGridViewwInstance.Columns[4].Frozen = true;
                    this.marketGridView.MarketShareGridViewwInstance.Columns[5].Frozen = true;

                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(6, 3, "指数平滑移动平均线MACD");
                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(9, 3, "随机指标KDJ");
                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 3, "相对强弱指标RSI");
                    this.viewController.SetProgress(2, 2, string.Empty);
                }, this.marketGridView.MarketShareGridViewwInstance);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 初始化视图时获取指数技术指标数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is broadcast with a target; only a target whose ID equals this class's full
            // name triggers the load, so init events meant for other views are ignored.
            if (e.Data.ID == this.GetType().FullName)
            {
                //首先初始化右键菜单
                this.marketGridView.MarketGridViewInstance.InitContextMenuStrip(true);
                this.marketGridView.MarketGridViewInstance.LinkController = this.linkController;
                this.marketGridView.MarketGridViewInstance.OperController = this.operController;
                this.marketGridView.MarketGridViewInstance.IsRightButton = true;
                this.marketGridView.BringToFrontControl(true);

                int selectDate = this.techniqueSearchItem.SelectDate;

                #region 开线程；获取数据
                try
                {
                    DataTable indexTable = null;
                    BRITEZA.XTrend.Common.Action action = delegate()
                    {
                        this.viewController.SetProgress(1, 2, "正在获取指数技术指标数据");
                        indexTable = RemotingService.GetStaticsAnalysis().GetIndexTechniqueList(selectDate);
                    };

                    BRITEZA.XTrend.Common.Utility.ExecuteAsync(action, delegate()
                    {
                        // Same binding, column hiding, width check and span headers as the toolbar
                        // and search index loads; a change to the index grid layout has to be made
                        // in all three places.
                        this.marketGridView.MarketGridViewInstance.DV = new DataView(indexTable, string.Empty, "涨跌幅（%）", DataViewRowState.CurrentRows);

                        this.marketGridView.MarketGridViewInstance.Columns[0].Visible = false;
                        this.marketGridView.MarketGridViewInstance.Columns[1].Visible = false;

                        //列表表头，根据列表宽度设置，若上方列表总宽度小于等于列表宽度，则设置为Fill；否则根据单元格自适宽度
                        float tempF = 0;
                        foreach (DataGridViewColumn d in this.marketGridView.MarketGridViewInstance.Columns)
                        {
                            if (d.Visible)
                            {
                                tempF += d.Width;
                            }
                        }

                        if (tempF <= this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.Width)
                        {
                            this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }
                        else
                        {
                            this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                        }

                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.ClearSpanInfo();
                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(5, 3, "指数平滑移动平均线MACD");
                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(8, 3, "随机指标KDJ");
                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(11, 3, "相对强弱指标RSI");
                        this.viewController.SetProgress(2, 2, string.Empty);
                    }, this.marketGridView.MarketGridViewInstance);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                #endregion
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here; child controls in Controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table with a 25-pixel title row, holding the toolbar and search
        /// item, above the market grid, which fills the rest. The search item sits at x 565 with
        /// width 285, so its right edge meets the 850-pixel width, and its Right anchor keeps it
        /// there on resize. The toolbar is docked to the bottom, 19 high at y 6, and ends at the
        /// title's 25-pixel height. SuspendLayout and ResumeLayout(false) hold off layout while
        /// these properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new TableLayoutPanel();
            this.marketGridView = new global::BRITEZA.XTrend.Modules.MarketGridView();
            this.jPanelTitle = new System.Windows.Forms.Panel();
            this.jButtonToolbar = new global::BRITEZA.XTrend.Modules.JButtonToolbar();
            this.techniqueSearchItem = new global::BRITEZA.XTrend.Modules.TechniqueSearchItem();
            this.jTableLayoutPanel.SuspendLayout();
            this.jPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = global::System.Drawing.Color.FromArgb(236, 233, 216);
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jPanelTitle, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.marketGridView, 0, 1);
            this.jTableLayoutPanel.Dock = DockStyle.Fill;
            this.jTableLayoutPanel.Location = new global::System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new Padding(0, 0, 0, 0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new global::System.Drawing.Size(850, 369);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // marketGridView
            // 
            this.marketGridView.BackColor = System.Drawing.SystemColors.Control;
            this.marketGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketGridView.Location = new System.Drawing.Point(0, 25);
            this.marketGridView.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.marketGridView.Name = "marketGridView";
            this.marketGridView.Size = new System.Drawing.Size(850, 344);
            this.marketGridView.TabIndex = 1;
            // 
            // jPanelTitle
            // 
            this.jPanelTitle.BackColor = global::System.Drawing.Color.FromArgb(224, 223, 227);
            this.jPanelTitle.Controls.Add(this.techniqueSearchItem);
            this.jPanelTitle.Controls.Add(this.jButtonToolbar);
            this.jPanelTitle.Dock = DockStyle.Fill;
            this.jPanelTitle.Location = new global::System.Drawing.Point(0, 0);
            this.jPanelTitle.Margin = new Padding(0, 0, 0, 0);
            this.jPanelTitle.Name = "jPanelTitle";
            this.jPanelTitle.Size = new global::System.Drawing.Size(850, 25);
            this.jPanelTitle.TabIndex = 4;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 6);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(850, 19);
            this.jButtonToolbar.TabIndex = 3;
            this.jButtonToolbar.Tags = null;
            // 
            // techniqueSearchItem
            // 
            this.techniqueSearchItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.techniqueSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.techniqueSearchItem.Location = new System.Drawing.Point(565, 0);
            this.techniqueSearchItem.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.techniqueSearchItem.Name = "techniqueSearchItem";
            this.techniqueSearchItem.Size = new System.Drawing.Size(285, 24);
            this.techniqueSearchItem.TabIndex = 4;
            // 
            // TechniqueIndexCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new Padding(0, 0, 0, 0);
            this.Name = "TechniqueIndexCombine";
            this.Size = new global::System.Drawing.Size(850, 369);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jPanelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
