/*
 * Shows buy-side versus sell-side statistics in one of two grids inside estimateOrderGridView,
 * chosen by a two-item toolbar, with a period picker and search button above. Every load reads the
 * period from classificationSearchItem and passes it, with tvDate, to a remoting statistics call
 * inside Utility.ExecuteAsync. It then binds the returned table as a new DataView with Fill column
 * sizing. The fields index, tvDate and categoryChangedFlag are shared by the toolbar, search and
 * category handlers and by OnInitView, so the order of those events decides what gets fetched.
 * Until OnInitView has stored the result of GetTopviewLastDate, loads pass 0 as the date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using Action = BRITEZA.XTrend.Common.Action;


namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Buy-side versus sell-side statistics, with toolbar item 0 for indices and item 1 for stocks.
    /// Each load passes a fetch delegate to Utility.ExecuteAsync, then a delegate that binds the table
    /// that load fetched to one grid.
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 内外盘交易统计")]
    public class BuySellCombine : JobView
    {
        /// <summary>
        /// The last toolbar item clicked: 0 for the index grid, 1 for the stock grid. The search
        /// button and the category handler branch on it, and it starts at 0 to match the index grid
        /// that OnInitView shows.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// The date passed to every fetch. Only OnInitView assigns it, so it stays 0 until that
        /// event arrives.
        /// </summary>
        private int tvDate = 0;
        /// <summary>
        /// Stays true until the first category change. While it is true, clicking toolbar item 1
        /// loads the default stock list; once the category handler clears it, that click only
        /// brings the stock grid forward and leaves whatever the handler last bound.
        /// </summary>
        private bool categoryChangedFlag = true;
        public BuySellCombine()
        {
            /// 自动生成方法
            InitializeComponent();
            // These arrays replace the empty or null Items that InitializeComponent set, so they
            // must be assigned after that call.
            classificationSearchItem.Items = new string[] { "一日", "五日", "十日", "一个月", "半年", "一年", "年初至今", "至今" };
            jButtonToolbar.Items = new string[] { "指数", "个股" };
            jButtonToolbar.Init();

            #region 连接事件
            //主菜单切换对应不同网格
            jButtonToolbar.ItemClick += (sender, e) =>
            {
                switch (e.Index)
                {
                    case 0:
                        index = 0;
                        // BringToFrontControl(true) shows the index grid; the stock cases pass
                        // false to show the stock grid.
                        estimateOrderGridView.BringToFrontControl(true);
                         {
                            // The period is copied to a local before the call, so the fetch uses
                            // the selection made at click time.
                            int indexSelectPeriod = classificationSearchItem.SelectedPerod;
                            DataTable indexTable = null;
                            Utility.ExecuteAsync(() =>
                            {
                                // The index list takes only the period and tvDate; no category
                                // applies to it.
                                indexTable = RemotingService.GetStaticsAnalysis().GetBuySellIndexList(indexSelectPeriod, tvDate);
                            },
                                () =>
                                {
                                    estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(indexTable);
                                    estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, estimateOrderGridView.EstimateGridViewInstance);
                        }
                        break;
                    case 1:
                        index = 1;
                        estimateOrderGridView.BringToFrontControl(false);
                        if (categoryChangedFlag)
                         {
                            int shareSelectPeriod = classificationSearchItem.SelectedPerod;
                            DataTable shareTable = null;
                            Utility.ExecuteAsync(() =>
                            {
                                // With no category chosen yet, the stock list is fetched with
                                // exchange 1, the Classified type and the fixed value "CNAEquity".
                                // These are the same defaults ClassificationAccountCombine starts
                                // from.
                                shareTable = RemotingService.GetStaticsAnalysis().GetBuySellStockList(1, BRITEZA.RENRILIN.Remoting.CategoryType.Classified, "CNAEquity", shareSelectPeriod, tvDate);
                            },
                                () =>
                                {
                                    estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(shareTable);
                                    estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, estimateOrderGridView.EstimateShareGridViewInstance);
                        }
                        break;
                    default:
                        break;
                }
                
            };
            //切换类型信息
            estimateOrderGridView.EstimateShareGridViewInstance.OnCategoryItemChanged += new EventHandler<CategoryItemArgs>(EstimateShareGridViewInstance_OnCategoryItemChanged);
       
            //查询按钮单击事件
            this.classificationSearchItem.OnSearchButtonClick += (sender, e) =>
            {
                // Search reloads only the index grid. With index 1 it just brings the stock grid
                // forward, so the stock list is refetched only through the toolbar or a category
                // change.
                switch (index)
                {
                    case 0:
                        estimateOrderGridView.BringToFrontControl(true);
                        {
                            int indexSelectPeriod = classificationSearchItem.SelectedPerod;
                            DataTable indexTable = null;
                            Utility.ExecuteAsync(() =>
                            {
                                indexTable = RemotingService.GetStaticsAnalysis().GetBuySellIndexList(indexSelectPeriod, tvDate);
                            },
                                () =>
                                {
                                    estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(indexTable);
                                    estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, estimateOrderGridView.EstimateGridViewInstance);
                        }
                        break;
                    case 1:
                        estimateOrderGridView.BringToFrontControl(false);
                        break;
                    default:
                        break;
                }

               
            };
            #endregion

        }
        #region 私有方法
        /// <summary>
        /// 改变类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EstimateShareGridViewInstance_OnCategoryItemChanged(object sender, CategoryItemArgs e)
        {
            // Any category change, even one that only clears a grid, stops later clicks on toolbar
            // item 1 from reloading the default stock list.
            categoryChangedFlag = false;
            // Exchange 2 is never fetched. Whichever grid the index field selects is emptied
            // instead, by binding a DataView over a new DataTable with no columns.
            if (index == 0 && e.Exchange ==2 )
            {
                //股指不支持指数国债
                this.estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(new DataTable());
            }
            else if (index == 1 && e.Exchange == 2)
            {
                //个股查询没有指数国债选择
                this.estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(new DataTable());
            }
            else if (index == 1)
            {       
                // Only the Classified type fetches; with index 1, any other type leaves the stock
                // grid as it was. With index 0 and any exchange other than 2, nothing happens at
                // all.
                switch (e.CategoryTypeInstance)
                {

                    case BRITEZA.XTrend.Data.CategoryType.Classified:
                        {
                            int shareSelectPeriod = classificationSearchItem.SelectedPerod;
                            DataTable shareTable = null;
                            Utility.ExecuteAsync(() =>
                            {
                                // Unlike the toolbar load, this passes the exchange and value from
                                // the event args, with Value converted by ToString.
                                shareTable = RemotingService.GetStaticsAnalysis().GetBuySellStockList(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Classified, e.Value.ToString(), shareSelectPeriod, tvDate);
                            },
                                () =>
                                {
                                    estimateOrderGridView.EstimateShareGridViewInstance.DV = new DataView(shareTable);
                                    estimateOrderGridView.EstimateShareGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, estimateOrderGridView.EstimateShareGridViewInstance);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region 订阅事件
        /// <summary>
        /// 打开查看信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, BRITEZA.XTrend.Data.JEventArgs<Target> e)
        {
            // The InitView topic carries a target ID, and only a target equal to this class's full
            // type name triggers the load.
            if (e.Data.ID == GetType().FullName)
            {
                estimateOrderGridView.BringToFrontControl(true);
                // Fetched synchronously before ExecuteAsync, so the fetch below and all later
                // loads see the new date.
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                {
                    int indexSelectPeriod = classificationSearchItem.SelectedPerod;
                    DataTable indexTable = null;
                    Utility.ExecuteAsync(() =>
                    {
                        indexTable = RemotingService.GetStaticsAnalysis().GetBuySellIndexList(indexSelectPeriod, tvDate);
                    },
                        () =>
                        {
                            estimateOrderGridView.EstimateGridViewInstance.DV = new DataView(indexTable);
                            estimateOrderGridView.EstimateGridViewInstance.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }, estimateOrderGridView.EstimateGridViewInstance);
                }
                 
               
            }
        }
           
        #endregion

        #region 组件设计器生成的代码

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private EstimateOrderGridView estimateOrderGridView;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanelTitle;
        private ClassificationSearchItem classificationSearchItem;
        private JButtonToolbar jButtonToolbar;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.estimateOrderGridView = new EstimateOrderGridView();
            this.jTableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.classificationSearchItem = new ClassificationSearchItem();
            this.jButtonToolbar = new JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            this.jTableLayoutPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.estimateOrderGridView, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jTableLayoutPanelTitle, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(770, 400);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // estimateOrderGridView
            // 
            this.estimateOrderGridView.BackColor = System.Drawing.SystemColors.Control;
            this.estimateOrderGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimateOrderGridView.Location = new System.Drawing.Point(0, 30);
            this.estimateOrderGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.estimateOrderGridView.Name = "estimateOrderGridView";
            this.estimateOrderGridView.Size = new System.Drawing.Size(767, 367);
            this.estimateOrderGridView.TabIndex = 2;
            // 
            // jTableLayoutPanelTitle
            // 
            this.jTableLayoutPanelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanelTitle.ColumnCount = 2;
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.jTableLayoutPanelTitle.Controls.Add(this.classificationSearchItem, 0, 0);
            this.jTableLayoutPanelTitle.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanelTitle.Name = "jTableLayoutPanelTitle";
            this.jTableLayoutPanelTitle.RowCount = 1;
            this.jTableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.Size = new System.Drawing.Size(770, 30);
            this.jTableLayoutPanelTitle.TabIndex = 3;
            // 
            // classificationSearchItem
            // 
            this.classificationSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.classificationSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classificationSearchItem.Items = new string[0];
            this.classificationSearchItem.Location = new System.Drawing.Point(470, 0);
            this.classificationSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.classificationSearchItem.Name = "classificationSearchItem";
            this.classificationSearchItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.classificationSearchItem.Size = new System.Drawing.Size(300, 30);
            this.classificationSearchItem.TabIndex = 2;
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
            this.jButtonToolbar.Size = new System.Drawing.Size(470, 30);
            this.jButtonToolbar.TabIndex = 1;
            this.jButtonToolbar.Tags = null;
            // 
            // BuySellCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BuySellCombine";
            this.Size = new System.Drawing.Size(770, 400);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jTableLayoutPanelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
