/*
 * Shows one security's rating counts as a horizontal bar chart, with five text categories on the Y
 * axis. InitInvestGradeDiagram swaps in a fresh ZedGraphControl, styles an empty pane, then calls
 * GetDataAndDraw. GetDataAndDraw loads a DataTable through RemotingService in the background. On
 * completion it reads the first row's five columns, adds one bar curve and calls CreateBarLabels
 * to print each value beside its bar. The graph control field is the shared state: each load
 * captures it at start and drops its result if Init has replaced it since.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace BRITEZA.XTrend.Modules
{
    using ZedGraph;

    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.Controls;

    using BRITEZA.RENRILIN.MVC.SmartParts;
    using BRITEZA.RENRILIN.MVC.WinForms;

    /// <summary>
    /// 近一季投资评级
    /// </summary>
    [SmartPart()]
    [CombineInfo("近一季投资评级统计")]
    public class InvestGradeDiagram : JobView
    {
        #region 字段

        /// <summary>
        /// Set by the property or by InitInvestGradeDiagram; GetDataAndDraw copies it at start, so
        /// a change mid-load does not alter that load's query.
        /// </summary>
        private string securityID;
        /// <summary>
        /// Replaced on every InitInvestGradeDiagram call; its identity is what pending loads
        /// compare against to detect a stale result.
        /// </summary>
        private ZedGraph.ZedGraphControl britezaGraphControl1;
        private DataTable dt = new DataTable();
        /// <summary>
        /// Gradient ends for the chart background fill, drawn at 90 degrees.
        /// </summary>
        private Color lightColor = Color.FromArgb(252, 253, 255);
        private Color darkColor = Color.FromArgb(233, 242, 251);
        private System.ComponentModel.IContainer components = null;

        #endregion    

        #region 构造函数

        public InvestGradeDiagram()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性

        [TargetParameter("证券代码")]
        public string SecurityID
        {
            get { return securityID; }
            // Null becomes empty, so the field is never null through this setter;
            // InitInvestGradeDiagram writes the field directly and bypasses this.
            set { securityID = value ?? string.Empty; }
        }

        #endregion

        #region 重载

        #region DoJob

        private void GetDataAndDraw()
        {
            // Copies taken before the async call pin the target control and ID for this load;
            // loaded is written by the background delegate and read by the completion delegate.
            ZedGraph.ZedGraphControl targetControl = britezaGraphControl1;
            string loadSecurityID = securityID;
            DataTable loaded = null;
            Utility.ExecuteAsync(
            delegate
            {
                loaded = RemotingService.GetOrganizationResearcher().GetInvestGradeDiagram(loadSecurityID);
            },
            delegate
            {
				// A load started for an earlier security is dropped once a newer chart has replaced it.
				if (targetControl != britezaGraphControl1)
					return;
				dt = loaded;
				// An empty result leaves the pane as styled by InitInvestGradeDiagram, with no
				// bars.
				if (dt.Rows.Count != 0)
				{
					#region 画图
					GraphPane myPane = britezaGraphControl1.GraphPane;
					myPane.Border.Color = Color.Gray;
					// 图表的标题
					myPane.Title.Text = "近一季投资评级统计";
					myPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
					myPane.Title.FontSpec.Border.IsVisible = false;
					myPane.YAxis.Title.Text = "";
					myPane.XAxis.Title.Text = "";
					string[] labels = new string[] { "买入", "增持", "中性", "减持", "卖出" };
					// Only the first row is used, and columns 0 to 4 map in order to the five
					// labels; a row (3, 5, 2, 0, 1) gives bars of length 3, 5, 2, 0 and 1.
					double[] y1 = new double[] { Convert.ToDouble(dt.Rows[0][0]), Convert.ToDouble(dt.Rows[0][1]), Convert.ToDouble(dt.Rows[0][2]), Convert.ToDouble(dt.Rows[0][3]), Convert.ToDouble(dt.Rows[0][4]) };
					foreach (double value in y1)
					{
						// A single negative count abandons the draw before any bar or label is
						// added.
						if (value < 0)
							return;
					}
					// The values go in as X and Y is left null; with BarBase.Y the bars then grow
					// horizontally from the text Y axis.
					BarItem myBar1 = myPane.AddBar("", y1, null, Color.Red);
					myBar1.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red, 90f);
					myPane.BarSettings.Base = BarBase.Y;

					myPane.YAxis.MajorTic.IsBetweenLabels = true;
					myPane.YAxis.Scale.TextLabels = labels;

					//设置Y坐标的文本样式
					myPane.YAxis.Scale.FontSpec = new FontSpec("宋体", 20, Color.Black, false, false, false);
					myPane.YAxis.Scale.FontSpec.Border.IsVisible = false;
					//设置文字旋转角度
					myPane.YAxis.Scale.FontSpec.Angle = 90;
					//类型:系统自动布满Y轴
					myPane.YAxis.Type = AxisType.Text;

					//画图背景
					myPane.Chart.Fill = new Fill(lightColor, darkColor, 90f);

					//每次图表发生变化调用
					britezaGraphControl1.AxisChange();
					//刷新矩阵
					britezaGraphControl1.Invalidate();
					#endregion
					// Runs after AxisChange so the X scale range used for the label offset is
					// already computed.
					CreateBarLabels(myPane, false, "N0");
				}
            },
            this);
        }

        /// <summary>
        /// Adds one TextObj per point of every bar curve, showing its value with valueFormat;
        /// isBarCenter chooses between the bar's midpoint and just past its end.
        /// </summary>
        private void CreateBarLabels(GraphPane pane, bool isBarCenter, string valueFormat)
        {
            // BarBase.X means vertical bars whose values lie on Y; this chart uses base Y, so this
            // is false and values are read from X.
            bool isHorz = (pane.BarSettings.Base == BarBase.X);
            float offsetInPixel;

            // The offset is 2% of the value-axis span in scale units; for example, X from 0 to 50
            // gives 1.0.
            if (isHorz)
                offsetInPixel = (float)(pane.YAxis.Scale.Max - pane.YAxis.Scale.Min) * 0.02f;
            else
                offsetInPixel = (float)(pane.XAxis.Scale.Max - pane.XAxis.Scale.Min) * 0.02f;

            // Counts every curve, bar or not, so a bar's cluster index matches its position in
            // CurveList.
            int clusterCount = 0;
            ValueHandler valueHandler = new ValueHandler(pane, true);

            foreach (CurveItem curve in pane.CurveList)
            {
                BarItem bar = curve as BarItem;
                if (bar != null)
                {
                    IPointList points = curve.Points;

                    for (int i = 0; i < points.Count; i++)
                    {
                        double val, baseVal, lowVal;
                        valueHandler.GetValues(curve, i, out baseVal, out lowVal, out val);
                        float pos = (float)valueHandler.BarCenterValue(bar, bar.GetBarWidth(pane), i, baseVal, clusterCount);
                        // N0 rounds to a whole number with group separators; for example, 1234.5
                        // becomes 1,235 under a culture using commas.
                        string label = (isHorz ? points[i].Y : points[i].X).ToString(valueFormat);
                        float top;

                        // Outside labels sit at value plus offset: value 12 with offset 1.0 places
                        // the text at 13, left-aligned so it starts just past the bar's end.
                        if (isBarCenter)
                            top = (float)(lowVal + val) / 2.0f;
                        else
                            top = (float)val + offsetInPixel;

                        TextObj text;
                        if (isHorz)
                        {
                            text = new TextObj(label, pos, top);
                        }
                        else
                        {
                            // For horizontal bars, X is the value position and Y is the bar
                            // centre.
                            text = new TextObj(label, top, pos);
                        }
                        // Scale coordinates keep each label attached to its bar when the axes
                        // rescale.
                        text.Location.CoordinateFrame = CoordType.AxisXYScale;
                        text.FontSpec.Size = 12f;
                        text.FontSpec.FontColor = Color.Black;
                        text.FontSpec.Angle = isHorz ? 90 : 0;
                        text.Location.AlignH = isBarCenter ? AlignH.Center : AlignH.Left;
                        text.Location.AlignV = AlignV.Center;
                        text.FontSpec.Border.IsVisible = false;
                        text.FontSpec.Fill.IsVisible = false;
                        pane.GraphObjList.Add(text);
                    }
                }

                ++clusterCount;
            }
        }
        public void InitInvestGradeDiagram(string securityID)
        {
            this.securityID = securityID;
            // A fresh control discards the previous security's bars and text objects, and makes
            // any load still in flight for the old control drop its result.
            this.Controls.Remove(britezaGraphControl1);
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            // 
            // britezaGraphControl1
            // 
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
            this.britezaGraphControl1.Size = new System.Drawing.Size(274, 182);
            this.britezaGraphControl1.TabIndex = 0;
            this.britezaGraphControl1.IsEnableZoom = false;
            this.britezaGraphControl1.IsShowContextMenu = false;
            this.Controls.Add(britezaGraphControl1);

            #region 画图
            // The empty pane is styled up front so the titled frame shows while data loads;
            // GetDataAndDraw repeats this styling on the same pane.
            GraphPane myPane = britezaGraphControl1.GraphPane;
			myPane.Border.Color = Color.Gray;
			// 图表的标题
			myPane.Title.Text = "近一季投资评级统计";
			myPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
			myPane.Title.FontSpec.Border.IsVisible = false;
			myPane.YAxis.Title.Text = "";
			myPane.XAxis.Title.Text = "";
			string[] labels = new string[] { "买入", "增持", "中性", "减持", "卖出" };

			myPane.YAxis.MajorTic.IsBetweenLabels = true;
			myPane.YAxis.Scale.TextLabels = labels;

			//设置Y坐标的文本样式
			myPane.YAxis.Scale.FontSpec = new FontSpec("宋体", 20, Color.Black, false, false, false);
			myPane.YAxis.Scale.FontSpec.Border.IsVisible = false;
			//设置文字旋转角度
			myPane.YAxis.Scale.FontSpec.Angle = 90;
			//类型:系统自动布满Y轴
			myPane.YAxis.Type = AxisType.Text;

			//画图背景
			myPane.Chart.Fill = new Fill(lightColor, darkColor, 90f);

			//每次图表发生变化调用
			britezaGraphControl1.AxisChange();
			//刷新矩阵
			britezaGraphControl1.Invalidate();
			#endregion
			
            // Must come after the new control is assigned, since the load captures
            // britezaGraphControl1 as its target.
            GetDataAndDraw();
        }

        #endregion

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Only components is disposed here; child controls in Controls are left to base.Dispose.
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
            this.components = new System.ComponentModel.Container();
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // britezaGraphControl1
            // 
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
            this.britezaGraphControl1.Size = new System.Drawing.Size(274, 182);
            this.britezaGraphControl1.TabIndex = 0;
            this.britezaGraphControl1.IsEnableZoom = false;
            this.britezaGraphControl1.IsShowContextMenu = false;
            // 
            // InvestGradeDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.britezaGraphControl1);
            this.Name = "InvestGradeDiagram";
            this.Size = new System.Drawing.Size(274, 182);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
