/*
 * Shows a two-tab market-performance view: one tab lists index or industry rows, the other lists
 * individual securities. Loads start from OnInitView or a toolbar click; for securities, the
 * grid's category picker can also start one. Each load hands a work action and a finish action to
 * Utility.ExecuteAsync. The work action fetches a DataTable from the remoting service into the
 * shared dt field, and the finish action binds that table to the right grid and lays out columns
 * and headers. The flag field decides whether the securities tab reloads its default list or keeps
 * the data from a category pick.
 */
namespace BRITEZA.XTrend.Modules
{
    using BRITEZA.RENRILIN.IoC;
    using BRITEZA.RENRILIN.MVC;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.RENRILIN.MVC.SmartParts;
    using BRITEZA.RENRILIN.MVC.WinForms;
    using BRITEZA.RENRILIN.Remoting;
    using BRITEZA.XTrend.Common;
    using static BRITEZA.XTrend.Common.Custom;
    using BRITEZA.XTrend.Controls;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.GDI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Action = BRITEZA.XTrend.Common.Action;

    /// <summary>
    /// The CombineInfo label and SmartPart attribute mark this control for the framework that hosts
    /// views; the constructor wires all UI handlers, while controllers arrive later through the
    /// CreateNew setters.
    /// </summary>
    [SmartPart, CombineInfo("技术面 -- 市场表现")]
    public class MarketViewCombine : JobView
    {
        /// <summary>
        /// Written by a work action and read by the matching finish action, so each finish depends
        /// on ExecuteAsync running it after its own work action; the field is shared by every load
        /// path.
        /// </summary>
        private DataTable dt = null;
        private JButtonToolbar jButtonToolbar;
        private TableLayoutPanel jTableLayoutPanel;
        private LinkController linkController = null;
        private MarketGridView marketGridView;
        private OperController operController = null;
        /// <summary>
        /// Stays true until the user picks a category in the securities grid; after that, clicking
        /// the securities tab shows whatever that pick loaded instead of refetching the default
        /// equity list.
        /// </summary>
        private bool flag = true;
        private ViewController viewController = null;
        private IContainer components = null;

        public MarketViewCombine()
        {
            this.InitializeComponent();
            this.jTableLayoutPanel.BackColor = SystemColors.Control;
            // The securities grid gets its category display type before any data is bound.
            this.marketGridView.MarketShareGridViewwInstance.JCategoryShowType = 1;
            this.jButtonToolbar.Items = new string[] { "行业市场表现", "个股市场表现" };
            // Init runs after Items is assigned, so the toolbar is built from the two labels just
            // set.
            this.jButtonToolbar.Init();
            this.jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                switch (e.Index)
                {
                    // Index tab: the context menu is set up with false and right-button handling
                    // is turned off, then the index grid is brought to the front before its data
                    // arrives.
                    case 0:
                        this.marketGridView.MarketGridViewInstance.InitContextMenuStrip(false);
                        this.marketGridView.MarketGridViewInstance.IsRightButton = false;
                        this.marketGridView.BringToFrontControl(true);
                        try
                        {
                            // Runs as the ExecuteAsync work step: reports step 1 of 2, then
                            // replaces dt with the index market list.
                            Action tWorkAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取市场表现数据");
                                this.dt = this.RemotingService.GetStaticsAnalysis().GetIndexMarketList();
                            };
                            Action tFinishAction = delegate
                            {
                                // Binds a view over dt with no row filter, ordered by the 当日（%）
                                // column, then picks a column sizing mode from the resulting
                                // column widths.
                                this.marketGridView.MarketGridViewInstance.DV = new DataView(this.dt, string.Empty, "当日（%）", DataViewRowState.CurrentRows);
                                float width = 0f;
                                foreach (DataGridViewColumn column in this.marketGridView.MarketGridViewInstance.Columns)
                                {
                                    width += column.Width;
                                }
                                // If the columns fit, Fill stretches them across the grid;
                                // otherwise DisplayedCells keeps their natural widths and lets the
                                // grid scroll. For example, seven 100-pixel columns total 700,
                                // which fits an 800-pixel grid and selects Fill.
                                if (width <= this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.Width)
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }
                                else
                                {
                                    this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                }
                                // Span headers are cleared before the new one is added, so each
                                // reload rebuilds the header set rather than adding to it.
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.ClearSpanInfo();
                                this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(1, 7, "涨跌幅");
                                // Step 2 of 2 with an empty message marks the load as finished in
                                // the view controller.
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(tWorkAction, tFinishAction, this.marketGridView.MarketGridViewInstance);
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                        break;

                    // Securities tab: the controllers and remoting service are handed to the grid
                    // here, at click time, because they are injected through the setters after the
                    // constructor has already run.
                    case 1:
                        this.marketGridView.MarketShareGridViewwInstance.InitContextMenuStrip(true);
                        this.marketGridView.MarketShareGridViewwInstance.LinkController = this.linkController;
                        this.marketGridView.MarketShareGridViewwInstance.OperController = this.operController;
                        this.marketGridView.MarketShareGridViewwInstance.RemotingService = base.RemotingService;
                        this.marketGridView.MarketShareGridViewwInstance.IsRightButton = true;
                        this.marketGridView.BringToFrontControl(false);
                        // The default fetch happens only while no category has been picked; once
                        // OnCategoryItemChanged clears flag, this tab just comes to the front
                        // without reloading.
                        if (this.flag)
                        {
                            try
                            {
                                Action tWorkAction = delegate
                                {
                                    this.viewController.SetProgress(1, 2, "正在获取市场表现数据");
                                    // Requests exchange 1, filtered by security type with the
                                    // value "CNAEquity", as the default securities list.
                                    this.dt = this.RemotingService.GetStaticsAnalysis().GetStockMarketList(1, BRITEZA.RENRILIN.Remoting.CategoryType.SecurityType, "CNAEquity");
                                };
                                Action tFinishAction = delegate
                                {
                                    // Sorted by 当日（%） descending. Columns 0 to 3 are frozen so
                                    // they stay in place during horizontal scrolling, and column 1
                                    // is then hidden while staying frozen.
                                    this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(this.dt, string.Empty, "当日（%） DESC", DataViewRowState.CurrentRows);
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;
                                    this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                    // Two spanning headers are registered after clearing, one
                                    // labelled 涨跌幅 and one labelled 换手率; they are added with the
                                    // starting values 4 and 12.
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(4, 8, "涨跌幅");
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 6, "换手率");
                                    this.viewController.SetProgress(2, 2, string.Empty);
                                };
                                Utility.ExecuteAsync(tWorkAction, tFinishAction, this.marketGridView.MarketShareGridViewwInstance);
                            }
                            catch (Exception exception)
                            {
                                throw exception;
                            }
                        }
                        break;
                }
            };
            // Fired by the securities grid when the user picks a category. It clears flag first,
            // so later clicks on the securities tab keep the result of this pick.
            this.marketGridView.MarketShareGridViewwInstance.OnCategoryItemChanged += delegate(object sender, CategoryItemArgs e)
            {
                this.flag = false;
                switch (e.CategoryTypeInstance)
                {
                    // Industry pick: the exchange and value come from the event arguments and are
                    // sent as a security-type filter. The finish layout is the same as for the
                    // default securities load.
                    case BRITEZA.XTrend.Data.CategoryType.Industry:
                        try
                        {
                            Action tWorkAction = delegate
                            {
                                this.viewController.SetProgress(1, 2, "正在获取市场表现数据");
                                // e.Value is turned into a string with ToString, so a null Value
                                // would throw here inside the work action.
                                this.dt = this.RemotingService.GetStaticsAnalysis().GetStockMarketList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.SecurityType, e.Value.ToString());
                            };
                            Action tFinishAction = delegate
                            {
                                this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(this.dt, string.Empty, "当日（%） DESC", DataViewRowState.CurrentRows);
                                this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;
                                this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(4, 8, "涨跌幅");
                                this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 6, "换手率");
                                this.viewController.SetProgress(2, 2, string.Empty);
                            };
                            Utility.ExecuteAsync(tWorkAction, tFinishAction, this.marketGridView.MarketShareGridViewwInstance);
                            break;
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }

                    // Custom pick: a modal stock-group dialog is shown first, and the security
                    // list is read only after that dialog closes.
                    case BRITEZA.XTrend.Data.CategoryType.Custom:
                        {
                            SystemStockGroup group = new SystemStockGroup();
                            group.ShowDialog();
                            List<SecurityShare> list = new List<SecurityShare>();
                            // Each entry in the shared Custom.Data.SecurityList becomes a
                            // SecurityShare of exchange and ID. The list is built on the calling
                            // thread and captured by the work action.
                            foreach (SecurityData data in BRITEZA.XTrend.Common.Custom.Data.SecurityList)
                            {
                                list.Add(new SecurityShare(data.SecurityExchange, data.SecurityID));
                            }
                            try
                            {
                                Action tWorkAction = delegate
                                {
                                    this.viewController.SetProgress(1, 2, "正在获取市场表现数据");
                                    // Uses the CustomSecurity category type, so the request
                                    // carries the explicit list of securities instead of a filter
                                    // string.
                                    this.dt = this.RemotingService.GetStaticsAnalysis().GetStockMarketList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.CustomSecurity, list);
                                };
                                Action tFinishAction = delegate
                                {
                                    this.marketGridView.MarketShareGridViewwInstance.DV = new DataView(this.dt, string.Empty, "当日（%） DESC", DataViewRowState.CurrentRows);
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[0].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[2].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[3].Frozen = true;
                                    this.marketGridView.MarketShareGridViewwInstance.Columns[1].Visible = false;
                                    this.marketGridView.MarketShareGridViewwInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.ClearSpanInfo();
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(4, 8, "涨跌幅");
                                    this.marketGridView.MarketShareGridViewwInstance.GetMultiDataGridView.AddSpanHeader(12, 6, "换手率");
                                    this.viewController.SetProgress(2, 2, string.Empty);
                                };
                                Utility.ExecuteAsync(tWorkAction, tFinishAction, this.marketGridView.MarketShareGridViewwInstance);
                            }
                            catch (Exception exception)
                            {
                                throw exception;
                            }
                            break;
                        }
                }
            };
        }

        /// <summary>
        /// Disposes the designer component container only when it exists and disposal is explicit,
        /// then always calls the base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column table: row 0 is fixed at 25 pixels for the toolbar and row 1
        /// takes the remaining height for the grid. The grid's designer height 0x1db (475) plus 25
        /// equals the 500-pixel control height.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new TableLayoutPanel();
            this.jButtonToolbar = new JButtonToolbar();
            this.marketGridView = new MarketGridView();
            this.jTableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.jTableLayoutPanel.BackColor = Color.FromArgb(0xe0, 0xdf, 0xe3);
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.marketGridView, 0, 1);
            this.jTableLayoutPanel.Dock = DockStyle.Fill;
            this.jTableLayoutPanel.Location = new Point(0, 0);
            this.jTableLayoutPanel.Margin = new Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.jTableLayoutPanel.Size = new Size(800, 500);
            this.jTableLayoutPanel.TabIndex = 0;
            this.jButtonToolbar.ActiveColor = Color.Red;
            this.jButtonToolbar.BackColor = SystemColors.Control;
            this.jButtonToolbar.Dock = DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new Point(0, 6);
            this.jButtonToolbar.Margin = new Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new Size(800, 0x13);
            this.jButtonToolbar.TabIndex = 0;
            this.jButtonToolbar.Tags = null;
            this.marketGridView.BackColor = SystemColors.Control;
            this.marketGridView.Dock = DockStyle.Fill;
            this.marketGridView.Location = new Point(0, 0x19);
            this.marketGridView.Margin = new Padding(0);
            this.marketGridView.Name = "marketGridView";
            this.marketGridView.Size = new Size(800, 0x1db);
            this.marketGridView.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.Controls.Add(this.jTableLayoutPanel);
            base.Margin = new Padding(0);
            base.Name = "MarketViewCombine";
            base.Size = new Size(800, 500);
            this.jTableLayoutPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Handles the framework's InitView broadcast; every subscribed view receives it, so the
        /// target ID check limits the work to this class.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Compares against the full type name, so the initial load runs only when the target
            // names exactly this view.
            if (e.Data.ID == base.GetType().FullName)
            {
                // Same preparation as the index tab's toolbar handler, so the view opens showing
                // index data without a toolbar click.
                this.marketGridView.MarketGridViewInstance.InitContextMenuStrip(false);
                this.marketGridView.MarketGridViewInstance.IsRightButton = false;
                this.marketGridView.BringToFrontControl(true);
                try
                {
                    Action tWorkAction = delegate
                    {
                        this.viewController.SetProgress(1, 2, "正在获取市场表现数据");
                        this.dt = this.RemotingService.GetStaticsAnalysis().GetIndexMarketList();
                    };
                    Action tFinishAction = delegate
                    {
                        // Sorted by 当日（%） descending. The width check below then chooses Fill or
                        // DisplayedCells in the same way as the index-tab handler.
                        this.marketGridView.MarketGridViewInstance.DV = new DataView(this.dt, string.Empty, "当日（%） DESC", DataViewRowState.CurrentRows);
                        float width = 0f;
                        foreach (DataGridViewColumn column in this.marketGridView.MarketGridViewInstance.Columns)
                        {
                            width += column.Width;
                        }
                        if (width <= this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.Width)
                        {
                            this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }
                        else
                        {
                            this.marketGridView.MarketGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                        }
                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.ClearSpanInfo();
                        this.marketGridView.MarketGridViewInstance.GetMultiDataGridView.AddSpanHeader(1, 7, "涨跌幅");
                        this.viewController.SetProgress(2, 2, string.Empty);
                    };
                    Utility.ExecuteAsync(tWorkAction, tFinishAction, this.marketGridView.MarketGridViewInstance);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }

        /// <summary>
        /// The container creates a new ViewController and assigns it here. Every load calls
        /// SetProgress on it, so a load that starts before injection would fail on a null field.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }
        }

        /// <summary>
        /// Kept only in the field and handed to the securities grid each time its tab is clicked.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                this.linkController = value;
            }
        }

        /// <summary>
        /// Like LinkController, it reaches the securities grid only when the securities tab is
        /// clicked.
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set
            {
                this.operController = value;
            }
        }
    }
}
