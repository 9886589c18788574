/*
 * Lists stocks from a remote stock selector in a grid, with a web page below it that shows a
 * report for the selected stock. Choosing a category in the navigation strip calls GetData, which
 * fetches a table through Utility.ExecuteAsync and then binds the grid to it, sorted by descending
 * target gain. Row entry, right-click and security-change events write the selected stock into the
 * securityId, exchange and securityName fields, and JumpTo loads that stock's report page. The
 * menu commands read those fields. The injected controllers must be set before OnInitView, which
 * attaches the context menu and starts the first load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using InstrumentType = BRITEZA.XTrend.Data.InstrumentType;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("个股博弈")]
    [SmartPart]
    public partial class IndividualShareGameCombine : JobView
    {
        public IndividualShareGameCombine()
        {
            InitializeComponent();

            // These override the designer's colours for the strip and the layout panel with the
            // system control colour.
            this.jCategory.BackColor = SystemColors.Control;
            this.jTableLayoutPanel.BackColor = SystemColors.Control;

            // A Market item passes its own value as the market key. A MyStocking item first opens
            // the stock-group dialog modally, then queries by the securities in
            // Custom.Data.SecurityList as they stand after the dialog closes.
            this.jCategory.OnCategoryItemChanged += delegate(object sender, CategoryItemArgs e)
            {
                switch (e.CategoryTypeInstance)
                {
                    case BRITEZA.XTrend.Data.CategoryType.Market:
                        {
                            GetData(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Market, e.Value);
                            break;
                        }
                    case BRITEZA.XTrend.Data.CategoryType.MyStocking:
                        {
                            SystemStockGroup ssg = new SystemStockGroup();
                            ssg.ShowDialog();

                            List<SecurityShare> scs = new List<SecurityShare>();
                            // Each entry keeps only its exchange and id. An empty list still
                            // triggers a fetch.
                            foreach (SecurityData sd in Custom.Data.SecurityList)
                            {
                                scs.Add(new SecurityShare(sd.SecurityExchange, sd.SecurityID));
                            }
                            GetData(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.SecurityList, scs);

                            break;
                        }
                }
            };

            // Selects and scrolls to the grid row whose first cell matches the new security, and
            // only while the current instrument is a stock or stock index. If no row matches,
            // nothing changes and the report page stays where it was.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                byte exchange = e.Data.SecurityExchange;
                string securityId = e.Data.SecurityID;

                int row = 0;
                foreach (DataGridViewRow dr in this.multiDataGridView.Rows)
                {
                    // row is counted from 1, so row - 1 is the grid index of the row being tested.
                    row++;
                    if ((Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.Stock || Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.StockIndex) && dr.Cells[0].Value.ToString() == securityId)
                    {
                        this.securityId = securityId;
                        this.exchange = exchange;
                        multiDataGridView.ClearSelection();
                        this.multiDataGridView.Rows[row - 1].Selected = true;

                        // 列表表格中显示到第幾行
                        int rowHeight = multiDataGridView.RowTemplate.Height * (row - 1);
                        // i is the number of fully visible rows minus one. For example, a height
                        // of 380, a header of 23 and rows of 23 give 357 / 23 = 15, less 1 = 14. A
                        // match at row 20 is then more than 14, so the grid scrolls to make index
                        // 15 the first row shown.
                        int i = (multiDataGridView.Height - multiDataGridView.ColumnHeadersHeight) / multiDataGridView.RowTemplate.Height - 1;
                        if (row > i)
                        {
                            multiDataGridView.FirstDisplayedScrollingRowIndex = row - 5;
                        }

                        // The fields are updated before JumpTo so that it navigates to the matched
                        // stock.
                        JumpTo();
                        break;
                    }
                }
            };

            this.multiDataGridView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // The check requires Alt alone; Ctrl+Alt+Insert does not match.
                if (e.KeyCode == Keys.Insert && ModifierKeys == Keys.Alt)
                {
                    AddIndividualShareGameCombineStockToMyIvest(this, null);
                }
            };
        }

        /// <summary>
        /// dt stays null until the first fetch completes. The handlers and commands test it to
        /// decide whether the grid holds real rows.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// flag stays true until grid columns have been bound to table columns once. The binding is
        /// by position, so it is not repeated for later tables.
        /// </summary>
        private bool flag = true;
        private string url = "pub/getReport.jsp";
        /// <summary>
        /// These defaults are what the report page shows before any row is chosen, since OnInitView
        /// calls JumpTo straight away.
        /// </summary>
        private string securityId = "600000";
        private byte exchange = 1;
        private string securityName = "浦发银行";


        private void JumpTo()
        {
            string sFullUrl = string.Format("{0}://{1}", "http", BRITEZA.XTrend.Common.Resx.GetObject<string>("RSS").TrimEnd('/') +"/"+ this.url.TrimEnd('/'));

            sFullUrl = string.Format("{0}?{1}{2}",
                sFullUrl,
                "stockcode=",
                this.securityId);

             this.jWebBrowser.Navigate(sFullUrl);
        }

        /// <summary>
        /// The controllers are written only through these setters, which the [CreateNew] attribute
        /// marks for injection. Each one is read later without a null check.
        /// </summary>
        private ViewController viewController = null;
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        private OperController operController = null;
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }

        #region 导航处理
        private LinkController linkController = null;
        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }
        #endregion

        private ContextMenuStripController contextMenuStripController = null;
        [CreateNew]
        public ContextMenuStripController ContextMenuStripController
        {
            set { this.contextMenuStripController = value; }
        }

        /// <summary>
        /// The two branches differ only in how value is passed on. A security list goes through as
        /// an object, and any other category goes through as a string.
        /// </summary>
        private void GetData(byte exchange, BRITEZA.RENRILIN.Remoting.CategoryType categoryType, object value)
        {
            #region 借助线程灵活计算数据
            if (categoryType == BRITEZA.RENRILIN.Remoting.CategoryType.SecurityList)
            {
                BRITEZA.XTrend.Common.Action taskInvoker = delegate
                    {
                        this.viewController.SetProgress(1, 2, "正在获取个股博弈数据");
                        // The fetch stores its result in the shared dt field, and the completion
                        // step reads it from there. The completion step must therefore run after
                        // this one.
                        this.dt = RemotingService.GetStockSelector().GetStockSet(exchange, categoryType, value);
                    };

                BRITEZA.XTrend.Common.Action taskCompleted = delegate
                    {
                        if (flag && this.dt != null)
                        {
                            flag = false;
                            // Grid column i is bound to table column i by name. This assumes the
                            // table has at least as many columns as the grid's eleven, in the same
                            // order.
                            for (int i = 0; i < multiDataGridView.Columns.Count; i++)
                            {
                                multiDataGridView.Columns[i].DataPropertyName = this.dt.Columns[i].ColumnName;
                            }
                        }
                        // The view has no row filter and sorts by a table column named 目标涨幅（%）.
                        // Every table bound here must carry that column.
                        multiDataGridView.DataSource = new DataView(dt, string.Empty, "目标涨幅（%） DESC", DataViewRowState.CurrentRows);
                        this.viewController.SetProgress(2, 2, string.Empty);
                    };

                Utility.ExecuteAsync(taskInvoker, taskCompleted, multiDataGridView);
            }
            else
            {
                BRITEZA.XTrend.Common.Action taskInvoker = delegate
                    {
                        this.viewController.SetProgress(1, 2, "正在获取个股博弈数据");
                        this.dt = RemotingService.GetStockSelector().GetStockSet(exchange, categoryType, value.ToString());
                    };

                BRITEZA.XTrend.Common.Action taskCompleted = delegate
                    {
                        if (flag && this.dt != null)
                        {
                            flag = false;
                            for (int i = 0; i < multiDataGridView.Columns.Count; i++)
                            {
                                multiDataGridView.Columns[i].DataPropertyName = this.dt.Columns[i].ColumnName;
                            }
                        }
                        multiDataGridView.DataSource = new DataView(dt, string.Empty, "目标涨幅（%） DESC", DataViewRowState.CurrentRows);
                        this.viewController.SetProgress(2, 2, string.Empty);
                    };

                Utility.ExecuteAsync(taskInvoker, taskCompleted, multiDataGridView);
            }
            #endregion
        }

        /// <summary>
        /// Responds only when the target is this view. Repeat init events for the same view call
        /// GetData and JumpTo again.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.ID == this.GetType().FullName)
            {
                this.multiDataGridView.ContextMenuStrip = this.contextMenuStripController.Create(typeof(IndividualShareGameCombine).FullName);

                this.multiDataGridView.DataSource = new DataView(dt);
                // The first load always asks exchange 1 for the market key "CNAEquity". After
                // that, the strip is moved to its first item.
                this.GetData(1, BRITEZA.RENRILIN.Remoting.CategoryType.Market, "CNAEquity");

                this.jCategory.SetCurrentItem(0);
                this.jCategory.SetCurrentCategoryItem(0);

                JumpTo();
            }
        }

        
        /// <summary>
        /// While this view is enabled it answers false to the query, whatever value other
        /// subscribers have set.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            if (this.Enabled)
            {
                e.Data = false;
            }
        }


        /// <summary>
        /// Cells 0, 2 and 1 hold the id, name and exchange, in the designer's column order. The
        /// check on dt keeps this handler from reading cells before any data has arrived.
        /// </summary>
        private void multiDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!(null == dt))
            {
                this.securityId = multiDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                this.securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.exchange = System.Convert.ToByte(multiDataGridView.Rows[e.RowIndex].Cells[1].Value);
                JumpTo();
            }
        }

        /// <summary>
        /// Splits the control 60/40. For example, a height of 492 gives 295 and 197, because
        /// Convert.ToInt32 rounds 295.2 and 196.8 to the nearest whole number. Pinning
        /// Panel1MinSize to the new top height keeps the splitter from shrinking the grid pane.
        /// </summary>
        private void jSplitContainer_SizeChanged(object sender, EventArgs e)
        {
            this.jSplitContainer.Panel1.Height = System.Convert.ToInt32(this.Height * 0.6);
            this.jSplitContainer.Panel2.Height = System.Convert.ToInt32(this.Height * 0.4);
            this.jSplitContainer.Panel1MinSize = this.jSplitContainer.Panel1.Height;
        }

        [CommandHandler("BRITEZA.XTrend.Modules.IndividualShareGameCombine.AddIndividualShareGameCombineMinuteIvest")]
        public void AddIndividualShareGameCombineMinuteIvest(object sender, EventArgs e)
        {
            // Acts on the stock held in the fields, which row entry, right-click and
            // security-change events set. It does nothing when no table or an empty table is
            // loaded.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // Codes 1 and 2 are swapped before the exchange is handed on, and any other value
                // passes through unchanged. The swap is made on a local copy, so this.exchange
                // keeps the row's code.
                byte exchange = this.exchange;
                if (exchange == 1)
                {
                    exchange = 2;
                }
                else if (exchange == 2)
                {
                    exchange = 1;
                }
                Custom.Data.SetCurrent(exchange, securityId);
                // The linked view opens on the stock just made current.
                this.linkController.JumpTo(FN.Real);
            }
        }
        [CommandHandler("BRITEZA.XTrend.Modules.IndividualShareGameCombine.AddIndividualShareGameCombineF10")]
        public void AddIndividualShareGameCombineF10(object sender, EventArgs e)
        {
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // This is the same 1/2 exchange swap as above, made before the stock is made
                // current for the F10 page.
                byte exchange = this.exchange;
                if (exchange == 1)
                {
                    exchange = 2;
                }
                else if (exchange == 2)
                {
                    exchange = 1;
                }
                Custom.Data.SetCurrent(exchange, securityId);
                this.linkController.JumpTo("Market", "StockF10");
            }
        }
        [CommandHandler("BRITEZA.XTrend.Modules.IndividualShareGameCombine.AddIndividualShareGameCombineStockToMyIvest")]
        public void AddIndividualShareGameCombineStockToMyIvest(object sender, EventArgs e)
        {
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // The swapped exchange goes to the stock pool, while the id and name come
                // unchanged from the fields.
                byte exchange = this.exchange;
                if (exchange == 1)
                {
                    exchange = 2;
                }
                else if (exchange == 2)
                {
                    exchange = 1;
                }
                // This local flag hides the class's binding flag. A false result is reported to
                // the user as the stock already being in the list.
                bool flag = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, securityId, securityName, exchange);
                if (!flag)
                {
                    MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                }
                else
                {
                    // On success, the whole cached list is rebuilt from the server. Column 3 of
                    // each returned row is read as the exchange and column 1 as the id. The list
                    // is created first if it was never set.
                    DataTable myStockDt;
                    if (null == Custom.Data.DefineSecurityData)
                    {
                        Custom.Data.DefineSecurityData = new List<SecurityData>();
                        myStockDt = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                        foreach (DataRow dr in myStockDt.Rows)
                        {
                            Custom.Data.DefineSecurityData.Add(new SecurityData(System.Convert.ToByte(dr[3]), dr[1].ToString()));
                        }
                    }
                    else
                    {
                        Custom.Data.DefineSecurityData.Clear();
                        myStockDt = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                        foreach (DataRow dr in myStockDt.Rows)
                        {
                            Custom.Data.DefineSecurityData.Add(new SecurityData(System.Convert.ToByte(dr[3]), dr[1].ToString()));
                        }
                    }
                    MessageBox.Show("成功加入自选股");
                }
            }
        }

        /// <summary>
        /// Uses the clicked row's own cells rather than the fields, and leaves the fields
        /// unchanged. A header double-click has row index -1 and is ignored.
        /// </summary>
        private void multiDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string securityId = multiDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                byte exchange = Convert.ToByte(multiDataGridView.Rows[e.RowIndex].Cells[1].Value);
                if (exchange == 1)
                {
                    exchange = 2;
                }
                else if (exchange == 2)
                {
                    exchange = 1;
                }
                Custom.Data.SetCurrent(exchange, securityId);
                this.linkController.JumpTo(FN.KLine);
            }
        }

        /// <summary>
        /// A right-click selects the row and updates the fields before the context menu opens, so
        /// its commands act on the clicked row. Left clicks are left to RowEnter.
        /// </summary>
        private void multiDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    multiDataGridView.ClearSelection();
                    this.multiDataGridView.Rows[e.RowIndex].Selected = true;
                    this.securityId = multiDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                    this.securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    this.exchange = System.Convert.ToByte(multiDataGridView.Rows[e.RowIndex].Cells[1].Value);
                    JumpTo();
                }
            }
        }

        private void multiDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The culture is built afresh on each call, which gives a NumberFormatInfo that can be
            // changed. Setting the digit count on the shared current-culture format is avoided
            // this way.
            NumberFormatInfo info = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;
            float single;
            // Columns 7 to 10 are the four main-force ratio columns, and each is shown with six
            // decimals. For example, 12.5 becomes "12.500000" with the culture's decimal
            // separator. DBNull cells are skipped, so the row template's "--" shows instead. All
            // other columns keep their default formatting.
            if (e.ColumnIndex == 7)
            {
                if (!object.ReferenceEquals(DBNull.Value, e.Value))
                {
                    info.NumberDecimalDigits = 6;
                    single = Convert.ToSingle(multiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = single.ToString("F", info);
                    e.FormattingApplied = true;
                }
            }
            else if (e.ColumnIndex == 8)
            {
                if (!object.ReferenceEquals(DBNull.Value, e.Value))
                {
                    info.NumberDecimalDigits = 6;
                    single = Convert.ToSingle(multiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = single.ToString("F", info);
                    e.FormattingApplied = true;
                }
            }
            else if (e.ColumnIndex == 9)
            {
                if (!object.ReferenceEquals(DBNull.Value, e.Value))
                {
                    info.NumberDecimalDigits = 6;
                    single = Convert.ToSingle(multiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = single.ToString("F", info);
                    e.FormattingApplied = true;
                }
            }
            else if (e.ColumnIndex == 10)
            {
                if (!object.ReferenceEquals(DBNull.Value, e.Value))
                {
                    info.NumberDecimalDigits = 6;
                    single = Convert.ToSingle(multiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = single.ToString("F", info);
                    e.FormattingApplied = true;
                }
            }
        }
    }
}
