/*
 * Draws a bar chart of money flow, either per industry or per heavyweight stock, taking each data
 * set from the remoting service's GetLevel2DeepToDig calls. Four fields drive every view: style (1
 * to 4, set from the view radio buttons), selday (1, 5, 10 or 20 days, from the combo box),
 * markettype (from the market radio group) and dt (the date picked in dtSel). Each control handler
 * updates one of these and then assigns Style to itself. The Style setter fetches a fresh
 * DataTable into chartdt and calls DrawChart, which turns the rows into label and value lists and
 * rebuilds the ZedGraph pane.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    public partial class HYZJLX : UserControl
    {
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields back to back with no padding. Under
        /// CharSet.Unicode each ByValTStr character takes two bytes, so the unmanaged record is 4 +
        /// 1 + 12 + 34 + 10 × 4 = 91 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        private struct FundsIndustryItem
        {
            [MarshalAs(UnmanagedType.I4)]
            private int tradedate;
            [MarshalAs(UnmanagedType.I1)]
            private byte markettype;
            /// <summary>
            /// For ByValTStr, SizeConst counts characters including the terminating null, so at
            /// most 5 characters of the code are kept when marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            private string bkcode;
            /// <summary>
            /// Same rule as bkcode: 17 slots hold at most 16 characters of the name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            private string bkname;

            /// <summary>
            /// The ten floats that follow are absolute net inflows and their "opp" counterparts for
            /// the same periods, in declared order; the layout depends on this order.
            /// </summary>
            [MarshalAs(UnmanagedType.R4)]
            private float currnetin;
            [MarshalAs(UnmanagedType.R4)]
            private float prenetin;
            [MarshalAs(UnmanagedType.R4)]
            private float netin5;
            [MarshalAs(UnmanagedType.R4)]
            private float netin10;
            [MarshalAs(UnmanagedType.R4)]
            private float netin20;
            [MarshalAs(UnmanagedType.R4)]
            private float currnetinopp;
            [MarshalAs(UnmanagedType.R4)]
            private float prenetinopp;
            [MarshalAs(UnmanagedType.R4)]
            private float netin5opp;
            [MarshalAs(UnmanagedType.R4)]
            private float netin10opp;
            [MarshalAs(UnmanagedType.R4)]
            private float netin20opp;

            public int TradeDate
            {
                set { tradedate = value; }
                get { return tradedate; }
            }
            public byte MarketType
            {
                set { markettype = value; }
                get { return markettype; }
            }
            public string BKCode
            {
                set { bkcode = value; }
                get { return bkcode; }
            }
            public string BKName
            {
                set { bkname = value; }
                get { return bkname; }
            }
            public float CurrNetin
            {
                set { currnetin = value; }
                get { return currnetin; }
            }
            public float PreNetin
            {
                set { prenetin = value; }
                get { return prenetin; }
            }
            public float CurrNetin5
            {
                set { netin5 = value; }
                get { return netin5; }
            }

            public float CurrNetin10
            {
                set { netin10 = value; }
                get { return netin10; }
            }

            public float CurrNetinOpp
            {
                set { currnetinopp = value; }
                get { return currnetinopp; }
            }

            public float PreNetinOpp
            {
                set { prenetinopp = value; }
                get { return prenetinopp; }
            }

            public float CurrNetin5Opp
            {
                set { netin5opp = value; }
                get { return netin5opp; }
            }

            public float CurrNetin10Opp
            {
                set { netin10opp = value; }
                get { return netin10opp; }
            }



        };

        /// <summary>
        /// InitializeComponent must run first, because init touches cobSel. Setting its
        /// SelectedIndex raises cobSel_SelectedIndexChanged, which assigns Style = 0. No case
        /// matches 0, so nothing is fetched, chartdt stays null, DrawChart returns at once, and the
        /// null remoting field is never touched during construction.
        /// </summary>
        public HYZJLX()
        {
            InitializeComponent();
            init();
        }
        /// <summary>
        /// Legend names for the series in DrawChart: index 0 is the blue bar, index 1 the red bar,
        /// and index 2 the ratio curve, which is used only for style 1 with a 1-day period.
        /// </summary>
        List<string> labels = new List<string>();
        /// <summary>
        /// X-axis text labels, one per data row, in row order. These are industry names cut to 8
        /// characters, or stock names.
        /// </summary>
        List<string> market = new List<string>();
        /// <summary>
        /// Values for the first bar series: the previous-day figure for a 1-day period, otherwise
        /// the 5-, 10- or 20-day total.
        /// </summary>
        List<double> y = new List<double>();
        /// <summary>
        /// Values for the second bar series (the current-day figure). This list is filled only when
        /// selday is 1.
        /// </summary>
        List<double> y2 = new List<double>();
        /// <summary>
        /// Index change in percent for the line curve. It is filled only for style 1 with selday 1.
        /// </summary>
        List<double> y3 = new List<double>();

        /// <summary>
        /// Chart titles indexed by style - 1, so style must stay in the range 1 to 4.
        /// </summary>
        string[] stitle = { "行业资金流向", "行业相对资金流向","权重股资金流向","权重股相对资金流向" };

        /// <summary>
        /// Set through the RemotingService property. Every fetch in the Style setter dereferences
        /// it.
        /// </summary>
        RemotingService remoting = null;

        /// <summary>
        /// 0 until a view is chosen. 1 and 2 are the absolute and relative industry views; 3 and 4
        /// are the absolute and relative heavyweight-stock views.
        /// </summary>
        int style = 0;
        /// <summary>
        /// 1, 2 or 0 from the market radio group (Shanghai A, Shenzhen A, whole market). It is
        /// passed only to the industry queries.
        /// </summary>
        byte markettype = 1;
        /// <summary>
        /// Date as a yyyyMMdd integer. It stays 0 until the user picks a date, and 0 is what the
        /// service receives before then.
        /// </summary>
        int dt = 0;
        /// <summary>
        /// Only cobSel_SelectedIndexChanged changes this, so it is always 1, 5, 10 or 20. DrawChart
        /// has branches for exactly these values.
        /// </summary>
        int selday = 1;

        #region 扩展服务
        /// <summary>
        /// The attribute marks this setter for service injection; the control only stores the
        /// reference it receives.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                remoting = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Selecting the first item ("1日") raises SelectedIndexChanged, which sets selday to 1 and
        /// assigns Style.
        /// </summary>
        private void init()
        {
            cobSel.SelectedIndex = 0;
        }
        /// <summary>
        /// Rebuilds the pane from chartdt using style and selday. The switch fills labels, market,
        /// y, y2 and y3 and sets the axis titles; the tail then adds the bar and curve items and
        /// recomputes the scales.
        /// </summary>
        private void DrawChart()
        {
            // Nothing is cleared when there is no data, so the previous chart stays on screen.
            if (chartdt == null) return;

            // Curves and text objects are removed so that repeated calls do not stack series on
            // top of each other.
            britezaGraphControl1.GraphPane.CurveList.Clear();
            britezaGraphControl1.GraphPane.GraphObjList.Clear();
            britezaGraphControl1.Refresh();
            // Turns on tooltips that show point values when the mouse hovers over a point.
            britezaGraphControl1.IsShowPointValues = true;
            GraphPane pane = britezaGraphControl1.GraphPane;
            // A style of 0 is drawn as the industry view so that the stitle lookup below stays in
            // range.
            if (style == 0) style = 1;
            pane.Title.Text = stitle[style - 1];
            pane.Legend.Position = LegendPos.TopCenter;

            pane.XAxis.Title.IsVisible = false;
            pane.YAxis.Title.IsVisible = true;

            pane.YAxis.Title.FontSpec.Size = 10;
            pane.Y2Axis.Title.FontSpec.Size = 10;

            labels.Clear();
            market.Clear();
            y.Clear();
            y2.Clear();
            y3.Clear();
            // Per style, each row becomes one x-axis label and one value per series. Money columns
            // are divided by 100000000 to give 亿元 (2.5e9 becomes 25); ratio columns are multiplied
            // by 100 and rounded to 2 places (0.03456 becomes 3.46). A DBNull cell is plotted as
            // 0.
            switch (style)
            {
                case 1:
                    // The market selector applies only to the industry views, so it is shown for
                    // styles 1 and 2 and hidden for 3 and 4.
                    groupBox2.Visible = true;
                    if (selday == 1)
                    {
                        labels.Add("上日净流入（亿元）");
                        labels.Add("今日净流入（亿元）");
                        labels.Add("行业指数涨跌幅(%)");
                        pane.YAxis.Title.Text = "净流入（亿元）";
                        pane.Y2Axis.Title.Text = "涨跌幅(%)";
                        // Only this combination uses the right-hand axis, which carries the
                        // percentage curve; every other branch hides it.
                        pane.Y2Axis.IsVisible = true;
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            // Long industry names are cut to 8 characters to limit crowding on the
                            // rotated axis labels.
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["PreNetIn"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["PreNetIn"]) / 100000000, 2));
                            y2.Add(dr["CurrNetIn"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["CurrNetIn"]) / 100000000, 2));
                            // CurrUpDownRatio appears to be a fraction: 0.0125 becomes 1.25 on the
                            // percentage axis.
                            y3.Add(dr["CurrUpDownRatio"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["CurrUpDownRatio"]) * 100, 2));
                        }
                    }
                    else if (selday == 5)
                    {
                        labels.Add("5日净流入（亿元）");
                        pane.YAxis.Title.Text = "净流入（亿元）";
                        pane.Y2Axis.IsVisible = false;
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn5"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn5"]) / 100000000, 2));
                        }
                    }
                    else if (selday == 10)
                    {
                        labels.Add("10日净流入（亿元）");
                        pane.YAxis.Title.Text = "净流入（亿元）";
                        pane.Y2Axis.IsVisible = false;
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn10"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn10"]) / 100000000, 2));
                        }
                    }
                    else if (selday == 20)
                    {
                        labels.Add("20日净流入（亿元）");
                        pane.YAxis.Title.Text = "净流入（亿元）";
                        pane.Y2Axis.IsVisible = false;
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn20"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn20"]) / 100000000, 2));
                        }
                    }
                    break;
                case 2:
                    groupBox2.Visible = true;
                    // Relative values are all percentages, so a second axis is not needed in this
                    // view.
                    pane.Y2Axis.IsVisible = false;
                    if (selday == 1)
                    {
                        labels.Add("上日净流入");
                        labels.Add("今日净流入");
                        // This third label is added, but the curve that would use it is drawn only
                        // for style 1.
                        labels.Add("行业指数涨跌幅");
                        pane.YAxis.Title.Text = "相对净流入(%)";
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            // Opp columns are multiplied by 100 to match the "(%)" axis title, so
                            // 0.0789 becomes 7.89.
                            y.Add(dr["PreNetInOpp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["PreNetInOpp"]) * 100, 2));
                            y2.Add(dr["CurrNetInOpp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["CurrNetInOpp"]) * 100, 2));
                        }
                    }
                    else if (selday == 5)
                    {
                        labels.Add("5日净流入");
                        pane.YAxis.Title.Text = "相对净流入(%)";
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn5Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn5Opp"]) * 100, 2));
                        }
                    }
                    else if (selday == 10)
                    {
                        labels.Add("10日净流入");
                        pane.YAxis.Title.Text = "相对净流入(%)";
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn10Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn10Opp"]) * 100, 2));
                        }
                    }
                    else if (selday == 20)
                    {
                        labels.Add("20日净流入");
                        pane.YAxis.Title.Text = "相对净流入(%)";
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            string s = dr["BKName"].ToString();
                            if (s.Length > 8) s = s.Substring(0, 8);
                            market.Add(s);
                            y.Add(dr["NetIn20Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn20Opp"]) * 100, 2));
                        }
                    }
                    break;
                case 3:
                    // The stock tables are fetched with market 0, so the market radio group is
                    // hidden for these views.
                    groupBox2.Visible = false;
                    pane.YAxis.Title.Text = "净流入（亿元）";
                    pane.Y2Axis.IsVisible = false;
                    if (selday == 1)
                    {
                        labels.Add("上日净流入（亿元）");
                        labels.Add("今日净流入（亿元）");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            // Stock names are used as they come, with no 8-character cut.
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["PreNetIn"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["PreNetIn"]) / 100000000, 2));
                            y2.Add(dr["CurrNetIn"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["CurrNetIn"]) / 100000000, 2));
                        }
                    }
                    else if (selday == 5)
                    {
                        labels.Add("5日净流入（亿元）");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn5"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn5"]) / 100000000, 2));
                        }
                    }
                    else if (selday == 10)
                    {
                        labels.Add("10日净流入（亿元）");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn10"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn10"]) / 100000000, 2));
                        }
                    }
                    else if (selday == 20)
                    {
                        labels.Add("20日净流入（亿元）");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn20"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn20"]) / 100000000, 2));
                        }
                    }
                    break;
                case 4:
                    groupBox2.Visible = false;
                    pane.YAxis.Title.Text = "相对净流入(%)";
                    pane.Y2Axis.IsVisible = false;
                    if (selday == 1)
                    {
                        labels.Add("上日净流入");
                        labels.Add("今日净流入");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["PreNetInOpp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["PreNetInOpp"]) * 100, 2));
                            y2.Add(dr["CurrNetInOpp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["CurrNetInOpp"]) * 100, 2));
                        }
                    }
                    else if (selday == 5)
                    {
                        labels.Add("5日净流入");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn5Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn5Opp"]) * 100, 2));
                        }
                    }
                    else if (selday == 10)
                    {
                        labels.Add("10日净流入");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn10Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn10Opp"]) * 100, 2));
                        }
                    }
                    else if (selday == 20)
                    {
                        labels.Add("20日净流入");
                        foreach (DataRow dr in chartdt.Rows)
                        {
                            market.Add(dr["StockName"].ToString());
                            y.Add(dr["NetIn20Opp"] == DBNull.Value ? 0 : Math.Round(Convert.ToDouble(dr["NetIn20Opp"]) * 100, 2));
                        }
                    }
                    break;
            }
         
            // With selday 1 the previous-day and current-day series are drawn side by side; other
            // periods have a single series. labels must hold at least as many entries as the
            // indexes read here.
            if (selday == 1)
            {
                // A null X array makes ZedGraph number the points 1, 2, 3 and so on, which the
                // text axis pairs with the market entries in the same order.
                pane.AddBar(labels.ToArray()[0], null, y.ToArray(), System.Drawing.Color.Blue);
                pane.AddBar(labels.ToArray()[1], null, y2.ToArray(), System.Drawing.Color.Red);
                // The style 1 branch is the only one that fills y3 and a third label, so the curve
                // is added only here and is placed on Y2.
                if (style == 1 && selday == 1)
                {
                    CurveItem cur = pane.AddCurve(labels.ToArray()[2], null, y3.ToArray(), System.Drawing.Color.YellowGreen);
                    pane.Y2Axis.MajorGrid.IsVisible = true;
                    // Puts the Y2 scale labels inside the chart area.
                    pane.Y2Axis.Scale.Align = AlignP.Inside;
                    cur.IsY2Axis = true;
                }

                pane.XAxis.MajorGrid.IsVisible = true;
                pane.XAxis.MajorTic.IsBetweenLabels = true;
                // The text labels must match the order of the points in y and y2, because both are
                // built in one pass over chartdt.Rows.
                pane.XAxis.Scale.TextLabels = market.ToArray();
                pane.XAxis.Type = AxisType.Text;
                pane.XAxis.Scale.FontSpec.Size = 9;
                // An 85-degree angle sets the names almost upright so that many categories fit
                // across the axis.
                pane.XAxis.Scale.FontSpec.Angle = 85;
                // AxisChange recalculates the axis ranges from the new curves; without it the old
                // scale would still be used.
                britezaGraphControl1.AxisChange();

            }
            else
            {
                pane.AddBar(labels.ToArray()[0], null, y.ToArray(), System.Drawing.Color.Blue);

                pane.XAxis.MajorGrid.IsVisible = true;
                pane.XAxis.MajorTic.IsBetweenLabels = true;
                pane.XAxis.Scale.TextLabels = market.ToArray();
                pane.XAxis.Type = AxisType.Text;
                pane.XAxis.Scale.FontSpec.Size = 9;
                pane.XAxis.Scale.FontSpec.Angle = 85;

                britezaGraphControl1.AxisChange();
            }

        }
        #endregion

        #region 属性
        /// <summary>
        /// Assigning a value fetches data and redraws, so handlers assign Style = style to refresh
        /// after changing selday, dt or markettype. Styles 1 to 4 fetch data; any other value keeps
        /// the current chartdt.
        /// </summary>
        public int Style
        {
            set
            {
                style = value;
                // Checking a radio button that was not checked raises its CheckedChanged handler.
                // That handler assigns the same style again, so the nested call fetches and draws
                // before this call continues and does the same.
                switch (style)
                {
                    case 1:
                        // The view radio buttons come in pairs: the industry pair is shown for
                        // styles 1 and 2, and the heavyweight-stock pair for 3 and 4.
                        rbthy.Checked = true;                        
                        rbthy.Visible = true;
                        rbtxd.Visible = true;
                        rbtqzg.Visible = false;
                        rbtqzgxd.Visible = false;

                        // The last argument picks the relative (true) or absolute (false) figures;
                        // DrawChart reads the matching Opp or plain columns.
                        chartdt = remoting.GetLevel2DeepToDig().GetFundsIndustryLX(markettype, dt, selday, false);
                        break;
                    case 2:
                        rbtxd.Checked = true;                        
                        rbthy.Visible = true;
                        rbtxd.Visible = true;
                        rbtqzg.Visible = false;
                        rbtqzgxd.Visible = false;
                        chartdt = remoting.GetLevel2DeepToDig().GetFundsIndustryLX(markettype, dt, selday, true);
                        break;
                    case 3:
                        rbtqzg.Checked = true;
                        rbthy.Visible =false;
                        rbtxd.Visible =false;
                        rbtqzg.Visible = true;
                        rbtqzgxd.Visible = true;
                        // Heavyweight-stock data is always requested with market type 0, whatever
                        // the market radio group shows.
                        chartdt = remoting.GetLevel2DeepToDig().GetStockWeightLX((byte)0, dt, selday, false);
                        break;
                    case 4:
                        rbtqzgxd.Checked = true;
                        rbthy.Visible = false;
                        rbtxd.Visible = false;
                        rbtqzg.Visible = true;
                        rbtqzgxd.Visible = true;
                        chartdt = remoting.GetLevel2DeepToDig().GetStockWeightLX((byte)0, dt, selday, true);
                        break;
                }
                // The picker shows the trade date of the first returned row. Setting dtSel.Value
                // raises only ValueChanged, which does nothing, so this does not fetch again, and
                // the dt field is left unchanged.
                if (chartdt != null && chartdt.Rows.Count > 0)
                {
                    // TradeDate is read as an integer and passed through Functions.Convert with
                    // "-"; the resulting string is then parsed by Convert.ToDateTime.
                    dtSel.Value = Convert.ToDateTime(Functions.Convert(Convert.ToInt32(chartdt.Rows[0]["TradeDate"]), "-"));
                }
                // When the fetch returns null, chartdt is null, DrawChart returns early and only
                // the refresh below runs.
                DrawChart();
                britezaGraphControl1.Refresh();
            }
            get
            {
                return style;
            }
        }
        /// <summary>
        /// Setting this only stores the value. The change is applied the next time Style is
        /// assigned.
        /// </summary>
        public byte MarketType
        {
            set
            {
                markettype = value;
            }
            get
            {
                return markettype;
            }

        }

        /// <summary>
        /// The date last chosen in the picker, as yyyyMMdd, or 0 if none has been chosen.
        /// </summary>
        public int DT
        {
            get
            {
                return dt;
            }
        }

        /// <summary>
        /// The period in days that the current chart covers.
        /// </summary>
        public int SelDay
        {
            get
            {
                return selday;
            }
        }

        #endregion
        /// <summary>
        /// Adds one TextObj per point of a bar series. The label shows the point's Y value (or X
        /// value for the other bar base) and sits either at the middle of the bar or just past its
        /// end. Any earlier text objects are cleared first.
        /// </summary>
        private void CreateBarLabels(GraphPane pane, bool isBarCenter, string valueFormat)
        {
            // The Graphics object is used only to measure label text in pixels.
            Graphics g = Graphics.FromHwnd(this.Handle);

            // True when bars stand on the X axis, so bar heights run along the Y scale.
            bool isHorizontal = pane.BarSettings.Base == BarBase.X;

            // Labels are pushed off the bar end by 2% of the value-axis span. For example, a Y
            // scale from -10 to 40 gives an offset of 1.
            float offset;
            if (isHorizontal)
                offset = (float) (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min)*0.02f;
            else
                offset = (float) (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min)*0.02f;

            // Index 0 takes the position of the first bar in a cluster when computing centers.
            int barIndex = 0;        // bar index & total number of bars
            ValueHandler vh = new ValueHandler(pane, true);
            SizeF size;

            Font fnt=new Font(this.Font.FontFamily ,12);

            // get the clusterBar
             CurveItem curve;
             // With more than one curve the second one is labelled, for example the current-day
             // bars. At least one curve must be present, or the indexer throws.
             if (pane.CurveList.Count > 1)
             {
                 curve = pane.CurveList[1];
             }
             else
             {
                 curve = pane.CurveList[0];
             }
             // Only a BarItem gets labels; for a line curve the method adds nothing.
             BarItem barCurve = curve as BarItem;
            if (barCurve != null)
            {
                    IPointList iPointList = curve.Points;

                    // remove old TextObjs
                    pane.GraphObjList.Clear();

                    // for each point, add a TextObj at the baseline
                    for (int i = 0; i < iPointList.Count; i++)
                    {
                        // Get the values at the base of the bar cluster
                        double value, baseVal, lowVal;
                        // lowVal is the end of the bar and baseVal its base, in scale units; the
                        // label position is worked out from these.
                        vh.GetValues(curve, i, out value, out baseVal, out lowVal);

                        // compute the center of the bar.
                        float centerVal =(float)
                            vh.BarCenterValue(barCurve, barCurve.GetBarWidth(pane),i, value, barIndex);

                        // Format the text
                        string label =
                            (isHorizontal ? iPointList[i].Y : iPointList[i].X).ToString();

                        // default location for the label is on the baseline
                        float locVal;

                        // Center bar labels
                        if (isBarCenter)
                              locVal =
                           (float) (lowVal + baseVal)/2.0f;
                         else
                        {
                               // For positive valued bars, put the label just above the
                               // the top of the bar
                               if (lowVal >= 0)
                                      locVal = (float)lowVal + offset;
                                 else
                                  locVal = (float)lowVal - offset * 2;

                        }
 
                        // Get the height of the text given the font
                        size = g.MeasureString(label, fnt);

                        // Which scale receives the category position and which receives the value
                        // position depends on the bar base.
                        TextObj text;
                        // The label is shifted left by a quarter of its width in inches. For
                        // example, 40 px at 96 dpi gives 40 / 96 / 4 ≈ 0.104 scale units.
                        if (isHorizontal)
                        {
                            // center the text between the base of this bar & its neighbors
                            centerVal -= (size.Width/g.DpiX)/4.0f;

                            // X is the bar center and Y is the value-side position worked out
                            // above.
                            text = new TextObj(label, centerVal, locVal);
                        }
                        else
                        {
                                // With bars on the Y axis the two coordinates swap places.
                                text = new TextObj(label, locVal, centerVal);
                        }

                        // The "@" prefix selects the vertical-writing form of the font family.
                        text.FontSpec.Family = "@宋体";
                        text.FontSpec.Size = 8f;
                        text.FontSpec.FontColor = Color.Red;
                        // Align the text such that it is vertically centered on its location
                        text.Location.CoordinateFrame = CoordType.AxisXYScale;
                        // These assignments replace the size 8 and red colour set just above, so
                        // labels end up 12-point and black.
                        text.FontSpec.Size = 12;
                        text.FontSpec.FontColor = Color.Black;
                    
                        // Centered bars get centered text; otherwise the text starts at the offset
                        // point and runs outward.
                        text.Location.AlignH = isBarCenter ? AlignH.Center : AlignH.Left;
                        text.Location.AlignV = AlignV.Center;
                        text.FontSpec.Border.IsVisible = false;
                        // No background
                        text.FontSpec.Fill.IsVisible = false;

                        // Added to the pane's object list, which DrawChart clears at the start of
                        // every redraw.
                        pane.GraphObjList.Add(text);
                    }
            }

    }

        /// <summary>
        /// Unchecking also raises this event, so the Checked test keeps only the newly selected
        /// button from refreshing.
        /// </summary>
        private void rbtqzg_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtqzg.Checked) 
                Style = 3;
        }

        private void rbtqzgxd_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtqzgxd.Checked) 
                Style = 4;
        }

        private void rbthy_CheckedChanged(object sender, EventArgs e)
        {
            if (rbthy.Checked)
                Style = 1;
        }

        private void rbtxd_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtxd.Checked)
                Style = 2;
        }

        /// <summary>
        /// Maps the combo index to a day count: 0→1, 1→5, 2→10, 3→20. Any other index leaves selday
        /// unchanged.
        /// </summary>
        private void cobSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cobSel.SelectedIndex == 0) selday = 1;
            else if (cobSel.SelectedIndex == 1) selday = 5;
            else if (cobSel.SelectedIndex == 2) selday = 10;
            else if (cobSel.SelectedIndex == 3) selday = 20;

            // Reassigning the current style refetches the data for the new period and redraws.
            Style = style;
        }

        /// <summary>
        /// Changes to dtSel.Value made by code in the Style setter arrive here and trigger nothing;
        /// a refetch happens only on CloseUp.
        /// </summary>
        private void dtSel_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the user closes the calendar drop-down.
        /// </summary>
        private void dtSel_CloseUp(object sender, EventArgs e)
        {
            // The date is turned into an integer, so a date written as eight digits in yyyyMMdd
            // form becomes that eight-digit number.
            dt = Convert.ToInt32(dtSel.Value.ToString("yyyyMMdd"));
            DrawChart();
            // dt must be set before this assignment, because the setter passes dt to the service
            // when it refetches.
            Style = style;
        }

        private void britezaGraphControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GraphPane pane = britezaGraphControl1.GraphPane;
        }

        /// <summary>
        /// The three market Click handlers share the same body. Each reads the checked state of all
        /// three buttons, so the result does not depend on which button was clicked.
        /// </summary>
        private void rbtSH_Click(object sender, EventArgs e)
        {
            // Shanghai A maps to 1, Shenzhen A to 2, and the whole-market button to 0.
            if (rbtSH.Checked)
            { MarketType = (byte)1; }
            else if (rbtSZ.Checked)
            { MarketType = (byte)2; }
            else
                MarketType = (byte)0;
            // Reapplying the style refetches with the new market type. For styles 3 and 4 the
            // market type is not used.
            Style = style;
        }

        private void rbtSZ_Click(object sender, EventArgs e)
        {
            if (rbtSH.Checked)
            { MarketType = (byte)1; }
            else if (rbtSZ.Checked)
            { MarketType = (byte)2; }
            else
                MarketType = (byte)0;
            Style = style;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            if (rbtSH.Checked)
            {MarketType = (byte)1;}
            else if (rbtSZ.Checked)
            { MarketType = (byte)2; }
            else
                MarketType = (byte)0;
            Style = style;
        }
    }
}
