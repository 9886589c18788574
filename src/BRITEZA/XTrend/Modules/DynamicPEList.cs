/*
 * Draws a bar chart of dynamic PE values for one security in a ZedGraph control. InitPEListChart
 * stores the security code, swaps in a freshly styled chart control and then calls GetDataAndDraw.
 * GetDataAndDraw fetches a sorted list of int keys to float values through the remoting service
 * and, in its completion step, adds one bar per entry, labelled by its key. Because each call
 * builds a new control, bars from an earlier load never pile up, and a late result can tell that
 * it belongs to an older request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using ZedGraph;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("动态PE比较")]
    [SmartPart]
    public partial class DynamicPEList : JobView
    {
        #region Fields
        /// <summary>
        /// Read by GetDataAndDraw when it starts a fetch; InitPEListChart writes this field
        /// directly, so a null passed there is not turned into an empty string as the property
        /// setter does.
        /// </summary>
        private string securityID;

        private ZedGraphControl britezaGraphControl1;
                
        /// <summary>
        /// Holds the most recent fetch result, which may be null; its keys iterate in ascending
        /// order, and that order sets the bar order.
        /// </summary>
        private SortedList<int, float> dynamicPEList = new SortedList<int, float>();
        
        /// <summary>
        /// The two ends of the plot area's 90-degree gradient fill, used both when the chart is set
        /// up and again when data arrives.
        /// </summary>
        private Color lightColor = Color.FromArgb(252, 253, 255);
        private Color darkColor = Color.FromArgb(233, 242, 251);
        #endregion

        #region Constructors
        public DynamicPEList()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        [TargetParameter("证券代码")]
        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value ?? string.Empty; }
        }
        #endregion
        #region Methods
        #region Private Methods
        /// <summary>
        /// Captures the current security code and chart control before the background fetch starts,
        /// so the completion step works against that request's snapshot rather than against fields
        /// that may change meanwhile.
        /// </summary>
        private void GetDataAndDraw()
        {
            string requestedID = securityID;
            ZedGraphControl requestedControl = britezaGraphControl1;
            SortedList<int, float> fetched = null;
            Utility.ExecuteAsync(delegate
            {
                fetched = RemotingService.GetOrganizationResearcher().GetDynamicPEList(requestedID);
            }, delegate
            {
                // If InitPEListChart has since replaced the control, this result is for an old
                // security and is dropped without touching the new chart.
                if (requestedControl != this.britezaGraphControl1) return;
                dynamicPEList = fetched;
                // A null or empty result leaves the styled but empty chart that InitPEListChart
                // set up.
                if (dynamicPEList != null && dynamicPEList.Keys.Count != 0)
                {
                    GraphPane stockGraphPane = this.britezaGraphControl1.GraphPane;
                    stockGraphPane.Border.Color = Color.Gray;
                    stockGraphPane.Title.Text = "动态PE比较";
                    stockGraphPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
                    stockGraphPane.Title.FontSpec.Border.IsVisible = false;
                    stockGraphPane.YAxis.Title.Text = "";
                    stockGraphPane.XAxis.Title.Text = "";
                    stockGraphPane.YAxis.MajorGrid.IsVisible = true;
                    stockGraphPane.XAxis.MajorGrid.IsVisible = true;

                    List<string> dates = new List<string>();
                    List<double> PeList = new List<double>();

                    // Builds parallel arrays: key 3 with value 12.5 becomes label "3" and bar
                    // height 12.5 at the same index.
                    foreach (int date in dynamicPEList.Keys)
                    {
                        dates.Add(date.ToString());
                        PeList.Add(dynamicPEList[date]);
                    }

                    // X values are null, so bars go by position, and the text labels set on the
                    // axis below line up with them by that same order.
                    BarItem barItem1 = stockGraphPane.AddBar("", null, PeList.ToArray(), Color.Blue);
                    barItem1.Bar.Fill = new Fill(Color.Blue, Color.White, Color.Blue);

                    stockGraphPane.XAxis.MajorTic.IsBetweenLabels = true;
                    stockGraphPane.XAxis.Scale.TextLabels = dates.ToArray();
                    stockGraphPane.XAxis.Type = AxisType.Text;
                    // make the chart background bright blue
                    stockGraphPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0F);

                    // AxisChange rescales the axes to the new bar values, and Invalidate then asks
                    // for a repaint.
                    this.britezaGraphControl1.AxisChange();
                    this.britezaGraphControl1.Invalidate();
                }
            }, this);
        }

        /// <summary>
        /// Call this whenever the security changes; it is the only path here that starts a fetch.
        /// </summary>
        public void InitPEListChart(string securityID)
        {
            this.securityID = securityID;
            // Removing and rebuilding the control clears any earlier bars and makes the old
            // control reference stale, which the completion check in GetDataAndDraw relies on.
            this.Controls.Remove(britezaGraphControl1);
            this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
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
            this.britezaGraphControl1.Size = new System.Drawing.Size(276, 187);
            this.britezaGraphControl1.TabIndex = 0;
            this.britezaGraphControl1.IsEnableZoom = false;
            this.britezaGraphControl1.IsShowContextMenu = false;

            this.Controls.Add(britezaGraphControl1);

            GraphPane stockGraphPane = this.britezaGraphControl1.GraphPane;
            stockGraphPane.Border.Color = Color.Gray;
            stockGraphPane.Title.Text = "动态PE比较";
            stockGraphPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
            stockGraphPane.Title.FontSpec.Border.IsVisible = false;
            stockGraphPane.YAxis.Title.Text = "";
            stockGraphPane.XAxis.Title.Text = "";
            stockGraphPane.YAxis.MajorGrid.IsVisible = true;
            stockGraphPane.XAxis.MajorGrid.IsVisible = true;

            stockGraphPane.XAxis.MajorTic.IsBetweenLabels = true;
            stockGraphPane.XAxis.Type = AxisType.Text;
            // make the chart background bright blue
            stockGraphPane.Chart.Fill = new Fill(lightColor, darkColor, 90.0F);

            this.britezaGraphControl1.AxisChange();
            this.britezaGraphControl1.Invalidate();

            // Runs last, so the fetch captures the new control and the new security code.
            GetDataAndDraw();
        }
        #endregion
        #endregion
    }
}
