/*
 * Shows net fund inflow in two grids, one per industry and one per stock, chosen by a two-button
 * toolbar and filtered by a date picker. The toolbar click, the date search and the category pick
 * each read `index`, `categoryChangedFlag` and the picker date, then start a remote fetch through
 * Utility.ExecuteAsync. Each fetch fills a table local to that call, and its completion delegate
 * binds a DataView of it to the matching grid. OnInitView must run first for real data to appear:
 * it loads the latest available date into the picker and fills the industry grid. Once a category
 * is picked, the default stock list is never loaded again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BRITEZA.RENRILIN.Remoting;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using Stock = BRITEZA.XTrend.Data;
using Functions = BRITEZA.XTrend.Data.Functions;
using BRITEZA.XTrend.GDI;

using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// View that switches between an industry grid and a stock grid of net fund inflow. Every fetch
    /// fills its own local table, and its completion callback wraps that table.
    /// </summary>
    [CombineInfo("博弈面 -- 资金净流入")]
    [SmartPart]
    public class NetFundIncomeCombine : JobView
    {

        private TableLayoutPanel jTableLayoutPanel;
        /// <summary>
        /// Holds both grids: FundGridViewInstance takes industry data and FundShareGridViewInstance
        /// takes stock data. BringToFrontControl(true) shows the industry grid and false shows the
        /// stock grid, as each branch below pairs them.
        /// </summary>
        private FundIncomeGridView fundIncomeGridView;
        private TableLayoutPanel jTableLayoutPanelTitle;
        /// <summary>
        /// Its SelectDate gives the date for every fetch except the one in OnInitView, which uses
        /// the service's latest date directly.
        /// </summary>
        private FundSearchItem fundSearchItem;
        private JButtonToolbar jButtonToolbar;
        /// <summary>
        /// Mirrors the toolbar selection: 0 is industry, 1 is stock. Both switches compare it with
        /// ToolbarButtonType values, so those values must match the order of the Items array.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Starts true, and only the category handler changes it, to false. Once a category has
        /// been picked, the stock tab and the date search stop reloading the default list and keep
        /// the category result.
        /// </summary>
        private bool categoryChangedFlag = true;

        public NetFundIncomeCombine()
        {
            // Must come first: it creates every control used below and sets jButtonToolbar.Items
            // to null, so the labels must be assigned afterwards.
            InitializeComponent();
            
            //初始化顶部图标
            this.jButtonToolbar.Items = new string[] { "行业资金净流入", "个股资金净流入" };
            // Called only after Items holds both labels, so the toolbar is built from the real
            // labels and not from the designer's null.
            this.jButtonToolbar.Init();
            //顶部按钮点击事件
            this.jButtonToolbar.ItemClick += (sender, e) =>
            {
                // e.Index is the position in Items, cast-compared with ToolbarButtonType, so
                // reordering Items changes which branch runs.
                switch (e.Index)
                {
                    case (int)ToolbarButtonType.行业:
                        {
                            //设置标记
                            index = 0;
                            // Shows the grid first so the async fetch fills the visible control.
                            fundIncomeGridView.BringToFrontControl(true);
                            //数据查询日期
                            var industrySelectedDate = fundSearchItem.SelectDate;
                            //获取数据源，各列表默认情况
                            DataTable table = null;
                            // The date is captured before the call, so a later picker change does
                            // not alter this fetch. The first delegate does the remote call and
                            // the second binds its result; the table is declared inside this case,
                            // so each click gets its own table.
                            Utility.ExecuteAsync(() =>
                                {
                                    table = RemotingService.GetStaticsAnalysis().GetIndustryNetFundList(industrySelectedDate);
                                }, () =>
                                {
                                    // A new DataView over the fetched table replaces the previous
                                    // binding; AllCells then sizes columns to their content.
                                    fundIncomeGridView.FundGridViewInstance.DV = new DataView(table);
                                    fundIncomeGridView.FundGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                                }, fundIncomeGridView.FundGridViewInstance);
                        }
                        break;
                    case (int)ToolbarButtonType.个股:
                        {
                            //设置标记
                            index = 1;
                            // The stock grid is shown even when no fetch follows, so it keeps
                            // whatever it last displayed.
                            fundIncomeGridView.BringToFrontControl(false);
                            // True only until the first category pick; after that this tab just
                            // switches the view.
                            if (categoryChangedFlag)
                            {
                                //获取数据源
                                var shareSelectedDate = fundSearchItem.SelectDate;
                                DataTable table = null;
                                // Same binding steps as the industry branch, but for the stock
                                // grid, with column 1 hidden afterwards.
                                Utility.ExecuteAsync(() =>
                                    {
                                        // Default stock list when no category has been picked:
                                        // exchange Stock.Exchange.SH, industry category, fixed
                                        // value "CNAEquity".
                                        table = RemotingService.GetStaticsAnalysis().GetStockNetFundList((byte)Stock.Exchange.SH, RENRILIN.Remoting.CategoryType.Industry, "CNAEquity", shareSelectedDate);
                                    }, () =>
                                    {
                                        fundIncomeGridView.FundShareGridViewInstance.DV = new DataView(table);
                                        // Set after DV so it acts on the newly bound table. It
                                        // expects that table to have a second column.
                                        fundIncomeGridView.FundShareGridViewInstance.Columns[1].Visible = false;
                                        fundIncomeGridView.FundShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                                    }, fundIncomeGridView.FundShareGridViewInstance);
                            }
                        }
                        break;
                }
            };

            //某类型被选中
            fundIncomeGridView.FundShareGridViewInstance.OnCategoryItemChanged += FundShareGridViewInstance_OnCategoryItemChanged;
            //日期搜索被选中
            fundSearchItem.OnSearchButtonClick += (sender, e) =>
            {
                // The date search reuses the last toolbar choice instead of reading the toolbar
                // state.
                switch (index)
                {
                    // Matches the toolbar's industry branch, except that `index` is not
                    // reassigned; it keeps the value from the last toolbar click (0 before any
                    // click).
                    case (int)ToolbarButtonType.行业:
                        {
                            fundIncomeGridView.BringToFrontControl(true);
                            //数据查询日期
                            var industrySelectedDate = fundSearchItem.SelectDate;
                            //获取数据源，各列表默认情况
                            DataTable table = null;
                            Utility.ExecuteAsync(() =>
                            {
                                table = RemotingService.GetStaticsAnalysis().GetIndustryNetFundList(industrySelectedDate);
                            }, () =>
                            {
                                fundIncomeGridView.FundGridViewInstance.DV = new DataView(table);
                                fundIncomeGridView.FundGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                            }, fundIncomeGridView.FundGridViewInstance);
                        }
                        break;
                    case (int)ToolbarButtonType.个股:
                        {
                            // Uses the same default stock query and the same flag check as the
                            // toolbar's stock branch, so after a category pick a new date does not
                            // refetch the stock list.
                            fundIncomeGridView.BringToFrontControl(false);
                            if (categoryChangedFlag)
                            {
                                //获取数据源
                                var shareSelectedDate = fundSearchItem.SelectDate;
                                DataTable table = null;
                                Utility.ExecuteAsync(() =>
                                {
                                    table = RemotingService.GetStaticsAnalysis().GetStockNetFundList((byte)Stock.Exchange.SH, RENRILIN.Remoting.CategoryType.Industry, "CNAEquity", shareSelectedDate);
                                }, () =>
                                {
                                    fundIncomeGridView.FundShareGridViewInstance.DV = new DataView(table);
                                    fundIncomeGridView.FundShareGridViewInstance.Columns[1].Visible = false;
                                    fundIncomeGridView.FundShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                                }, fundIncomeGridView.FundShareGridViewInstance);
                            }
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// Outcome by case: index 0 with HK empties the industry grid; index 1 with HK empties the
        /// stock grid; index 1 with any other exchange and an industry category fetches that
        /// category; index 0 with a non-HK exchange only clears the flag.
        /// </summary>
        void FundShareGridViewInstance_OnCategoryItemChanged(object sender, CategoryItemArgs e)
        {
            // Cleared before any branch runs, so even an HK pick or a non-industry category stops
            // the default stock reload.
            categoryChangedFlag = false;
            // For the HK exchange nothing is fetched; the active grid is bound to an empty table.
            if (index == (int)ToolbarButtonType.行业 && e.Exchange == (byte)Stock.Exchange.HK)
            {
                // The empty table has no columns, so these branches skip the Columns[1] step that
                // the fetched tables need.
                fundIncomeGridView.FundGridViewInstance.DV = new DataView(new DataTable());
            }
            else if (index == (int)ToolbarButtonType.个股 && e.Exchange == (byte)Stock.Exchange.HK)
            {
                fundIncomeGridView.FundShareGridViewInstance.DV = new DataView(new DataTable());
            }
            else if (index == (int)ToolbarButtonType.个股)
            {
                // This is the XTrend.Data enum from the event. The remote call below takes the
                // Remoting enum, and both namespaces are imported, so each name is fully qualified
                // to avoid ambiguity.
                BRITEZA.XTrend.Data.CategoryType categoryType = e.CategoryTypeInstance;
                // Only industry categories trigger a fetch. Other category types leave the grid
                // unchanged, though categoryChangedFlag is still cleared.
                if (categoryType == BRITEZA.XTrend.Data.CategoryType.Industry)
                {
                    //获取数据源
                    var shareSelectedDate = fundSearchItem.SelectDate;
                    DataTable table = null;
                    Utility.ExecuteAsync(() =>
                    {
                        // The chosen exchange and e.Value replace the default exchange and
                        // "CNAEquity". The date still comes from the date picker.
                        table = RemotingService.GetStaticsAnalysis().GetStockNetFundList(e.Exchange, RENRILIN.Remoting.CategoryType.Industry, e.Value.ToString(), shareSelectedDate);
                    }, () =>
                    {
                        // Only a fetch started here or by the default stock query rebinds the
                        // stock grid, so the last completion to run decides what it shows.
                        fundIncomeGridView.FundShareGridViewInstance.DV = new DataView(table);
                        fundIncomeGridView.FundShareGridViewInstance.Columns[1].Visible = false;
                        fundIncomeGridView.FundShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    }, fundIncomeGridView.FundShareGridViewInstance);
                }
            }
        }

        /// <summary>
        /// Called through the event broker for every InitView publication, not only for this view.
        /// </summary>
        [EventSubscription(EventTopicNames.InitView)]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView reaches every subscribed view; only the one whose full type name matches
            // the target reacts.
            if (e.Data.ID == this.GetType().FullName)
            {
                //获取最新日期并赋值
                int tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                // The picker receives the latest date so that later toolbar and search fetches
                // read it back through SelectDate.
                fundSearchItem.SetDateTimePickerValue(Convert.ToDateTime(Functions.Convert(tvDate, DateTimeType.Day)));

                // Opens on the industry grid. This matches index's initial value of 0.
                fundIncomeGridView.BringToFrontControl(true);

                //获取数据源
                DataTable table = null;
                // Fetches with tvDate itself rather than reading SelectDate back, so the first
                // load does not depend on how the picker round-trips the converted date.
                Utility.ExecuteAsync(() =>
                {
                    table = RemotingService.GetStaticsAnalysis().GetIndustryNetFundList(tvDate);
                }, () =>
                {
                    fundIncomeGridView.FundGridViewInstance.DV = new DataView(table);
                    fundIncomeGridView.FundGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.AllCells;
                }, fundIncomeGridView.FundGridViewInstance);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes designer components only when called from Dispose() and the container exists,
        /// then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Component Designer
		// It can be modified using the Component Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fundIncomeGridView = new BRITEZA.XTrend.Modules.FundIncomeGridView();
            this.jTableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.fundSearchItem = new BRITEZA.XTrend.Modules.FundSearchItem();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            this.jTableLayoutPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.fundIncomeGridView, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jTableLayoutPanelTitle, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(707, 372);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // fundIncomeGridView
            // 
            this.fundIncomeGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundIncomeGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundIncomeGridView.Location = new System.Drawing.Point(0, 30);
            this.fundIncomeGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.fundIncomeGridView.Name = "fundIncomeGridView";
            this.fundIncomeGridView.Size = new System.Drawing.Size(704, 339);
            this.fundIncomeGridView.TabIndex = 2;
            // 
            // jTableLayoutPanelTitle
            // 
            this.jTableLayoutPanelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanelTitle.ColumnCount = 2;
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.jTableLayoutPanelTitle.Controls.Add(this.fundSearchItem, 0, 0);
            this.jTableLayoutPanelTitle.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanelTitle.Name = "jTableLayoutPanelTitle";
            this.jTableLayoutPanelTitle.RowCount = 1;
            this.jTableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.Size = new System.Drawing.Size(707, 30);
            this.jTableLayoutPanelTitle.TabIndex = 3;
            // 
            // fundSearchItem
            // 
            this.fundSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.fundSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundSearchItem.Location = new System.Drawing.Point(407, 0);
            this.fundSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.fundSearchItem.Name = "fundSearchItem";
            this.fundSearchItem.Size = new System.Drawing.Size(300, 30);
            this.fundSearchItem.TabIndex = 2;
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
            this.jButtonToolbar.Size = new System.Drawing.Size(407, 30);
            this.jButtonToolbar.TabIndex = 1;
            this.jButtonToolbar.Tags = null;
            // 
            // NetFundIncomeCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NetFundIncomeCombine";
            this.Size = new System.Drawing.Size(707, 372);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jTableLayoutPanelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
