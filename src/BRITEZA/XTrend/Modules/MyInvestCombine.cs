/*
 * Shows the user's stock pool in a grid above a comparison chart and works out, for each stock,
 * its gain over the time it was in the pool and how that gain differs from the index with code
 * 000300. When the view is entered it clears the chart and reloads the grid. The table is fetched
 * from the remoting service on one delegate and bound to the grid on another, then a daily-close
 * K-line request goes out for every row plus one for the index. The response handler counts
 * replies down in rowCount and fills the two computed columns once the count reaches zero. Ticking
 * the checkbox column adds a stock to the chart, up to five tracked in graphicSDS. Commands act on
 * the row stored in currentIndex by RowEnter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;


namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("我的自选股")]
    public class MyInvestCombine : JobView
    {
        #region 私有变量

        /// <summary>
        /// Table loaded by InitDataGridView. It is shared with the K-line response handler and the
        /// commands, which index its columns by position.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Number of K-line replies still expected. It is set to the row count plus one for the
        /// index request.
        /// </summary>
        private int rowCount = 0;
        /// <summary>
        /// Grid row last entered, kept by jDataGridView_RowEnter; -1 until a row has been entered.
        /// </summary>
        int currentIndex = -1;
        TableLayoutPanel jTableLayoutPanel;
        JSplitContainer jSplitContainer;  //分割面板
        JDataGridView jDataGridView;      //自选股数据表格
        YieldBetweenIndexesAndStocks yieldBetweenIndexesAndStocks;  //比较图
        /// <summary>
        /// Securities currently ticked into the chart. It must stay in step with the chart, so
        /// OnEntryView clears both together, and CellContentClick caps it at five.
        /// </summary>
        List<SecurityData> graphicSDS = new List<SecurityData>(5);   //比较图中现有证券的队列
        #endregion

        #region 外部服务
        ViewController viewController = null;
        LinkController linkController = null;
        OperController operController = null;
        ContextMenuStripController contextMenuStripController = null;
        IStockQuote stockQuote = null;
        #endregion

        #region 属性
        /// <summary>
        /// The setter-only properties below fill the controller and service fields that the
        /// handlers read; each field stays null until its setter runs.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }
        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }
        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }
        [CreateNew]
        public ContextMenuStripController ContextMenuStripController
        {
            set { this.contextMenuStripController = value; }
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }

        #endregion
        public MyInvestCombine()
        {
            InitializeComponent();
        }

        #region 事件
        //初始化视图
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {

            // Only reacts when the target ID equals this type's full name, and builds the context
            // menu under that same name.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.ContextMenuStrip = contextMenuStripController.Create(typeof(MyInvestCombine).FullName);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Clearing graphicSDS and the chart together keeps the five-stock count matching what
            // the chart shows before the grid is rebuilt.
            if (e.Data.Affect(this))
            {
                graphicSDS.Clear();
                this.yieldBetweenIndexesAndStocks.ClearStocksAndIndexes();
                InitDataGridView();
            }
        }

        #endregion

        #region 初始化数据

        /// <summary>
        /// Reloads the grid in two steps: the first delegate fetches the pool into dt, and the
        /// second rebuilds columns and binding against jDataGridView. Every call also re-sends all
        /// K-line requests, which restarts the rowCount countdown.
        /// </summary>
        private void InitDataGridView()
        {
            Utility.ExecuteAsync(
                //数据获取委托
                () =>
                {
                    // First of two progress steps; the display delegate reports the second.
                    viewController.SetProgress(1, 2, "正在获取我的自选股数据");
                    dt = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                },
                //界面显示委托
                () =>
                {
                    // Used as the end date of every request. The response handler compares it with
                    // its own year*10000+month*100+day dates.
                    int lastTradeDate = Custom.Data.SED.MarketOverview.OrigDate;
                    jDataGridView.Columns.Clear();
                    // The three added columns are dropped first if the table already carries them,
                    // so adding them below never meets a duplicate name.
                    if (dt.Columns.Contains("加入对比"))
                    {
                        dt.Columns.Remove("加入对比");
                    }
                    if (dt.Columns.Contains("选入期内累计涨幅（%）"))
                    {
                        dt.Columns.Remove("选入期内累计涨幅（%）");
                    }
                    if (dt.Columns.Contains("入选期间与沪深300涨跌比较差异（%）"))
                    {
                        dt.Columns.Remove("入选期间与沪深300涨跌比较差异（%）");
                    }
                    // Columns are added and data requested only when there are rows. An empty
                    // table binds without them, and the 11-column check below then leaves the grid
                    // fully read-only.
                    if (null != dt && dt.Rows.Count > 0)
                    {
                        // The two result columns have no DataType set, so they hold strings. The
                        // float percentages written later are stored as text.
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = "选入期内累计涨幅（%）";
                        dt.Columns.Add(dc);
                        dc = new DataColumn();
                        dc.ColumnName = "入选期间与沪深300涨跌比较差异（%）";
                        dt.Columns.Add(dc);
                        DataColumn df = new DataColumn();
                        df.ColumnName = "加入对比";
                        df.DataType = typeof(bool);
                        df.DefaultValue = false;
                        //默认为显示在最后一列，设为显示在第一列
                        dt.Columns.Add(df);
                        // Moving the checkbox to position 0 shifts every fetched column right by
                        // one. This gives the layout the rest of the file relies on: 1 row GUID, 2
                        // code, 4 exchange, 6 entry date, 7 exit date, 8 exit flag, 9 gain, 10
                        // difference.
                        dt.Columns["加入对比"].SetOrdinal(0);
                        // One reply per stock plus one for the index. For example, 4 rows set this
                        // to 5, and results are computed only after the fifth reply.
                        rowCount = dt.Rows.Count + 1;
                        foreach (DataRow dr in dt.Rows)
                        {
                            byte exchange = Convert.ToByte(dr[4]);
                            string id = Convert.ToString(dr[2]);
                            // Each stock's daily closes are requested up to the last trade date.
                            // Replies arrive through OnKLineDataResponse.
                            stockQuote.RequestKLineData(exchange, id, KLineRequestType.KC_DAY_CLOSE, 2, lastTradeDate, -1000000);
                        }
                        // The index series is requested last. It is needed for every row's
                        // difference column.
                        stockQuote.RequestKLineData(Const.ExchangeOfSHA, "000300", KLineRequestType.KC_DAY_CLOSE, 2, lastTradeDate, -1000000);
                    }
                    jDataGridView.DataSource = new DataView(dt);
                    // Column 1 holds the GUID that the remove and delete commands read, and column
                    // 4 holds the exchange byte; both stay in the grid but are hidden.
                    jDataGridView.Columns[1].Visible = false;
                    jDataGridView.Columns[4].Visible = false;
                    // Only with the full 11-column layout (8 fetched plus 3 added) are the
                    // checkbox column and column 8 unlocked; the designer sets the grid ReadOnly.
                    if (11 == jDataGridView.Columns.Count)
                    {
                        jDataGridView.Columns[0].ReadOnly = false;
                        jDataGridView.Columns[8].ReadOnly = false;
                    }

                    // Completes the two-step progress and clears the status text.
                    viewController.SetProgress(2, 2, string.Empty);
                },
                //所依赖的界面控件
                jDataGridView);



        }

        //响应数据到达事件，获取表格中选中情况下的涨幅
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, KLineDataResponseTag> e)
        {
            // Every reply counts down, usable or not, so a failed request still lets the countdown
            // finish.
            rowCount--;
            if (e.Usable)
            {
                if (e.Data.Count > 0)
                {
                    // Stored so the loop below can read each series back with ReadKLineData by
                    // security and request type.
                    KLineDataManager.SaveSingleKLineData(e.Data, KLineRequestType.KC_DAY_CLOSE);
                }
            }
            //如果所有的请求数据已经接受完毕
            if (rowCount == 0)
            {
                //获取最近的交易日期
                int lastTradeDate = Custom.Data.SED.MarketOverview.OrigDate;
                //计算所需要的数据，并填写表格

                foreach (DataRow dr in dt.Rows)
                {
                    //这个自选股的市场代码
                    byte exchange = Convert.ToByte(dr[4]);
                    //自选股代码
                    string id = Convert.ToString(dr[2]);
                    //选入阶段，选入日期
                    DateTime selInTheDateTime = Convert.ToDateTime(dr[6]);
                    // Packs the date as year*10000+month*100+day, so that integer comparison
                    // follows calendar order. For example, month 3 day 7 ends in 0307.
                    int selInTheDate = selInTheDateTime.Year * 10000 + selInTheDateTime.Month * 100 + selInTheDateTime.Day;
                    //选入阶段，退出日期，如果未退出则，退出日期为是今天
                    object selOutTheDateTimeObj = dr[7];
                    // With no exit date the period runs to the last trade date, which also
                    // disables the exit-date lookup below.
                    int selOutTheDate = lastTradeDate;
                    if (DBNull.Value != selOutTheDateTimeObj)
                    {
                        DateTime selOutTheDateTime = Convert.ToDateTime(selOutTheDateTimeObj);
                        selOutTheDate = selOutTheDateTime.Year * 10000 + selOutTheDateTime.Month * 100 + selOutTheDateTime.Day;
                    }

                    // A flag of 是 means the stock has left the pool. Its period then ends at the
                    // exit date; otherwise it ends at the newest bar.
                    bool isSelectedInTheStage = (dr[8].ToString() == "是" ? true : false);
                    //通过选入日期不能找到沪深300的履历，找离该日期最近的交易日期的数据
                    KLineData data = KLineDataManager.ReadKLineData(new SecurityData(Const.ExchangeOfSHA, "000300"), KLineRequestType.KC_DAY_CLOSE);
                    // Stays 0 when the index series is missing or its start bar is not found, so
                    // the difference column then equals the stock's own gain.
                    float shenIndexSum = 0;
                    if (null != data)
                    {
                        if (!isSelectedInTheStage)
                        {
                            // Open period: the newest close is compared with the close at or
                            // nearest the entry date. For example, 3300 against 3000 gives
                            // (3300-3000)/3000 = 0.1.
                            float lastPx = data[data.Items.Count - 1].LastPx;
                            float sectionLastPx = lastPx;
                            int findIndex = this.FindIndex(data, selInTheDate);
                            if (-1 != findIndex)
                            {
                                sectionLastPx = data[findIndex].LastPx;
                                if (0 < sectionLastPx)
                                {
                                    shenIndexSum = (lastPx - sectionLastPx) / sectionLastPx;
                                }
                            }
                        }
                        else
                        {
                            // Closed period: the end price comes from the bar at or nearest the
                            // exit date unless that date is the last trade date. If no start bar
                            // is found, the start price equals the end price, so the gain is 0.
                            float lastPx = data[data.Items.Count - 1].LastPx;
                            if (selOutTheDate != lastTradeDate)
                            {
                                int selectOutIndex = this.FindIndex(data, selOutTheDate);
                                if (-1 != selectOutIndex)
                                {
                                    lastPx = data[selectOutIndex].LastPx;
                                }
                            }
                            float sectionLastPx = lastPx;
                            int findIndex = this.FindIndex(data, selInTheDate);
                            if (-1 != findIndex)
                            {
                                sectionLastPx = data[findIndex].LastPx;
                            }
                            if (0 < sectionLastPx)
                            {
                                shenIndexSum = (lastPx - sectionLastPx) / sectionLastPx;
                            }
                        }
                    }

                    // The stock's own series goes through the same two branches as the index
                    // above.
                    KLineData kd = KLineDataManager.ReadKLineData(new SecurityData(exchange, id), KLineRequestType.KC_DAY_CLOSE);
                    if (null != kd)
                    {
                        // Starts at the index gain, so an open-period stock whose start bar is not
                        // found gets a difference of 0.
                        float sum = shenIndexSum;
                        //如果未选出
                        if (!isSelectedInTheStage)
                        {
                            float lastPx = kd[kd.Items.Count - 1].LastPx;
                            float sectionLastPx = lastPx;
                            int findIndex = this.FindIndex(kd, selInTheDate);
                            if (-1 != findIndex)
                            {
                                sectionLastPx = kd[findIndex].LastPx;
                                if (0 < sectionLastPx)
                                {
                                    sum = (lastPx - sectionLastPx) / sectionLastPx;
                                }
                            }
                        }
                        //如果已选出
                        else
                        {
                            float lastPx = kd[kd.Items.Count - 1].LastPx;
                            //如果非当日退出，获取询问日期最接近的收盘价
                            if (selOutTheDate != lastTradeDate)
                            {
                                int selectOutIndex = this.FindIndex(kd, selOutTheDate);
                                if (-1 != selectOutIndex)
                                {
                                    lastPx = kd[selectOutIndex].LastPx;
                                }
                            }
                            float sectionLastPx = lastPx;
                            int findIndex = this.FindIndex(kd, selInTheDate);
                            if (-1 != findIndex)
                            {
                                sectionLastPx = kd[findIndex].LastPx;
                            }
                            if (0 < sectionLastPx)
                            {
                                sum = (lastPx - sectionLastPx) / sectionLastPx;
                            }
                        }
                        // Stored as a percentage, so a gain of 0.1 is written as 10.
                        dr[9] = sum * 100;
                        // The signed difference of the two gains, in percent. A stock at -5%
                        // against an index at +3% gives (-0.05 - 0.03) * 100 = -8.
                        dr[10] = (sum - shenIndexSum) * 100;
                    }
                }
            }
        }

        //根据多分钟图的数据，查找
        private int FindIndex(KLineData kd, int date)
        {
            //试着搜索，看看日元素
            int index = -1;
            // Copies Items into a List to use its predicate FindIndex. The nearest-date fallback
            // below indexes kd.Items directly.
            List<KLineDataItem> list = new List<KLineDataItem>(kd.Items);
            if (null != list)
            {
                index = list.FindIndex(item => item.TradeDate == date);
                if (-1 == index)
                {
                    // Nearest match by plain integer distance between packed dates, not by days.
                    // Across a month boundary, day 31 and day 1 of the next month differ by 70.
                    // Only a bar strictly closer than the first one moves the index, so -1 comes
                    // back when the first bar is the nearest.
                    float dd = Math.Abs(kd.Items[0].TradeDate - date);
                    for (int i = 0; i < kd.Items.Count; i++)
                    {
                        if (Math.Abs(kd.Items[i].TradeDate - date) < dd)
                        {
                            dd = Math.Abs(kd.Items[i].TradeDate - date);
                            index = i;
                        }
                    }
                }
            }
            return index;
        }
        #endregion

        #region 方法
        //增加一支新证券
        private void AddSecurityId(SecurityData sd)
        {
            // Only adds the stock to the chart; the caller appends it to graphicSDS.
            if (null != sd)
            {
                yieldBetweenIndexesAndStocks.AddNewStock(sd);
            }
        }

        //移除一支证券
        private void RemoveSecurityId(SecurityData sd)
        {
            if (null != sd)
            {
                //获取证券索引
                int index = graphicSDS.FindIndex(s => s.SecurityExchange == sd.SecurityExchange && s.SecurityID == sd.SecurityID);
                if (index > -1)
                {
                    graphicSDS.RemoveAt(index);
                }
                this.yieldBetweenIndexesAndStocks.RemoveStock(sd);
            }
        }
        #endregion

        #region 控件命令处理
        //查看实时行情
        [CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.MyInvestCombineToReal")]
        public void MyInvestCombineToReal(object sender, EventArgs e)
        {
            // Reads exchange and code from hidden column 4 and visible column 2 of the remembered
            // row. It makes that stock current, then switches to the real-time view.
            if (currentIndex != -1)
            {
                object exoject = jDataGridView.Rows[currentIndex].Cells[4].Value;
                object scobj = jDataGridView.Rows[currentIndex].Cells[2].Value;
                Custom.Data.SetCurrent(Convert.ToByte(exoject), scobj.ToString());
                linkController.JumpTo(FN.Real);
            }

        }
        //转入F10
        [CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.AddMyInvestCombineToF10")]
        public void AddMyInvestCombineToF10(object sender, EventArgs e)
        {
            // Guards on the table having rows rather than on currentIndex, then reads the
            // remembered row the same way as the real-time command.
            if (null != dt && dt.Rows.Count > 0)
            {
                object exoject = jDataGridView.Rows[currentIndex].Cells[4].Value;
                object scobj = jDataGridView.Rows[currentIndex].Cells[2].Value;
                Custom.Data.SetCurrent(Convert.ToByte(exoject), scobj.ToString());
                this.linkController.JumpTo("Market", "StockF10");
            }
        }

        //PickOut
        [CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.Remove")]
        public void RemoveStockToMyIvest(object sender, EventArgs e)
        {
            // Marks the pool entry identified by the hidden GUID in column 1 as exited on the
            // server. On success it reloads the whole grid, which re-requests all K-line data.
            if (currentIndex != -1)
            {
                string userSelfStockId = jDataGridView.Rows[currentIndex].Cells[1].Value.ToString();
                Guid userSelfStockGuid = new Guid(userSelfStockId);
                bool isSucceed = RemotingService.GetSchemaSelector().UpdateStockPoolByUser(userSelfStockGuid);
                if (isSucceed)
                {
                    //刷新表格
                    InitDataGridView();
                }
                else
                {
                    MessageBox.Show("剔除股票失败");
                }
            }
        }

        [CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.Delete")]
        public void DeleteStockToMyIvest(object sender, EventArgs e)
        {
            if (currentIndex != -1)
            {
                string userSelfStockId = jDataGridView.Rows[currentIndex].Cells[1].Value.ToString();
                Guid userSelfStockGuid = new Guid(userSelfStockId);
                // A record can only be cleared after it has been marked exited (column 8 is 是).
                // Otherwise the user is told to remove the stock first, so the two commands must
                // run in that order.
                bool isSel = (jDataGridView.Rows[currentIndex].Cells[8].Value.ToString() == "是" ? true : false);
                //如果入选期已经结束
                if (isSel)
                {
                    if (DialogResult.OK == MessageBox.Show("你确认要清理选定记录吗？", string.Empty, MessageBoxButtons.OKCancel))
                    {
                        bool isSucceed = RemotingService.GetSchemaSelector().DeleteStockPoolByUser(userSelfStockGuid);
                        if (isSucceed)
                        {
                            //刷新表格
                            InitDataGridView();
                            //更新界面自选股
                            if (null == Custom.Data.DefineSecurityData)
                            {
                                Custom.Data.DefineSecurityData = new List<SecurityData>();
                                DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                                foreach (DataRow drs in dt1.Rows)
                                {
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(drs[3]), drs[1].ToString()));
                                }
                            }
                            else
                            {
                                Custom.Data.DefineSecurityData.Clear();
                                DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                                foreach (DataRow drs in dt1.Rows)
                                {
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(drs[3]), drs[1].ToString()));
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("清理股票失败");
                        }
                    }

                }
                else
                {
                    MessageBox.Show("请先剔除股票，然后再清理");
                }

            }
        }
        /// <summary>
        /// Collects the GUIDs of every exited row before asking for confirmation. Rows not yet
        /// exited are skipped, and an empty list only shows a message.
        /// </summary>
        [CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.DeleteAll")]
        public void DeleteAllStockToMyIvest(object sender, EventArgs e)
        {
            List<Guid> guid = new List<Guid>();
            foreach (DataGridViewRow dr in jDataGridView.Rows)
            {
                bool isSel = (dr.Cells[8].Value.ToString() == "是" ? true : false);
                //如果入选期已经结束
                if (isSel)
                {
                    string userSelfStockId = dr.Cells[1].Value.ToString();
                    Guid userSelfStockGuid = new Guid(userSelfStockId);
                    guid.Add(userSelfStockGuid);
                }
            }
            if (DialogResult.OK == MessageBox.Show("你确定要全部清理选定记录吗？", string.Empty, MessageBoxButtons.OKCancel))
            {
                //如果队列中没有要删除的股票
                if (guid.Count == 0)
                {
                    MessageBox.Show("没有要清理的股票");
                }
                else
                {
                    // On success the shared list is refreshed before the grid reloads, using the
                    // same raw-table column positions as the single delete.
                    bool isSucceed = RemotingService.GetSchemaSelector().DeleteAllStockPoolByUser(guid);
                    if (isSucceed)
                    {
                        //更新界面自选股
                        if (null == Custom.Data.DefineSecurityData)
                        {
                            Custom.Data.DefineSecurityData = new List<SecurityData>();
                            DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                            foreach (DataRow drs in dt1.Rows)
                            {
                                Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(drs[3]), drs[1].ToString()));
                            }
                        }
                        else
                        {
                            Custom.Data.DefineSecurityData.Clear();
                            DataTable dt1 = RemotingService.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                            foreach (DataRow drs in dt1.Rows)
                            {
                                Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(drs[3]), drs[1].ToString()));
                            }
                        }
                        //刷新表格
                        InitDataGridView();
                    }
                    else
                    {
                        MessageBox.Show("全部清理股票失败");
                    }
                }
            }
        }
        #endregion

        #region 控件事件推断

        //选择加入对比
        private void jDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox column at index 0 in a data row is handled. The value is toggled
            // here in code, because the grid stays read-only apart from the columns unlocked in
            // InitDataGridView.
            DataGridViewCheckBoxColumn cbhColumn = jDataGridView.Columns[e.ColumnIndex] as DataGridViewCheckBoxColumn;
            if (cbhColumn != null && e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                object boolobj = this.jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                object exoject = this.jDataGridView.Rows[e.RowIndex].Cells[4].Value;
                object scobj = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value;
                SecurityData sd = null;
                if (DBNull.Value != exoject && DBNull.Value != scobj && null != exoject && null != scobj)
                {
                    byte exc = Convert.ToByte(exoject);
                    sd = new SecurityData(exc, scobj.ToString());
                }
                //如果返回值为true
                if (Convert.ToBoolean(boolobj))
                {
                    this.jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    RemoveSecurityId(sd);
                }
                //如果返回值为false
                else
                {
                    // Ticking is refused if the stock is already in the chart or if five are
                    // already tracked. Otherwise the box is set, and the stock goes to the chart
                    // and into graphicSDS.
                    int indexOfSD = graphicSDS.FindIndex(s => s.SecurityExchange == sd.SecurityExchange && s.SecurityID == sd.SecurityID);
                    //如果已经存在了该指数
                    if (indexOfSD != -1)
                    {
                        MessageBox.Show("此股票已经加入到比较图中！");
                    }
                    //如果指数已经越界
                    else if (graphicSDS.Count == 5 && indexOfSD == -1)
                    {
                        MessageBox.Show("选择股票个数已经大于5个！");
                    }
                    //如果都满足条件
                    else if (graphicSDS.Count < 5)
                    {
                        this.jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        AddSecurityId(sd);
                        graphicSDS.Add(sd);
                    }
                }
            }
        }



        #endregion

        #region 容器面板事件管理

        //当容器大小被改变时，需要改变比例
        //分割线可以被拉动，此处给出底部是比较图的框屏幕40%大小
        private void jSplitContainer_SizeChanged(object sender, EventArgs e)
        {
            // Splits by the view's own Height in a 60/40 ratio. For example, 728 gives 437 for the
            // grid and 291 for the chart. Setting Panel1MinSize to the new grid height stops the
            // splitter from being dragged any higher.
            jSplitContainer.Panel1.Height = Convert.ToInt32(Height * 0.6);
            jSplitContainer.Panel2.Height = Convert.ToInt32(Height * 0.4);
            jSplitContainer.Panel1MinSize = jSplitContainer.Panel1.Height;
        }
        #endregion

        #region 表格事件
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each command reads this index. It is set by entering a row, not by clicking the
            // checkbox.
            this.currentIndex = e.RowIndex;
        }

        //双击右表
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks come with RowIndex -1 and are ignored. A data row makes its stock
            // current and opens the K-line view.
            if (e.RowIndex >= 0)
            {
                //获取证券名和市场类型，然后跳转至多分钟图
                String name = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                byte exchangeType = Convert.ToByte(this.jDataGridView.Rows[e.RowIndex].Cells[4].Value);
                Custom.Data.SetCurrent(exchangeType, name);
                linkController.JumpTo(FN.KLine);
            }
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container when disposing managed resources, then defers to the
            // base view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成设计对象

        /// <summary>
        /// Designer container; it stays null unless components are added to it, and Dispose checks
        /// for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the layout: a one-column table panel holding a horizontal split container, with
        /// the grid docked on top and the chart filling the bottom. It then hooks the size,
        /// row-enter, double-click and checkbox handlers. The grid starts read-only and shows "--"
        /// for null cells.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jSplitContainer = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jDataGridView = new JDataGridView();
            this.yieldBetweenIndexesAndStocks = new BRITEZA.XTrend.Modules.YieldBetweenIndexesAndStocks();
            this.jTableLayoutPanel.SuspendLayout();
            this.jSplitContainer.Panel1.SuspendLayout();
            this.jSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.AutoSize = true;
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jSplitContainer, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 1;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(1170, 728);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jSplitContainer
            // 
            this.jSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jSplitContainer.Name = "jSplitContainer";
            this.jSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer.Panel1
            // 
            this.jSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel1.Controls.Add(this.jDataGridView);
            this.jSplitContainer.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Panel1.Name = "panel1";
            this.jSplitContainer.Panel1.Size = new System.Drawing.Size(1167, 350);
            this.jSplitContainer.Panel1.TabIndex = 0;
            // 
            // jSplitContainer.Panel2
            // 
            this.jSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel2.Controls.Add(this.yieldBetweenIndexesAndStocks);
            this.jSplitContainer.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Panel2.Location = new System.Drawing.Point(0, 356);
            this.jSplitContainer.Panel2.Name = "panel2";
            this.jSplitContainer.Panel2.Size = new System.Drawing.Size(1167, 369);
            this.jSplitContainer.Panel2.TabIndex = 0;
            this.jSplitContainer.Size = new System.Drawing.Size(1167, 725);
            this.jSplitContainer.SplitterDistance = 350;
            this.jSplitContainer.TabIndex = 1;
            this.jSplitContainer.Text = "jSplitContainer1";
            this.jSplitContainer.SizeChanged += new System.EventHandler(this.jSplitContainer_SizeChanged);
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(1167, 350);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellContentClick);
            // 
            // yieldBetweenIndexesAndStocks
            // 
            this.yieldBetweenIndexesAndStocks.AutoSize = true;
            this.yieldBetweenIndexesAndStocks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.yieldBetweenIndexesAndStocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yieldBetweenIndexesAndStocks.Location = new System.Drawing.Point(0, 0);
            this.yieldBetweenIndexesAndStocks.Name = "yieldBetweenIndexesAndStocks";
            this.yieldBetweenIndexesAndStocks.RemotingService = null;
            this.yieldBetweenIndexesAndStocks.Size = new System.Drawing.Size(1167, 369);
            this.yieldBetweenIndexesAndStocks.TabIndex = 1;
            // 
            // MyInvestCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyInvestCombine";
            this.Size = new System.Drawing.Size(1170, 728);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jSplitContainer.Panel1.ResumeLayout(false);
            this.jSplitContainer.Panel2.ResumeLayout(false);
            this.jSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion


    }
}
