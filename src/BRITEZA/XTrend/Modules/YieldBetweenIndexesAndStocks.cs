/*
 * Plots, on a ZedGraph chart, the percentage change of each selected stock and of several fixed
 * market indexes over a chosen period. The series live in datalist: stocks arrive through
 * AddNewStock and RemoveStock, and indexes through the checkboxes. Each addition fetches a table
 * from RemotingService through Utility.ExecuteAsync, and the completion step adds the series and
 * redraws. A period change empties every series and refetches them one by one in a chain that a
 * generation counter can cancel, then draws once at the end. Every redraw replaces the chart
 * control with a new one and measures all series against one shared base date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    [CombineInfo("股票与指数的收益率比较")]
    public partial class YieldBetweenIndexesAndStocks : JobView
    {
        /// <summary>
        /// Gradient ends for the chart background, reused each time a pane is styled: in the
        /// constructor, after a clear, and on every redraw.
        /// </summary>
        private Color lightColor = Color.FromArgb(252, 253, 255);
        private Color darkColor = Color.FromArgb(233, 242, 251);

        /// <summary>
        /// Every plotted series, whether stock or index. Entries are unique by exchange plus
        /// security ID because LoadGraph checks before adding, and redraws read only this list.
        /// </summary>
        List<YieldBetweenIndexesAndStocksData> datalist = new List<YieldBetweenIndexesAndStocksData>();
        /// <summary>
        /// The previously selected period button, kept only so it can be unchecked when another one
        /// is chosen.
        /// </summary>
        private RadioButton lastLable;
        /// <summary>
        /// The period button now in effect; the constructor seeds it with rbSixMonths to match the
        /// designer's default.
        /// </summary>
        private RadioButton currentLable;
        /// <summary>
        /// First day of the plotted range. Both the fetches and the day-by-day curve loop start
        /// from its date part.
        /// </summary>
        private DateTime startDate;
        private DateTime baseDate;
        /// <summary>
        /// True only while ClearStocksAndIndexes unchecks the boxes, so the uncheck handler skips
        /// its per-index removal and redraw.
        /// </summary>
        bool clearing = false;
        /// <summary>
        /// Stock passed to AddNewStock; LoadGraph's work and completion steps read it from this
        /// field rather than from a parameter.
        /// </summary>
        private SecurityData newStock;
        /// <summary>
        /// Set by the checkbox handler just before LoadGraph, which copies it into a local.
        /// </summary>
        string newIndexSecurityID;
        /// <summary>
        /// Index in datalist of the next entry the reload chain fetches; reset to 0 when a chain
        /// starts and when it finishes.
        /// </summary>
        int ii = 0;
        /// <summary>
        /// Raised on every period change. A reload chain stops once its value no longer matches.
        /// </summary>
        int reloadGen = 0;

        /// <summary>
        /// Every fetch reports progress through this, so it must be assigned before any load
        /// starts.
        /// </summary>
        ViewController viewController = null;
        /// <summary>
        /// Write-only, and the only path by which viewController is assigned.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        public YieldBetweenIndexesAndStocks()
        {
            InitializeComponent();

            // The designer checks rbSixMonths before it wires that button's handler, so no
            // CheckedChanged runs for the default and the range has to be set here.
            startDate = DateTime.Now.AddMonths(-6);
            currentLable = rbSixMonths;
            baseDate = startDate;
            GraphPane myPane = britezaGraphControl1.GraphPane;
            // Set the Titles
            myPane.Border.IsVisible = false;
            myPane.Title.Text = "股票与指数的收益率比较";
            myPane.YAxis.Title.Text = "收益率(%)";
            myPane.XAxis.Title.Text = "日期";

            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.Color = Color.Black;

            // Plain date axis while the chart is empty; LoadZedGraph switches to DateAsOrdinal
            // once curves exist.
            myPane.XAxis.Type = AxisType.Date;

            // Make it look pretty
            myPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0f);

            // AxisChange recomputes the scales from the pane's contents, and Invalidate queues the
            // repaint.
            britezaGraphControl1.AxisChange();
            britezaGraphControl1.Invalidate();
        }

        /// <summary>
        /// The stock goes through the newStock field because LoadGraph reads it from there.
        /// </summary>
        public void AddNewStock(SecurityData stock)
        {
            newStock = stock;
            LoadGraph(true, false);
        }

        public void RemoveStock(SecurityData stock)
        {
            // Matches on exchange plus ID and removes only the first hit; duplicates cannot occur
            // because LoadGraph refuses them.
            foreach (YieldBetweenIndexesAndStocksData ypData in datalist)
            {
                if (ypData.SecurityExchange == stock.SecurityExchange && ypData.SecurityID == stock.SecurityID)
                {
                    // The break is required: continuing the foreach after Remove would make the
                    // enumerator throw on the list that has just changed.
                    datalist.Remove(ypData);
                    LoadGraph(false, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the view completely: no series, no checked index boxes, and a blank styled
        /// chart.
        /// </summary>
        public void ClearStocksAndIndexes()
        {
            datalist.Clear();

            // Swapping in a fresh control drops every curve at once instead of removing them one
            // by one.
            jPanel2.Controls.Remove(britezaGraphControl1);
            britezaGraphControl1 = new ZedGraphControl();
            britezaGraphControl1.AutoSize = true;
            britezaGraphControl1.Dock = DockStyle.Fill;
            britezaGraphControl1.Location = new System.Drawing.Point(0, 0);
            britezaGraphControl1.Name = "britezaGraphControl1";
            britezaGraphControl1.ScrollGrace = 0;
            britezaGraphControl1.ScrollMaxX = 0;
            britezaGraphControl1.ScrollMaxY = 0;
            britezaGraphControl1.ScrollMaxY2 = 0;
            britezaGraphControl1.ScrollMinX = 0;
            britezaGraphControl1.ScrollMinY = 0;
            britezaGraphControl1.ScrollMinY2 = 0;
            // Dock is Fill, so the panel's layout overrides this size.
            britezaGraphControl1.Size = new System.Drawing.Size(697, 264);
            britezaGraphControl1.TabIndex = 6;
            britezaGraphControl1.IsEnableZoom = false;
            britezaGraphControl1.IsShowContextMenu = false;
            jPanel2.Controls.Add(britezaGraphControl1);

            // The flag stops indexCBCheckedChanged from searching the now-empty list and redrawing
            // six times.
            clearing = true;
            jCheckBox1.Checked = false;
            jCheckBox2.Checked = false;
            jCheckBox3.Checked = false;
            jCheckBox4.Checked = false;
            jCheckBox5.Checked = false;
            jCheckBox7.Checked = false;
            clearing = false;

            GraphPane myPane = britezaGraphControl1.GraphPane;
            // Set the Titles
            myPane.Border.IsVisible = false;
            myPane.Title.Text = "股票与指数的收益率比较";
            myPane.YAxis.Title.Text = "收益率(%)";
            myPane.XAxis.Title.Text = "日期";

            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.Color = Color.Black;

            myPane.XAxis.Type = AxisType.Date;

            // Make it look pretty
            myPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0f);

            britezaGraphControl1.AxisChange();
            britezaGraphControl1.Invalidate();
        }

        #region 成员函数
        /// <summary>
        /// With add true, fetches one new series in the background and plots it; with add false it
        /// only redraws, and isIndex is ignored.
        /// </summary>
        private void LoadGraph(bool add, bool isIndex)
        {
            if (add)
            {
                DataTable dt = new DataTable();
                YieldBetweenIndexesAndStocksData ypData = new YieldBetweenIndexesAndStocksData();
                // Copied at call time, so a later checkbox change cannot alter the ID this load
                // uses.
                string indexID = newIndexSecurityID;
                // The completion step reads dt and ypData, which the work step fills, so it
                // depends on running after it.
                Utility.ExecuteAsync(bw_DoWork, bw_RunWorkerCompleted, this);
                void bw_DoWork()
                {
                    if (isIndex)
                    {
                        // When the ID is empty nothing is fetched, and dt stays the empty table
                        // created above.
                        if (indexID != String.Empty)
                        {
                            viewController.SetProgress(1, 2, "正在获取所选指数数据");
                            // The range runs from startDate's day to today's day, the same span
                            // the curves later cover.
                            dt = RemotingService.GetStockSelector().GetIndexSet(startDate.Date, DateTime.Now.Date, indexID);
                            ypData.IsIndex = true;
                        }
                    }
                    else
                    {
                        viewController.SetProgress(1, 2, "正在获取所选个股数据");
                        dt = RemotingService.GetStockSelector().GetStockSet(startDate.Date, DateTime.Now.Date, newStock.SecurityExchange, newStock.SecurityID);
                        ypData.IsIndex = false;
                    }

                }
                void bw_RunWorkerCompleted()
                {
                    // Completes the two-step progress that the work step started at step 1.
                    viewController.SetProgress(2, 2, String.Empty);


                    // With no rows, the symbol and identity come from the index ID or newStock's
                    // static info, so the security still gets a labelled flat curve.
                    if (dt.Rows.Count != 0)
                    {
                        ypData.LoadItems(dt);
                    }
                    else if (isIndex)
                    {
                        ypData.Symbol = indexID;
                        ypData.SecurityID = indexID;
                    }
                    else
                    {
                        // Takes the stock's symbol from the static info held in Custom.Data,
                        // looked up by exchange, then by security ID.
                        ypData.Symbol = Custom.Data[newStock.SecurityExchange].StaticInfoList[newStock.SecurityID].Symbol;
                        ypData.SecurityExchange = newStock.SecurityExchange;
                        ypData.SecurityID = newStock.SecurityID;
                    }
                    // A series already in the list is dropped silently, with no redraw.
                    bool wasFound = datalist.Exists(delegate(YieldBetweenIndexesAndStocksData data)
                    {
                        return data.SecurityExchange == ypData.SecurityExchange && data.SecurityID == ypData.SecurityID;
                    });
                    if (!wasFound)
                    {
                        datalist.Add(ypData);
                        LoadZedGraph();
                    }
                }
            }
            else
            {
                // Path for removals: the caller has already changed datalist, so only a repaint is
                // needed.
                LoadZedGraph();
            }
        }

        /// <summary>
        /// Starts a full refetch after startDate changes.
        /// </summary>
        private void AfterPeriodChanged()
        {
            foreach (YieldBetweenIndexesAndStocksData ypData in datalist)
            {
                // Emptying first means a series that gets no rows for the new period draws as a
                // flat zero line, not with data from the old period.
                ypData.Clear();
            }
            // Invalidates any chain still in flight; its next completion sees the mismatch and
            // stops.
            reloadGen++;
            ii = 0;
            afterChangePeriod();
        }

        /// <summary>
        /// One link of the reload chain: it fetches datalist[ii], and its completion advances ii
        /// and calls this method again. The last link draws the graph.
        /// </summary>
        private void afterChangePeriod()
        {
            // Captured per link, so the completion can tell whether a newer period change has
            // started since this fetch began.
            int gen = reloadGen;
            if (ii < datalist.Count)
            {
                DataTable dt = new DataTable();
                YieldBetweenIndexesAndStocksData entry = datalist[ii];
                // Fetches run one at a time; the next one is started only from this one's
                // completion.
                Utility.ExecuteAsync(bw_DoWork1, bw_RunWorkerCompleted1, this);
                void bw_DoWork1()
                {
                    if (entry.IsIndex)
                    {
                        viewController.SetProgress(1, 2, "正在获取所选指数数据");
                        dt = RemotingService.GetStockSelector().GetIndexSet(startDate.Date, DateTime.Now.Date, entry.SecurityID);
                    }
                    else
                    {
                        viewController.SetProgress(1, 2, "正在获取所选个股数据");
                        dt = RemotingService.GetStockSelector().GetStockSet(startDate.Date, DateTime.Now.Date, entry.SecurityExchange, entry.SecurityID);
                    }
                }

                void bw_RunWorkerCompleted1()
                {
                    // A stale completion stops here without touching the entries or ii, leaving
                    // the newer chain in charge.
                    if (gen != reloadGen)
                        return;
                    viewController.SetProgress(2, 2, String.Empty);


                    if (dt.Rows.Count != 0)
                    {
                        // With no rows the entry keeps its cleared, empty state.
                        entry.LoadItems(dt);
                    }
                    // Looks the entry up again because datalist may have changed during the fetch.
                    // Example: the list is [A,B,C], and A is removed while B loads; B is now at 0,
                    // so ii becomes 1 and C is next. If B itself was removed, pos is -1 and ii
                    // stays 1, which now holds C.
                    int pos = datalist.IndexOf(entry);
                    if (pos >= 0)
                        ii = pos + 1;
                    afterChangePeriod();
                }
            }
            else
            {
                // Resets the cursor and draws once, now that every entry holds data for the new
                // period.
                ii = 0;
                LoadZedGraph();
            }

        }

        /// <summary>
        /// Rebuilds the chart from datalist: it picks a common base date, turns each series into
        /// daily percent changes from that date, and plots one curve per series.
        /// </summary>
        public void LoadZedGraph()
        {
            jPanel2.Controls.Remove(britezaGraphControl1);
            britezaGraphControl1 = new ZedGraphControl();
            britezaGraphControl1.AutoSize = true;
            britezaGraphControl1.Dock = DockStyle.Fill;
            britezaGraphControl1.Location = new System.Drawing.Point(0, 0);
            britezaGraphControl1.Name = "britezaGraphControl1";
            britezaGraphControl1.ScrollGrace = 0;
            britezaGraphControl1.ScrollMaxX = 0;
            britezaGraphControl1.ScrollMaxY = 0;
            britezaGraphControl1.ScrollMaxY2 = 0;
            britezaGraphControl1.ScrollMinX = 0;
            britezaGraphControl1.ScrollMinY = 0;
            britezaGraphControl1.ScrollMinY2 = 0;
            britezaGraphControl1.Size = new System.Drawing.Size(697, 264);
            britezaGraphControl1.TabIndex = 6;
            britezaGraphControl1.IsEnableZoom = false;
            britezaGraphControl1.IsShowContextMenu = false;
            jPanel2.Controls.Add(britezaGraphControl1);

            if (datalist.Count != 0)
            {
                GraphPane myPane = britezaGraphControl1.GraphPane;
                // Set the Titles
                myPane.Border.IsVisible = false;
                myPane.Title.Text = "股票与指数的收益率比较";
                myPane.YAxis.Title.Text = "收益率(%)";
                myPane.XAxis.Title.Text = "日期";

                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.Color = Color.Black;

                // Holds the first usable trade date of each series, in datalist order.
                DateTime[] date = new DateTime[datalist.Count];
                for (int i = 0; i < datalist.Count; i++)
                {
                    if (datalist[i].Items.Count != 0)
                    {
                        if (!datalist[i].IsIndex)
                        {
                            // A stock whose first item has a zero LClose counts from its second
                            // item's date instead.
                            if (datalist[i].Items[0].LClose != 0)
                                date[i] = datalist[i].Items[0].TradeDate;
                            else
                                date[i] = datalist[i].Items[1].TradeDate;
                        }
                        else
                        {
                            date[i] = datalist[i].Items[0].TradeDate;
                        }
                    }
                    else
                    {
                        // A series with no items does not hold the base back past the range start.
                        date[i] = startDate;
                    }
                }
                // The latest of the first dates becomes the shared base. Example: a stock starting
                // on the 5th and an index starting on the 1st give a base on the 5th.
                DateTime lastDate = GetLastDate(date);

                int num = 0;
                for (int i = 0; i < datalist.Count; i++)
                {
                    // Cycles through seven palette entries: for nine series the color indexes run
                    // 0–6, then 0, 1.
                    if (num == 7)
                        num = 0;

                    PointPairList pointpairlist = new PointPairList();
                    if (datalist[i].Items.Count != 0)
                    {
                        // If the base date has no item for this series (for example a non-trading
                        // day), the search steps back a day at a time to the nearest earlier item.
                        YieldBetweenIndexesAndStocksDataItem item = datalist[i].GetItemByDate(lastDate);
                        DateTime searchDate = lastDate;
                        while (item == null)
                        {
                            searchDate = searchDate.AddDays(-1);
                            item = datalist[i].GetItemByDate(searchDate);
                        }
                        double firstPrice = item.LClose;
                        // Falls back to the second item's close, as the first-date logic does for
                        // a zero close.
                        if (firstPrice == 0)
                            firstPrice = datalist[i].Items[1].LClose;
                        DateTime itemTime = startDate.Date;
                        double lastData = 0;
                        // One point per calendar day from startDate up to yesterday, since today
                        // ends the loop. Example: five days back gives five points.
                        while (itemTime.Date.Equals(DateTime.Now.Date) == false)
                        {
                            double xTime = (double)new XDate(itemTime);

                            YieldBetweenIndexesAndStocksDataItem yItem = datalist[i].GetItemByDate(itemTime);
                            double yData;
                            if (yItem != null)
                            {
                                // Example: a base close of 10 and a close of 11.5 give (11.5 − 10)
                                // × 100 / 10 = 15%.
                                yData = (yItem.LClose - firstPrice) * 100 / firstPrice;
                                lastData = yData;
                            }
                            else
                            {
                                // Days without an item repeat the last value; before the series'
                                // first item that value is 0.
                                yData = lastData;
                            }

                            pointpairlist.Add(xTime, yData);
                            itemTime = itemTime.AddDays(1);
                        }
                        LineItem myCurve1 = myPane.AddCurve(
                        datalist[i].Symbol, pointpairlist, 
                        Custom.Style.DefineColors2[num],
                        SymbolType.None);
                        myCurve1.Line.Width = 2.0F;
                    }
                    else
                    {
                        // A series with no data still gets a labelled flat zero line over the same
                        // daily span.
                        DateTime itemTime = startDate.Date;

                        while (itemTime.Date.Equals(DateTime.Now.Date) == false)
                        {
                            double xTime = (double)new XDate(itemTime);
                            double yData = 0;
                            pointpairlist.Add(xTime, yData);
                            itemTime = itemTime.AddDays(1);
                        }
                        LineItem myCurve1 = myPane.AddCurve(
                        datalist[i].Symbol, pointpairlist,
                        Custom.Style.DefineColors2[num],
                        SymbolType.None);
                        myCurve1.Line.Width = 2.0F;
                    }
                    num++;
                }
                // Set the XAxis to ordinal type for even spacing
                myPane.XAxis.Type = AxisType.DateAsOrdinal;

                // Make it look pretty
                myPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0f);

                britezaGraphControl1.AxisChange();
                britezaGraphControl1.Invalidate();
            }
            else
            {
                // No series: a blank styled pane with a plain date axis, as in the constructor.
                GraphPane myPane = britezaGraphControl1.GraphPane;
                // Set the Titles
                myPane.Border.IsVisible = false;
                myPane.Title.Text = "股票与指数的收益率比较";
                myPane.YAxis.Title.Text = "收益率(%)";
                myPane.XAxis.Title.Text = "日期";

                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.Color = Color.Black;

                myPane.XAxis.Type = AxisType.Date;

                // Make it look pretty
                myPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0f);

                britezaGraphControl1.AxisChange();
                britezaGraphControl1.Invalidate();
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// Each box stands for one fixed index ID. Checking it loads that index; unchecking removes
        /// it and redraws.
        /// </summary>
        private void indexCBCheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                switch (((CheckBox)sender).Name)
                {
                    case "jCheckBox1":
                        // The ID is placed in the field that LoadGraph copies before it starts the
                        // fetch.
                        newIndexSecurityID = "000001";
                        LoadGraph(true, true);
                        break;
                    case "jCheckBox2":
                        newIndexSecurityID = "000016";
                        LoadGraph(true, true);
                        break;
                    case "jCheckBox3":
                        newIndexSecurityID = "000010";
                        LoadGraph(true, true);
                        break;
                    case "jCheckBox4":
                        newIndexSecurityID = "399001";
                        LoadGraph(true, true);
                        break;
                    case "jCheckBox5":
                        newIndexSecurityID = "399004";
                        LoadGraph(true, true);
                        break;
                    case "jCheckBox7":
                        newIndexSecurityID = "399300";
                        LoadGraph(true, true);
                        break;
                    // An unknown sender clears the pending ID and loads nothing.
                    default:
                        newIndexSecurityID = String.Empty;
                        break;
                }
            }
            else
            {
                // ClearStocksAndIndexes has already emptied datalist and will redraw by itself.
                if (clearing)
                    return;
                switch (((CheckBox)sender).Name)
                {
                    case "jCheckBox1":
                        // If the index is not in the list, Find returns null and Remove simply
                        // returns false, so nothing changes.
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "000001";
                        }));
                        // With add false, LoadGraph only redraws.
                        LoadGraph(false, true);
                        break;
                    case "jCheckBox2":
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "000016";
                        }));
                        LoadGraph(false, true);
                        break;
                    case "jCheckBox3":
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "000010";
                        }));
                        LoadGraph(false, true);
                        break;
                    case "jCheckBox4":
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "399001";
                        }));
                        LoadGraph(false, true);
                        break;
                    case "jCheckBox5":
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "399004";
                        }));
                        LoadGraph(false, true);
                        break;
                    case "jCheckBox7":
                        datalist.Remove(datalist.Find(delegate(YieldBetweenIndexesAndStocksData data)
                        {
                            return data.IsIndex && data.SecurityID == "399300";
                        }));
                        LoadGraph(false, true);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Maps the chosen period button to a new startDate and refetches every series for it.
        /// </summary>
        private void rbPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Each switch raises this handler twice, once for the button being unchecked and once
            // for the one being checked; only the checked one acts.
            if (((RadioButton)sender).Checked)
            {
                if (currentLable != null)
                {
                    lastLable = currentLable;
                    // This uncheck raises CheckedChanged again with Checked false, and the test
                    // above ignores it.
                    lastLable.Checked = false;
                }
                currentLable = (RadioButton)sender;
                switch (((RadioButton)sender).Name)
                {
                    case "rbOneDay":
                        startDate = DateTime.Now.AddDays(-1);
                        break;
                    case "rbFiveDays":
                        startDate = DateTime.Now.AddDays(-5);
                        break;
                    case "rbOneMonth":
                        startDate = DateTime.Now.AddMonths(-1);
                        break;
                    case "rbThreeMonths":
                        startDate = DateTime.Now.AddMonths(-3);
                        break;
                    case "lbSixMonths":
                        startDate = DateTime.Now.AddMonths(-6);
                        break;
                    case "rbOneYear":
                        startDate = DateTime.Now.AddYears(-1);
                        break;
                    case "rbFiveYears":
                        startDate = DateTime.Now.AddYears(-5);
                        break;
                    case "rbTenYears":
                        startDate = DateTime.Now.AddYears(-10);
                        break;
                    case "rbThisYear":
                        startDate = new DateTime(DateTime.Now.Year, 1, 1);
                        break;
                    case "rbHistory":
                        // A fixed start date for the button that shows the whole history.
                        startDate = new DateTime(1988, 12, 31);
                        break;
                    // The six-month button's name matches no case, so it reaches this default,
                    // which also gives six months.
                    default:
                        startDate = DateTime.Now.AddMonths(-6);
                        break;
                }
                // Refetches every series for the new range and then redraws.
                AfterPeriodChanged();
            }
        }

        #endregion

        #region 单体方法
        /// <summary>
        /// Returns the earliest date, or DateTime.MaxValue for an empty array.
        /// </summary>
        private DateTime GetFirstDate(DateTime[] values)
        {
            DateTime minDate = DateTime.MaxValue;
            for (int i = 0; i < values.Length; i++)
            {
                if (DateTime.Compare(minDate, values[i]) > 0)
                    minDate = values[i];
            }
            return minDate;
        }
        /// <summary>
        /// Returns the latest date, keeping the first one on ties, or DateTime.MinValue for an
        /// empty array; LoadZedGraph calls it only when datalist is not empty.
        /// </summary>
        private DateTime GetLastDate(DateTime[] values)
        {
            DateTime maxDate = DateTime.MinValue;
            for (int i = 0; i < values.Length; i++)
            {
                if (DateTime.Compare(maxDate, values[i]) < 0)
                    maxDate = values[i];
            }
            return maxDate;
        }

        #endregion
    }
}
