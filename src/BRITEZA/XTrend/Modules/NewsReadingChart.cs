/*
 * A docked ZedGraph user control that charts one macro-economic series chosen by newsID and
 * typeID. LoadNewsReadingChart copies its arguments into the fields, swaps in a fresh chart
 * control and calls GetDataAndDraw. GetDataAndDraw hands a remote query and a DrawGraph callback
 * to Utility.ExecuteAsync. The query fills either the string-keyed list (text X axis) or, for
 * newsID 3, the DateTime-keyed DepreseRateList (date axis). DrawGraph then reads whichever
 * collection matches newsID, applies isAbsolute, isMA and the grid flag, and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Services;
using ZedGraph;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfoAttribute("重大宏观数据图表")]
    [SmartPart]
    public partial class NewsReadingChart : JobView
    {
        /// <summary>
        /// The two end colours of the chart background gradient that both drawing paths in
        /// DrawGraph apply at 90 degrees.
        /// </summary>
        private Color lightColor = Color.FromArgb(252, 253, 255);
        private Color darkColor = Color.FromArgb(233, 242, 251);
        /// <summary>
        /// Until LoadNewsReadingChart runs, these defaults (newsID 0, typeID 0, all flags false)
        /// are what a draw would use.
        /// </summary>
        private int newsID = 0;
        private int beginDate = 0;
        private int endDate = 0;
        private int typeID = 0;
        private bool isAbsolute = false;
        private bool isMA = false;
        private int maValue = 0;
        private bool isMajorGridVisible = false;

        /// <summary>
        /// Builds only the designer layout; no data is fetched until LoadNewsReadingChart is
        /// called.
        /// </summary>
        public NewsReadingChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every call rebuilds the chart from scratch. A new ZedGraphControl brings an empty
        /// GraphPane, so curves that DrawGraph appends with AddCurve do not pile up on those from
        /// an earlier load.
        /// </summary>
        public void LoadNewsReadingChart(int newsID, int beginDate, int endDate, int typeID, bool isAbsolute, bool isMA, int maValue, bool isMajorGridVisible)
        {
            this.newsID = newsID;
            this.beginDate = beginDate;
            this.endDate = endDate;
            this.typeID = typeID;
            this.isAbsolute = isAbsolute;
            this.isMA = isMA;
            this.maValue = maValue;
            this.isMajorGridVisible = isMajorGridVisible;

            // The old control leaves Controls before the new one is added, so only one chart is
            // docked to Fill at a time.
            Controls.Remove(britezaGraphControl1);
            britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.britezaGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.britezaGraphControl1.Name = "britezaGraphControl1";
            this.britezaGraphControl1.ScrollGrace = 0;
            this.britezaGraphControl1.ScrollMaxX = 0;
            this.britezaGraphControl1.ScrollMaxY = 0;
            this.britezaGraphControl1.ScrollMaxY2 = 0;
            this.britezaGraphControl1.ScrollMinX = 0;
            this.britezaGraphControl1.ScrollMinY = 0;
            this.britezaGraphControl1.ScrollMinY2 = 0;
            this.britezaGraphControl1.Size = new System.Drawing.Size(603, 355);
            this.britezaGraphControl1.TabIndex = 0;
            // Unlike the designer setup, the rebuilt chart has zooming and its right-click menu
            // turned off.
            britezaGraphControl1.IsEnableZoom = false;
            britezaGraphControl1.IsShowContextMenu = false;
            this.Controls.Add(this.britezaGraphControl1);
            // Returns before the data arrives; drawing happens in the completion delegate given to
            // ExecuteAsync.
            GetDataAndDraw();
        }

        #region 属性
        /// <summary>
        /// These eight properties only read and write the backing fields. Setting one triggers no
        /// fetch or redraw, and LoadNewsReadingChart overwrites all eight from its own arguments.
        /// </summary>
        [TargetParameter("重大宏观数据ID")]
        public int NewsID
        {
            get { return newsID; }
            set { newsID = value; }
        }

        [TargetParameter("开始日期")]
        public int BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        [TargetParameter("结束日期")]
        public int EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// What typeID selects depends on newsID. For 3, the values 0, 1 and anything else pick
        /// three different series. For 4 it is ignored, and elsewhere 0 versus non-zero picks
        /// between two.
        /// </summary>
        [TargetParameter("类型：月度，季度，年度等")]
        public int TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }

        [TargetParameter("是否是绝对值")]
        public bool IsAbsolute
        {
            get { return isAbsolute; }
            set { isAbsolute = value; }
        }

        [TargetParameter("是否是移动平均")]
        public bool IsMA
        {
            get { return isMA; }
            set { isMA = value; }
        }

        [TargetParameter("移动平均值")]
        public int MAValue
        {
            get { return maValue; }
            set { maValue = value; }
        }

        [TargetParameter("是否显示网格")]
        public bool IsMajorGridVisible
        {
            get { return isMajorGridVisible; }
            set { isMajorGridVisible = value; }
        }

        /// <summary>
        /// Holds the series for every newsID except 3. The keys become the X text labels, and their
        /// enumeration order is the point order.
        /// </summary>
        private Dictionary<string, float> list = new Dictionary<string, float>();

        /// <summary>
        /// 利率及存储准备金
        /// </summary>
        private Dictionary<DateTime, float> DepreseRateList = new Dictionary<DateTime, float>();

        /// <summary>
        /// Built anew on each read from list, with the same keys and each value passed through
        /// Math.Abs, e.g. -2.5 becomes 2.5; list itself is left unchanged.
        /// </summary>
        private Dictionary<string, float> AbsoluteValueList
        {
            get
            {
                Dictionary<string, float> tmpList = new Dictionary<string, float>();
                foreach (string key in list.Keys)
                {
                    tmpList.Add(key, Math.Abs(list[key]));
                }

                return tmpList;
            }
        }

        /// <summary>
        /// Copies list's values in key order into a float array and passes the period maValue to
        /// Formula.MA. It then blanks the first maValue results with NaN, which ZedGraph treats as
        /// invalid and leaves unplotted. The source is list, not AbsoluteValueList, even when
        /// isAbsolute is set.
        /// </summary>
        private double[] MAValueList
        {
            get
            {
                List<float> tmpList = new List<float>();
                foreach (string key in list.Keys)
                {
                    tmpList.Add(list[key]);
                }

                float[] ma = Formula.MA(maValue, tmpList.ToArray());

                List<double> resultList = new List<double>();  //返回

                // For example, 10 results with maValue 3 give NaN at indexes 0 to 2 and the
                // averages at 3 to 9. If there are no more results than maValue, every entry is
                // NaN. Either way, the output is as long as ma.
                if (ma.Length > maValue)
                {
                    for (int i = 0; i < maValue; i++)
                    {
                        resultList.Add(double.NaN);
                    }
                    for (int i = maValue; i < ma.Length; i++)
                    {
                        resultList.Add(Convert.ToDouble(ma[i]));
                    }
                }
                else
                {
                    for (int i = 0; i < ma.Length; i++)
                    {
                        resultList.Add(double.NaN);
                    }
                }

                return resultList.ToArray();


            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Each fetch replaces only one of list or DepreseRateList. The other keeps whatever an
        /// earlier load left, and DrawGraph reads the matching one by newsID.
        /// </summary>
        private void GetDataAndDraw()
        {
            Utility.ExecuteAsync(delegate()
            {
                // An unknown newsID takes the default branch and fetches nothing. DrawGraph then
                // gives blank titles but still plots whatever list holds from before.
                switch (newsID)
                {
                    case 0:    //国内生产总值（GDP）
                        if (typeID == 0)   //年度
                            list = RemotingService.GetNewsReading().GetYearGDP(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetSeasonGDP(beginDate, endDate);
                        break;
                    case 1:    //消费者物价指标（CPI）
                        if (typeID == 0)  //月度
                            list = RemotingService.GetNewsReading().GetMonthCPI(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetYearCPI(beginDate, endDate);
                        break;
                    case 2:   //生产者价格指数（PPI）
                        if (typeID == 0)  //月度
                            list = RemotingService.GetNewsReading().GetMonthPPI(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetYearPPI(beginDate, endDate);
                        break;
                    // The only case that fills DepreseRateList; it is keyed by date rather than by
                    // label.
                    case 3:  //人民币利率及准备金率
                        if (typeID == 0)
                            DepreseRateList = RemotingService.GetNewsReading().GetRMBSavingRate(beginDate, endDate);
                        else if (typeID == 1)
                            DepreseRateList = RemotingService.GetNewsReading().GetRMBSaving(beginDate, endDate);
                        else
                            DepreseRateList = RemotingService.GetNewsReading().GetRMBLoanRate(beginDate, endDate);
                        break;
                    // The exchange rate has a single series, so typeID is not consulted.
                    case 4:  //人民币汇率
                        list = RemotingService.GetNewsReading().GetRMBExchRate(beginDate, endDate);
                        break;
                    case 5:  //海关进出口
                        if (typeID == 0)
                            list = RemotingService.GetNewsReading().GetYearExport(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetExport(beginDate, endDate);
                        break;
                    case 6:  //货币供应量（M2）
                        if (typeID == 0)
                            list = RemotingService.GetNewsReading().GetYearMoney(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetMoney(beginDate, endDate);
                        break;
                    case 7:  //外汇储备
                        if (typeID == 0)
                            list = RemotingService.GetNewsReading().GetYearForex(beginDate, endDate);
                        else
                            list = RemotingService.GetNewsReading().GetGoalForex(beginDate, endDate);
                        break;
                    default:
                        break;
                }
            },
            delegate()
            {
                DrawGraph();
            }, this);
        }

        /// <summary>
        /// Sets the titles and legend text by newsID, applies the grid flag, and picks raw or
        /// absolute values. It then draws either a text-axis line (with an optional moving average)
        /// or, for newsID 3, a date-ordinal line.
        /// </summary>
        private void DrawGraph()
        {
            GraphPane myPane = britezaGraphControl1.GraphPane;
            myPane.Border.IsVisible = false;  //设置 为 false 就不出现图表边框
            myPane.Border.Color = Color.Gray;
            Dictionary<string, float> tmpList;
            string Legend = string.Empty;

            switch (newsID)
            {
                case 0: //国内生产总值（GDP）
                    myPane.Title.Text = "国民生产总值(GDP)";
                    myPane.YAxis.Title.Text = "国民生产总值(亿元)";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "国民生产总值（年度）";
                    else
                        Legend = "国民生产总值（季度）";
                    break;
                case 1: //消费者物价指标（CPI）
                    myPane.Title.Text = "消费者物价指标(CPI)";
                    myPane.YAxis.Title.Text = "全国居民消费价格指数";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "全国居民消费价格指数（月度）";
                    else
                        Legend = "全国居民消费价格指数（年度）";
                    break;
                case 2: //生产者价格指数（PPI）
                    myPane.Title.Text = "生产者价格指数(PPI)";
                    myPane.YAxis.Title.Text = "全国食品零售价格指数";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "全国食品零售价格指数（月度）";
                    else
                        Legend = "全国食品零售价格指数（年度）";
                    break;
                case 3:   //利率及准备金率
                    myPane.Title.Text = "人民币利率及准备金率";
                    myPane.YAxis.Title.Text = "";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "人民币存款利率";
                    else if (typeID == 1)
                        Legend = "人民币存款准备金率";
                    else
                        Legend = "人民币贷款利率";
                    break;
                case 4:  //人民币汇率
                    myPane.Title.Text = "人民币汇率";
                    myPane.YAxis.Title.Text = "一美元折合人民币（期末数）(元)";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    Legend =  "一美元折合人民币（期末数）";
                    break;
                case 5: //海关进出口
                    myPane.Title.Text = "进出口";
                    myPane.YAxis.Title.Text = "进出口商品总额  单位：亿美元";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "海关进出口贸易-进出口商品总额-中国（年度） 单位：亿美元";
                    else
                        Legend = "海关进出口贸易-进出口商品总额-中国（月度） 单位：亿美元";
                    break;
                case 6: //货币供应量（M2）
                    myPane.Title.Text = "货币供应量";
                    myPane.YAxis.Title.Text = "货币和准货币（M2）(亿元)";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "货币和准货币（M2）（年度）";
                    else
                        Legend = "货币和准货币（M2）（月度）";
                    break;
                case 7://外汇储备
                    myPane.Title.Text = "外汇储备";
                    myPane.YAxis.Title.Text = "国家外汇储备(亿美元)";
                    myPane.XAxis.MajorGrid.IsVisible = true;
                    if (typeID == 0)
                        Legend = "国家外汇储备（年度）";
                    else
                        Legend = "国家外汇储备（月度）";
                    break;
                default:
                    myPane.Title.Text = "";
                    myPane.YAxis.Title.Text = "";
                    break;
            }

           
            myPane.XAxis.Title.Text = ""; //设置不显示标题
            // Applied after the switch, so this flag alone decides both grids, whatever the cases
            // set.
            if (isMajorGridVisible)
            {
                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MajorGrid.IsVisible = true;
            }
            else
            {
                myPane.YAxis.MajorGrid.IsVisible = false;
                myPane.XAxis.MajorGrid.IsVisible = false;
            }

            // Affects only the main curve of the text-axis path; the newsID 3 path reads
            // DepreseRateList directly.
            if (isAbsolute)
            {
                tmpList = AbsoluteValueList;
            }
            else
            {
                tmpList = list;
            }

            // Only newsID 3 carries DateTime keys; all other ids go down the text-axis path.
            if(newsID!=3)
            {
                #region 画线
                List<string> xValues = new List<string>();
                List<double> yValues = new List<double>();
                foreach (string key in tmpList.Keys)
                {
                    xValues.Add(key);
                    yValues.Add(tmpList[key]);
                }
                // With null X values, ZedGraph places points at ordinals 1, 2, 3… For example,
                // keys "2008","2009" become points 1 and 2, which the text axis labels in order.
                LineItem curve = myPane.AddCurve(Legend, null, yValues.ToArray(), Color.Red, SymbolType.Circle);
                curve.Symbol.Fill = new Fill(Color.Red);
                curve.Symbol.Size = 5;
                curve.Line.IsSmooth = false;
                curve.Line.Width = 2;

                if (isMA)
                {
                    // Shares the same ordinal X positions, so moving-average value i sits over
                    // label i. The legend gets the period appended, e.g. "(5)" for maValue 5.
                    LineItem maCurve = myPane.AddCurve(Legend + "移动平均(" + maValue + ")", null, MAValueList, Color.Green, SymbolType.Circle);
                    maCurve.Symbol.Fill = new Fill(Color.Green);
                    maCurve.Symbol.Size = 6;
                    maCurve.Line.IsSmooth = false;
                    maCurve.Line.Width = 2;
                }

                // xValues was filled in the same loop as yValues, so each label lines up with its
                // value.
                myPane.XAxis.Type = AxisType.Text;
                myPane.XAxis.Scale.TextLabels = xValues.ToArray();

                myPane.Chart.Fill = new Fill(lightColor, darkColor, 90);

                //强制设置 Axis 的范围
                britezaGraphControl1.AxisChange();

                // AxisChange just above recomputes the scale ranges from the new curves;
                // Invalidate then asks for a repaint with them.
                britezaGraphControl1.Invalidate();
                #endregion
            }
            else
            {
                #region 画图
                // This local shadows the list field; inside this block "list" means the point
                // list.
                PointPairList list = new PointPairList();

               
                
                foreach (DateTime time in DepreseRateList.Keys)
                {

                    // XDate turns each DateTime into ZedGraph's numeric date value for use as X.
                    double x = new XDate(time), y = DepreseRateList[time];

                    list.Add(x, y);
                }

                // The legend text gets " 单位%" appended; no moving-average curve is drawn on this
                // path even when isMA is set.
                LineItem curve = myPane.AddCurve(Legend + " 单位%", list, Color.Red, SymbolType.Circle);
                curve.Symbol.Fill = new Fill(Color.Red);
                curve.Symbol.Size = 5;
                curve.Line.Width = 2;
                curve.Line.IsSmooth = false;

                // DateAsOrdinal spaces the points evenly in order while labelling them with their
                // dates, so long gaps between rate changes do not stretch the chart.
                myPane.XAxis.Type = AxisType.DateAsOrdinal;
                myPane.Chart.Fill = new Fill(lightColor, darkColor, 90);
                // As on the text path, the axis ranges are recalculated before the repaint is
                // requested.
                britezaGraphControl1.AxisChange();
                britezaGraphControl1.Invalidate();

                #endregion
            }
        }
        #endregion

    }
}
