/*
 * Lists stocks from institutional research pools in a grid, filtered by the period, rating and
 * institute chosen on the search bar. Init runs on the InitView topic or a search click. The first
 * call also loads the institute names, then every call reads the bar's choices, fetches pool
 * stocks through the remoting service, filters the rows, binds them and lays out the columns.
 * Entering a row or right-clicking one stores that stock's code, name and exchange in shared
 * fields. The context menu and Alt+Insert read those fields to open quotes or add the stock to the
 * user's list, and a double-click jumps to the report browser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 机构研究--投资机会
    /// </summary>
    [SmartPart]
    [CombineInfo("机构研究 -- 投资机会")]
    public partial class InstituteStockPool : JobView
    {  
        /// <summary>
        /// Set from cells 2 and 3 and the last column by RowEnter and right-click. Read by the
        /// context menu and the Alt+Insert handler, so they hold null and 0 until a row is focused.
        /// </summary>
        private string focusSecurityId;
        private string focusSecurityName;
        private byte focusExchange;

        /// <summary>
        /// Copied from the bar in Init. An empty rating or institute means no filter on that field.
        /// </summary>
        private string searchPeriod = string.Empty;
        private string searchRating = string.Empty;
        private string searchInstitute = string.Empty;
        /// <summary>
        /// Makes the institute name list load only on the first Init.
        /// </summary>
        private bool isFirstTime = true;

        /// <summary>
        /// Holds the last fetched table, which is filtered in place before it is bound to the grid.
        /// </summary>
        private DataTable dt = null;
        private bool isnew = true;

        private ViewController viewController = null;
        private LinkController linkController = null;
        private OperController operController = null;

        /// <summary>
        /// 构造机构股票池视图
        /// </summary>
        public InstituteStockPool()
        {
            // Fills the bar's choices. The institute box holds only "全部" until
            // InitInstituteNameList replaces it.
            InitializeComponent();
            stockPoolBar1.AddPeriodItem("最近一周");
            stockPoolBar1.AddPeriodItem("最近一月");
            stockPoolBar1.AddRatingItem("买入");
            stockPoolBar1.AddRatingItem("增持");
            stockPoolBar1.AddRatingItem("中性");
            stockPoolBar1.AddRatingItem("减持");
            stockPoolBar1.AddRatingItem("卖出");
            stockPoolBar1.AddInstitute("全部");
            stockPoolBar1.SetPeriodIndex(0);
            stockPoolBar1.SetRatingIndex(0);
            stockPoolBar1.SetInstituteIndex(0);
            stockPoolBar1.OnSearchButtonClick += new EventHandler(stockPoolBar1_OnSearchButtonClick);
            this.InitContextMenuStrip(true);
            this.StockPoolView.KeyDown += (sender, e) =>
            {
                // Alt+Insert adds the focused stock to the user's list, the same as the "加入到自选股"
                // menu item.
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // Exchange codes 1 and 2 are swapped before the call and any other value
                    // passes unchanged. For example, a row with exchange 1 is sent as 2.
                    byte exchange = focusExchange;
                    if (exchange == 1)
                        exchange = 2;
                    else if (exchange == 2)
                        exchange = 1;

                    // Needs operController to be set. A false result is shown to the user as the
                    // stock already being in their list.
                    bool isSuccess = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, focusSecurityId,focusSecurityName, exchange);
                    if (!isSuccess)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
        }

        /// <summary>
        /// 响应检索按钮事件的方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stockPoolBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            // Each search click reruns Init, so the bar's current choices are read again.
            this.Init();
        }

        /// <summary>
        /// 订阅InitView事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The topic is broadcast to views, and only a target whose ID equals this class's full
            // name starts loading.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }

        /// <summary>
        /// <para>视图控制器</para>
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void Init()
        {
            // The name list loads asynchronously and Init does not wait for it, so the first query
            // uses the bar's selection as it stands at that moment.
            if (isFirstTime)
            {
                this.InitInstituteNameList();
                this.isFirstTime = false;
            }

            this.searchPeriod = this.stockPoolBar1.SelectedPeriod;
            this.searchRating = this.stockPoolBar1.SelectedRating;
            // "全部" becomes an empty string, which removes that filter. The rating gets the same
            // mapping below.
            this.searchInstitute = this.stockPoolBar1.Institute == "全部" ? string.Empty : this.stockPoolBar1.Institute;
            if (this.searchRating == "全部")
            {
                this.searchRating = string.Empty;
            }
            this.Init_InstituteStockPoolView();
        }

        /// <summary>
        /// 初始化机构名称
        /// </summary>
        private void InitInstituteNameList()
        {
            IList<string> nameList = new List<string>();
           
            // The first delegate fetches the names, the second applies them and the third shows
            // any error message. stockPoolBar1 is passed as the last argument.
            Utility.ExecuteAsync((() =>
            {
                nameList = this.RemotingService.GetOrganizationResearcher().GetInstituteNameList();
            }),(()=>
            {
                // An empty list leaves the bar unchanged. Otherwise the list replaces the items
                // and the selection is cleared with index -1.
                if (nameList.Count > 0)
                {
                    this.stockPoolBar1.SetInstituteNameList(nameList);
                    this.stockPoolBar1.SetInstituteIndex(-1);
                }

            }), (ex) =>
            {
                MessageBox.Show(ex.Message);
            }, this.stockPoolBar1);
        }

        /// <summary>
        /// 初始化机构股票池。
        /// </summary>
        private void Init_InstituteStockPoolView()
        {
            Utility.ExecuteAsync(() =>
            {
                // Progress shows step 1 of 2 before the fetch. Both the success and the error
                // paths set it to 2 of 2, so the indicator always completes.
                this.viewController.SetProgress(1, 2, "正在获取机构股票池数据");
                dt = this.RemotingService.GetOrganizationResearcher().GetPoolStocks(this.searchInstitute, this.searchRating, this.searchPeriod);
                
            }, () =>
            {
                // The branches filter by rating only, by institute only, or by both, using exact
                // string matches on the "最新评级" and "研究机构" columns. With neither filter set, every
                // row is kept.
                if (!string.IsNullOrEmpty(this.searchRating) && string.IsNullOrEmpty(this.searchInstitute))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["最新评级"].ToString() != this.searchRating)
                        {
                            // After RemoveAt, i is decremented so the row that shifted into index
                            // i is checked next. For rows [A, B] with A removed, i goes from 0 to
                            // -1 and back to 0, and B is tested.
                            dt.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(this.searchInstitute) && string.IsNullOrEmpty(this.searchRating))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["研究机构"].ToString() != this.searchInstitute)
                        {
                            dt.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(this.searchInstitute) && !string.IsNullOrEmpty(this.searchRating))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["最新评级"].ToString() != this.searchRating || dt.Rows[i]["研究机构"].ToString() != this.searchInstitute)
                        {
                            dt.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }


                // Binds a new DataView over the filtered table, which replaces the grid's columns
                // and rows.
                StockPoolView.DataSource = new DataView(dt);

                isnew = true;

                // The layout runs only when rows exist, and it indexes columns up to 12 and the
                // table's last column.
                if (dt.Rows.Count > 0)
                {
                    StockPoolView.ClearSpanInfo();
                    // Adds one spanning header, "每股收益", over the three columns from index 10,
                    // whose own headers are then set to (09), (10) and (11).
                    StockPoolView.AddSpanHeader(10, 3, "每股收益");
                    // The first four columns are frozen so they stay visible while the grid
                    // scrolls horizontally.
                    StockPoolView.Columns[0].Frozen = true;
                    StockPoolView.Columns[1].Frozen = true;
                    StockPoolView.Columns[2].Frozen = true;
                    StockPoolView.Columns[3].Frozen = true;
                    StockPoolView.Columns[10].HeaderText = "(09)";
                    StockPoolView.Columns[11].HeaderText = "(10)";
                    StockPoolView.Columns[12].HeaderText = "(11)";
                    // Hides the last column. RowEnter and right-click still read the exchange code
                    // from it.
                    StockPoolView.Columns[dt.Columns.Count - 1].Visible = false;

                }
                this.viewController.SetProgress(2, 2, string.Empty);

            }, (ex) =>
            {
                this.viewController.SetProgress(2, 2, string.Empty);

                MessageBox.Show(ex.Message);
            }, StockPoolView);
        }

        /// <summary>
        /// <para>链接控制器。</para>
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        private void StockPoolView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header row (index -1) are ignored. The code is read from cell 2
            // of the first selected row.
            if (e.RowIndex >= 0)
            {
                string securityId = StockPoolView.SelectedRows[0].Cells[2].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(securityId))
                {
                    // Opens the report browser filtered only by this stock code, with the other
                    // filters empty and the default date.
                    Target target = new Target();
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.Combine;
                    target.AddParameter("SearchAnalystName", string.Empty);
                    target.AddParameter("SearchInstituteName", string.Empty);
                    target.AddParameter("SearchStockCode", securityId);
                    target.AddParameter("SearchCFname", string.Empty);
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");

                    linkController.JumpTo("MenuReportRes", "", target);
                }
            }
        }

        /// <summary>
        /// <para>操作控制器</para>
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        /// <param name="isReset"></param>
        private void InitContextMenuStrip(bool isReset)
        {
            // Clearing first keeps repeated calls from adding duplicate items. With isReset false,
            // the menu is left empty.
            this.contextMenuStrip.Items.Clear();
            if (isReset)
            {
                //如果重置，新增右链菜单。
                this.contextMenuStrip.Items.Add("行情", null, (sender, e) =>
                {
                    byte exchange = focusExchange;
                    if (exchange == 1)
                        exchange = 2;
                    else if (exchange == 2)
                        exchange = 1;
                    // Sets the current security from the swapped exchange and the focused code,
                    // then jumps to the real-time quote function.
                    BRITEZA.XTrend.Common.Custom.Data.SetCurrent(exchange, focusSecurityId);
                    linkController.JumpTo(FN.Real);
                });

                this.contextMenuStrip.Items.Add("加入到自选股", null, (sender, e) =>
                {
                    byte exchange = focusExchange;
                    if (exchange == 1)
                        exchange = 2;
                    else if (exchange == 2)
                        exchange = 1;

                    bool isSuccess = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, focusSecurityId,focusSecurityName,exchange);
                    if (!isSuccess)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                });
            }
        }

        private void StockPoolView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects the row under the cursor and records it before the menu opens,
            // so the menu acts on that row rather than the one focused earlier.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    this.StockPoolView.ClearSelection();
                    this.StockPoolView.Rows[e.RowIndex].Selected = true;
                    focusSecurityId = this.StockPoolView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    focusSecurityName = this.StockPoolView.Rows[e.RowIndex].Cells[3].Value.ToString();
                    // Convert.ToByte on the last column's value throws if the value cannot be
                    // converted to a byte.
                    focusExchange = Convert.ToByte(this.StockPoolView.Rows[e.RowIndex].Cells[this.StockPoolView.Columns.Count-1].Value);
                    
                }
            }
        }


        private void StockPoolView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records the entered row as the focused stock, reading the same cells as the
            // right-click handler.
            if (this.StockPoolView.Rows.Count > 0)
            {
                this.focusSecurityId = this.StockPoolView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.focusSecurityName = this.StockPoolView.Rows[e.RowIndex].Cells[3].Value.ToString();
                this.focusExchange = Convert.ToByte(this.StockPoolView.Rows[e.RowIndex].Cells[this.StockPoolView.Columns.Count - 1].Value);
            }
        }

        private void StockPoolView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
    
        }
    }
}
