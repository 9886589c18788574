/*
 * Charts A-share net capital inflow for the exchange picked by the radio buttons, up to the picker
 * date. ShowData fetches a table through the injected RemotingService, totals the daily net inflow
 * for the header labels and plots three things: daily values as square markers, the exchange index
 * on a second Y axis, and a smoothed inflow curve split into filled positive and negative areas.
 * The smoothing fits a cubic through each run of four daily values by solving a 4x4 system with
 * FourPoints, which keeps its pivot bookkeeping in shared field arrays. ShowData runs on Load, on
 * radio-button clicks and when the date picker closes. ZedGraph's point-value event drives a
 * bordered label tooltip, which mouse moves position and a short timer hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data ;
using BRITEZA.XTrend.Data;
using ZedGraph;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Modules
{
    [SmartPartAttribute]
    public partial class AGLJJLR : UserControl
    {
        //矩阵求解
        int[] IPIV = new int[49];
        /// <summary>
        /// INDXR and INDXC record, for each elimination step of FourPoints, which row and column
        /// the pivot came from, so the column swaps can be undone afterwards; like IPIV they are
        /// sized 49, which caps N at 48.
        /// </summary>
        int[] INDXR = new int[49];
        int[] INDXC = new int[49];
        /// <summary>
        /// Trade date of each plotted item, indexed the same way as the daily-flow and index curve
        /// points, so the tooltip can find a date from a point index; more than 1000 items would
        /// run past the end of the array.
        /// </summary>
        int[] pubTradeDate = new int[1000];
        /// <summary>
        /// Set only through the injected RemotingService property; if it is still null when
        /// ShowData runs, the call inside its try block throws and the user sees the
        /// download-failure message.
        /// </summary>
        RemotingService remoting = null;
 
        public AGLJJLR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only injection point for the service; it has to be set before the control loads,
        /// because Form1_Load fetches data straight away.
        /// </summary>
        [ServiceDependencyAttribute]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }
        
       

        /// <summary>
        /// 四点平滑算法函数
        /// 计算4个点的多项式系数，进行多项式插值
        /// </summary>
        /// <param name="A"> 参数1：四个变量构成的数组</param>
        /// <param name="N"> 参数2：消元方程个数</param>
        /// <param name="B"> 参数3：存储方程系数的数组</param>
        public void FourPoints(float[,] A, int N, float[] B)
        {
            // Gauss-Jordan elimination with full pivoting. N is the highest index, not the size,
            // so ShowData passes 3 for a 4x4 system. On return B holds the solution and A has been
            // replaced by its inverse; a zero pivot makes PIVINV infinite through float division
            // rather than throwing.
            int ICOL = 0;
            int IROW = 0;

            int J = 0;
            int K = 0;
            int L = 0;

            float BIG = 0;
            float DUM = 0;
            float PIVINV = 0;

            // IPIV marks columns already used as pivots; it must be cleared on every call because
            // the array is a shared field.
            for (J = 0; J <= N; J++)
            {
                IPIV[J] = 0;
            }

            for (int I = 0; I <= N; I++)
            {

                // Searches every row and column not yet pivoted for the entry of largest
                // magnitude; because the test is >=, ties go to the last candidate found.
                BIG = 0;
                for (J = 0; J <= N; J++)
                {
                    if (IPIV[J] != 1)
                    {
                        for (K = 0; K <= N; K++)
                        {
                            if (IPIV[K] == 0)
                            {
                                if (Math.Abs(A[J, K]) >= BIG)
                                {
                                    BIG = Math.Abs(A[J, K]);
                                    IROW = J;
                                    ICOL = K;
                                }
                            }
                        }
                    }
                }

                IPIV[ICOL] = IPIV[ICOL] + 1;

                // Swapping rows puts the pivot on the diagonal at (ICOL, ICOL); B is swapped too
                // so each right-hand side stays with its equation.
                if (IROW != ICOL)
                {
                    for (L = 0; L <= N; L++)
                    {
                        DUM = A[IROW, L];
                        A[IROW, L] = A[ICOL, L];
                        A[ICOL, L] = DUM;
                    }

                    DUM = B[IROW];
                    B[IROW] = B[ICOL];
                    B[ICOL] = DUM;

                }

                INDXR[I] = IROW;
                INDXC[I] = ICOL;

                // Setting the pivot to 1 before scaling the row leaves PIVINV in that slot, which
                // builds the inverse in place of A.
                PIVINV = 1 / A[ICOL, ICOL];
                A[ICOL, ICOL] = 1;

                for (L = 0; L <= N; L++)
                {
                    A[ICOL, L] = A[ICOL, L] * PIVINV;
                }

                B[ICOL] = B[ICOL] * PIVINV;

                // Clears column ICOL from every other row; zeroing A[K, ICOL] first likewise
                // leaves the inverse entry there after the subtraction.
                for (K = 0; K <= N; K++)
                {
                    if (K != ICOL)
                    {
                        DUM = A[K, ICOL];
                        A[K, ICOL] = 0;
                        for (L = 0; L <= N; L++)
                        {
                            A[K, L] = A[K, L] - A[ICOL, L] * DUM;
                        }

                        B[K] = B[K] - B[ICOL] * DUM;
                    }
                }
            }

            // Undoes the column interchanges in reverse step order, so that A ends as the inverse
            // of the original matrix; ShowData only reads B.
            L = N;
            while (L >= 0)
            {
                if (INDXR[L] != INDXC[L])
                {
                    for (K = 0; K <= N; K++)
                    {
                        DUM = A[K, INDXR[L]];
                        A[K, INDXR[L]] = A[K, INDXC[L]];
                        A[K, INDXC[L]] = DUM;
                    }
                }
                L--;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            britezaGraphControl1.IsShowContextMenu = false;
            ShowData();
        }

        private void ShowData()
        {
            britezaGraphControl1.GraphPane.CurveList.Clear();
            britezaGraphControl1.GraphPane.GraphObjList.Clear();
            britezaGraphControl1.Refresh();
            britezaGraphControl1.IsShowPointValues = true;
            // Inputs are disabled while loading and re-enabled on every exit path below.
            rbShangHai.Enabled = false;
            rbShenZhen.Enabled = false;

            lblTodayInFlow.Text = "当日资金流入: 0.00（亿元）";
            lblTotalInFlow.Text = "累计资金流入: 0.00（亿元）";
            dtpToDate.Enabled = false;

            AInFlowData obj = new AInFlowData();
            AInFlowDataItem objItem = new AInFlowDataItem();
            int iDate = -1;

            iDate = Functions.ConvertDateToInt(dtpToDate.Value);
            DataTable dt = null;
            try
            {
                // The all-market choice passes exchange code 0.
                if (rbShangHai.Checked)
                {
                    dt = remoting.GetLevel2DeepToDig().GetAccNetInA(Const.ExchangeOfSHA, iDate, -1);
                }
                else if (rbShenZhen.Checked)
                {
                    dt = remoting.GetLevel2DeepToDig().GetAccNetInA(Const.ExchangeOfSZA, iDate, -1);
                }
                else
                {
                    dt = remoting.GetLevel2DeepToDig().GetAccNetInA((byte)0, iDate, -1);
                }
            }
            catch
            {
                MessageBox.Show("数据下载失败。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                rbShangHai.Enabled = true;
                rbShenZhen.Enabled = true;
                dtpToDate.Enabled = true;
                britezaGraphControl1.AxisChange();
                britezaGraphControl1.Invalidate();

                 return;
            }         

            // Two or fewer rows count as no data. Three or more rows give y11 at least four
            // entries, so the smoothing loop runs at least once.
            if (dt.Rows.Count <= 2)
            {
                MessageBox.Show("没有符合条件的数据。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                rbShangHai.Enabled = true;
                rbShenZhen.Enabled = true;
                dtpToDate.Enabled = true;
                britezaGraphControl1.AxisChange();
                britezaGraphControl1.Invalidate();
                return;
            }

            float dAddValue = 0.0f;
            float dayAddValue = 0.0f;
            float tempValue = 0f;
            DataRow r = null;
            //添加数据
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // Rows are read from last to first, so obj holds them in reverse table order. A
                // value that fails to parse counts as 0, and dividing by 100000000 gives the 亿元
                // unit shown in the labels.
                r = dt.Rows[i];
                objItem.TradeDate = Convert.ToInt32(r["tradedate"]);
                float.TryParse(r["IndexA"].ToString(), out tempValue);
                objItem.IndexValue = tempValue;
                tempValue = 0;
                float.TryParse(r["CurrNetIn"].ToString(), out tempValue);
                objItem.DayInFlowValue = tempValue / 100000000f;
                // Summing every row's daily value gives the cumulative total.
                dAddValue += tempValue / 100000000f;
                obj.Add(objItem);
            }
            if (obj.Items.Count > 0)
            {
                // The last item supplies the day's inflow, and the date picker is moved to that
                // item's trade date.
                dayAddValue = obj.Items[obj.Items.Count - 1].DayInFlowValue;
                DateTime dTemp = dtpToDate.Value;
                DateTime.TryParse(Functions.Convert(obj.Items[obj.Items.Count - 1].TradeDate, "-"), out dTemp);
                dtpToDate.Value = dTemp;
            }
            lblTotalInFlow.Text = "累计资金流入: " + dAddValue.ToString("F2") + "（亿元）";
            lblTodayInFlow.Text = "当日资金流入: " + dayAddValue.ToString("F2") + "（亿元）";

            GraphPane pane = britezaGraphControl1.GraphPane;
            pane.Title.IsVisible = false;
            pane.Legend.Border.IsVisible = false;
            //定义数据
            string[] dates = new string[obj.Items.Count];
            double[] y1 = new double[obj.Items.Count];
            // y11 has one extra slot repeating the last value, so the four-point windows reach the
            // final item: with 5 items, y11 holds 6 entries and the windows are k = 0, 1 and 2.
            double[] y11 = new double[obj.Items.Count + 1];
            double[] indexValue = new double[obj.Items.Count];

            for (int k = 0; k < obj.Items.Count; k++)
            {
                dates[k] = obj.Items[k].TradeDate.ToString();
                pubTradeDate[k] = obj.Items[k].TradeDate;
                y1[k] = obj.Items[k].DayInFlowValue;
                y11[k] = obj.Items[k].DayInFlowValue;
                indexValue[k] = obj.Items[k].IndexValue;
            }
            y11[obj.Items.Count] = obj.Items[obj.Items.Count - 1].DayInFlowValue;
            ///四点平滑算法
            float[,] A = new float[4, 4];
            float[] B = new float[4];
            int j = 0;
            int TValue = 0;
            float value1 = 0f;
            PointPairList p11 = new PointPairList();

            //把柱形图宽度保留,并调整柱形图的位置,计算出每个柱形点组在整个图形上所占的宽度
            int iEach = (int)britezaGraphControl1.GraphPane.Chart.Rect.Width / (obj.Items.Count);

            // Each item gets iEach pixels of x: the chart width divided by the item count,
            // truncated (600 px over 30 items gives 20). Each pass fits a cubic through the four
            // points at x = k·iEach up to (k+3)·iEach.
            for (int k = 0; k <= y11.Length - 4; k++)
            {
                // Each row of A is [1, x, x², x³], so after FourPoints, B holds the coefficients
                // of y = B0 + B1·x + B2·x² + B3·x³.
                A[0, 0] = 1;
                A[1, 0] = 1;
                A[2, 0] = 1;
                A[3, 0] = 1;

                A[0, 1] = k * iEach;
                A[1, 1] = (k + 1) * iEach;
                A[2, 1] = (k + 2) * iEach;
                A[3, 1] = (k + 3) * iEach;

                A[0, 2] = k * iEach * k * iEach;
                A[1, 2] = (k + 1) * iEach * (k + 1) * iEach;
                A[2, 2] = (k + 2) * iEach * (k + 2) * iEach;
                A[3, 2] = (k + 3) * iEach * (k + 3) * iEach;

                A[0, 3] = k * iEach * k * iEach * k * iEach;
                A[1, 3] = (k + 1) * iEach * (k + 1) * iEach * (k + 1) * iEach;
                A[2, 3] = (k + 2) * iEach * (k + 2) * iEach * (k + 2) * iEach;
                A[3, 3] = (k + 3) * iEach * (k + 3) * iEach * (k + 3) * iEach;

                B[0] = (float)y11[k];
                B[1] = (float)y11[k + 1];
                B[2] = (float)y11[k + 2];
                B[3] = (float)y11[k + 3];

                FourPoints(A, 3, B);

                // The first window draws from its first point to its third; later windows draw
                // only between their second and third points, and the shared end x is added twice.
                // With iEach 20, k=0 covers m 0..40 and k=1 covers 40..60.
                if (k == 0)
                {
                    for (int m = k * iEach; m <= (k + 2) * iEach; m++)
                    {
                        value1 = B[0] + B[1] * m + B[2] * m * m + B[3] * m * m * m;
                        // Samples are truncated toward zero to whole 亿元.
                        TValue = (int)Math.Truncate(value1);
                        p11.Add(m, TValue);
                    }
                }
                else
                {
                    for (int m = (k + 1) * iEach; m <= (k + 2) * iEach; m++)
                    {
                        value1 = B[0] + B[1] * m + B[2] * m * m + B[3] * m * m * m;
                        TValue = (int)Math.Truncate(value1);
                        p11.Add(m, TValue);
                    }
                }
            }

            double[] pp11 = new double[p11.Count];
            double[] pp12 = new double[p11.Count];
            

            for (int i = 0; i < p11.Count; i++)
            {
                // Splits the samples into a non-negative series and a non-positive series, so each
                // can be filled separately with its own colour.
                pp11[i] = p11[i].Y >= 0 ? p11[i].Y : 0;
                pp12[i] = p11[i].Y <= 0 ? p11[i].Y : 0;
            }


            ///底层隐藏的粗细线

            //柱形线系列
            LineItem myCurve = pane.AddCurve("流入流出", null, y1, System.Drawing.Color.GreenYellow, SymbolType.Square);
            // The line is hidden so only the square markers show; the curve stays selectable so
            // hovering it triggers the tooltip.
            myCurve.Line.IsVisible = false;
            myCurve.IsSelectable = true;
            myCurve.Line.IsSmooth = true;

            //指数平滑曲线系列
            LineItem myCurve2 = null;
            // Curve label texts are matched in the PointValueEvent switch, so changing them here
            // also changes which tooltips appear.
            if (rbShangHai.Checked)
            {
                myCurve2 = pane.AddCurve("上证指数", null, indexValue, Color.FromArgb(140, 208, 221), SymbolType.Triangle);
            }
            else if (rbShenZhen.Checked)
            {
                myCurve2 = pane.AddCurve("深证指数", null, indexValue, Color.FromArgb(140, 208, 221), SymbolType.Triangle);
            }
            else
            {
                myCurve2 = pane.AddCurve("指数", null, indexValue, Color.FromArgb(140, 208, 221), SymbolType.Triangle);
            }
            LineItem myCurve3 = pane.AddCurve("流入", null, pp11, Color.FromArgb(239, 191, 203), SymbolType.None);
            LineItem myCurve4 = pane.AddCurve("流出", null, pp12, Color.FromArgb(187, 236, 174), SymbolType.None);

            //设置第一条曲线属性
            myCurve2.IsY2Axis = true;
            myCurve2.Line.IsSmooth = true;
            myCurve2.Line.Width = 2;
            //设置第二,三条曲线属性
            myCurve3.IsX2Axis = true;
            myCurve3.Line.Width = 0;
            myCurve3.Label.IsVisible = false;
            myCurve3.IsSelectable = false;
            myCurve4.Label.IsVisible = false;
            myCurve4.IsX2Axis = true;
            // The smoothed curves sit on the X2 axis, which spans their sample indices from 1 to
            // the sample count, independent of the date-labelled X axis.
            pane.X2Axis.Scale.Min = 1;
            pane.X2Axis.Scale.Max = pp11.Length;
            //设置坐标属性
            pane.XAxis.Title.IsVisible = false;
            pane.XAxis.Title.Text = "日期";
            pane.XAxis.MinorTic.IsInside = false;
            pane.XAxis.MinorTic.IsOutside = false;
            pane.XAxis.Scale.Min = 1;
            pane.XAxis.Scale.Max = obj.Items.Count;
            // A text axis labels each item position with its trade date.
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = dates;

            pane.Y2Axis.IsVisible = true;
            pane.Y2Axis.Scale.MagAuto = false;
            pane.Y2Axis.MinorTic.IsOutside = false;
            pane.Y2Axis.MinorTic.IsInside = false;
            if (rbShangHai.Checked)
            {
                pane.Y2Axis.Title.Text = "上证指数";
            }
            else if (rbShenZhen.Checked)
            {
                pane.Y2Axis.Title.Text = "深证指数";
            }
            else
            {
                pane.Y2Axis.Title.Text = "指数";
            }
            pane.Y2Axis.Title.IsVisible = true;
            pane.YAxis.Scale.MagAuto = false;
            pane.YAxis.MinorTic.IsOutside = false;
            pane.YAxis.MinorTic.IsInside = false;
            pane.YAxis.Title.Text = "流入流出值（亿元）";
            //底部曲线1属性
           myCurve3.Line.Fill = new Fill(Color.FromArgb(255, 44, 95));

            //底部曲线2属性
            myCurve4.Line.Fill = new Fill(Color.FromArgb(119, 251, 88));
            // AxisChange recomputes the scales for the new curves before Invalidate repaints.
            britezaGraphControl1.AxisChange();
            britezaGraphControl1.Invalidate();
            rbShangHai.Enabled = true;
            rbShenZhen.Enabled = true;
            dtpToDate.Enabled = true;
        }

        private void rbShenZhen_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbShangHai_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloading happens here and not in ValueChanged, because ShowData assigns
        /// dtpToDate.Value, and a reload on ValueChanged would run ShowData again whenever that
        /// assignment changed the date.
        /// </summary>
        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            ShowData();
        }

        private void rbShenZhen_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void rbShangHai_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void rbAllExchange_Click(object sender, EventArgs e)
        {
            ShowData();
        }

        private void britezaGraphControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // Flips the tooltip to the left of the cursor when placing it to the right would pass
            // the graph's right edge.
            if (lblToolTip.Width + e.X - britezaGraphControl1.Left > britezaGraphControl1.Width)
            {
                lblToolTip.Left = e.X - britezaGraphControl1.Left - lblToolTip.Width;
            }
            else
            {
                lblToolTip.Left = e.X - britezaGraphControl1.Left;
            }
            // e.Y is relative to the graph, which is docked below panel2 inside panel1, so adding
            // panel2.Height converts to panel1 coordinates; subtracting the label height and 5
            // sets the label just above the cursor.
            lblToolTip.Top = e.Y - lblToolTip.Height + panel2.Height - 5;
        }

        private void britezaGraphControl1_Load(object sender, EventArgs e)
        {

        }

        private bool britezaGraphControl1_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Returning false lets ZedGraph carry on with its default mouse-move handling.
            return false;
        }

        /// <summary>
        /// Hides the tooltip once no point-value event has restarted the timer within its interval.
        /// </summary>
        private void tmrToolTip_Tick(object sender, EventArgs e)
        {
            lblToolTip.Visible = false;
            tmrToolTip.Enabled = false;
        }

        private string britezaGraphControl1_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            double x;
 	        double y;
 	        double yError = -1;

	        // Bar-type curves with a non-X base have their axes swapped; the curves here are
	        // LineItems, so the else branch applies.
	        ValueHandler valueHandler = new ValueHandler( pane, false );
	        //对条形图绘制成垂直于水平两种情况的处理都做了判断
	        if( (curve is BarItem || curve is ErrorBarItem || curve is HiLowBarItem) &&
			        pane.BarSettings.Base != BarBase.X )
		        valueHandler.GetValues( curve, iPt, out y, out yError, out x );
	        else
		        valueHandler.GetValues( curve, iPt, out x, out yError, out y );

            lblToolTip.Visible = true;
            // Disabling and then re-enabling restarts the countdown, so the label stays visible
            // while events keep arriving.
            tmrToolTip.Enabled = false;
            tmrToolTip.Enabled = true;
            // iPt matches pubTradeDate only for curves with one point per item in item order,
            // which is why only the index and daily-flow curves have cases; other curves leave the
            // text unchanged.
            switch (curve.Label.Text)
            {
                case "指数":
                    lblToolTip.Text = "(日期: " + pubTradeDate[iPt].ToString() + ", 指数:" + y.ToString("0.00") + " )";
                    break;
                case "上证指数":
                    lblToolTip.Text = "(日期: " + pubTradeDate[iPt].ToString() + ", 上证指数:" + y.ToString("0.00") + " )";
                    break;
                case "深证指数":
                    lblToolTip.Text = "(日期: " + pubTradeDate[iPt].ToString() + ", 深证指数:" + y.ToString("0.00") + " )";
                    break;
                case "流入流出":
                    lblToolTip.Text = "(日期: " + pubTradeDate[iPt].ToString() + ", 净流入:" + y.ToString("0.00") + " )";
                    break;
            }
            // The empty string leaves ZedGraph's own tooltip without text, so the bordered label
            // is what the user sees.
            return "";
        }

        public void lblToolTip_Paint(object sender, PaintEventArgs e)
        {
            // The label has no border of its own, so one is drawn around its client area on every
            // paint.
            ControlPaint.DrawBorder(e.Graphics, lblToolTip.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }

    }
}
