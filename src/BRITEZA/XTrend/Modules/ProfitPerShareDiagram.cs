/*
 * Shows one security's profit-per-share forecast as a red line chart in a ZedGraph control, using
 * data fetched through the remoting service. InitProfitPerShareDiagram stores the ID, swaps in a
 * newly configured graph control, draws an empty styled pane and then calls GetDataAndDraw. That
 * method fetches in one delegate and draws in a second. The graph control field acts as the marker
 * of the current load, so a result that comes back after another Init call is dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZedGraph;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using System.Collections;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 每股收益综合预测走势的控件
    /// </summary>
    [CombineInfo("每股收益综合预测走势")]
    [SmartPart]
    public class ProfitPerShareDiagram : JobView
    {
        /// <summary>
        /// Keys are kept in ascending order, which sets the left-to-right order of the chart
        /// labels; the whole list is replaced by each fetched result, which may be null.
        /// </summary>
        private SortedList<int, float> profitPerShareDiagram = new SortedList<int, float>();
        private string securityID;

        private Color lightColor = Color.FromArgb(252, 253, 255);
        private Color darkColor = Color.FromArgb(233, 242, 251);


        #region Windows 窗体设计器生成的代码

        private ZedGraphControl britezaGraphControl1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 每股收益综合预测的控件
        /// </summary>
        public ProfitPerShareDiagram()
        {
            InitializeComponent();
        }


        [TargetParameter("证券代码")]
        public string SecurityID
        {
            get
            {
                return securityID;
            }
            set
            {
                // A null assignment is stored as an empty string, but the field starts as null and
                // Init writes it directly, so the getter can still return null.
                securityID = value == null ? string.Empty : value;
            }
        }

        private void GetDataAndDraw()
        {
            // The first delegate only fetches; the second stores the result in the field and
            // draws, unless a newer load has replaced the graph control meanwhile.
            string requestedID = securityID;
            // Capturing the ID and the control now keeps the request and the staleness check tied
            // to this call, even if Init changes both fields before the fetch finishes.
            ZedGraph.ZedGraphControl requestedControl = britezaGraphControl1;
            SortedList<int, float> fetched = null;
            Utility.ExecuteAsync(new BRITEZA.XTrend.Common.Action(delegate()
            {
                fetched = RemotingService.GetOrganizationResearcher().GetProfitPerShareDiagram(requestedID);
            }), new BRITEZA.XTrend.Common.Action(delegate()
            {
                // A different control means Init ran again, so this older result neither
                // overwrites the field nor draws on the new pane.
                if (requestedControl != britezaGraphControl1) return;
                profitPerShareDiagram = fetched;
                // With a null result, the empty pane prepared by Init stays as it is.
                if (profitPerShareDiagram != null)
                {
                    GraphPane gPane = britezaGraphControl1.GraphPane;
                    gPane.Border.Color = Color.Gray;

                    gPane.Title.Text = "每股收益综合预测走势";
                    gPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
                    gPane.Title.FontSpec.Border.IsVisible = false;

                    gPane.YAxis.Title.Text = "";
                    gPane.XAxis.Title.Text = "";

                    List<string> xScaleLabels = new List<string>();
                    List<double> yArray = new List<double>();
                    // Keys {2008: 0.5, 2009: 0.62} give the labels "2008" and "2009" and the
                    // values 0.5 and 0.62.
                    foreach (int y in profitPerShareDiagram.Keys)
                    {
                        xScaleLabels.Add(y.ToString());
                        yArray.Add(profitPerShareDiagram[y]);
                    }

                    // With no X values and a text axis, ZedGraph places the points at ordinal
                    // positions 1, 2, … to match the labels in order. Because each load draws on a
                    // fresh control, curves do not pile up.
                    LineItem lineItem = gPane.AddCurve("",null, yArray.ToArray(), Color.Red, SymbolType.Triangle);
                    lineItem.Symbol.Fill = new Fill(Color.Red);

                    gPane.XAxis.Scale.TextLabels = xScaleLabels.ToArray();
                    gPane.XAxis.Type = AxisType.Text;

                    gPane.Chart.Fill = new Fill(lightColor, darkColor, 90f);

                    // AxisChange rescales the axes for the new points, and Invalidate then queues
                    // a repaint.
                    britezaGraphControl1.AxisChange();
                    britezaGraphControl1.Invalidate();
                }
            }), this);
        }

        public void InitProfitPerShareDiagram(string securityID)
        {
            this.securityID = securityID;

            // Swapping in a new control gives this load a new identity, so any fetch still pending
            // for the old control is ignored when it returns.
            this.Controls.Remove(britezaGraphControl1);
            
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
            this.britezaGraphControl1.Size = new System.Drawing.Size(299, 182);
            this.britezaGraphControl1.TabIndex = 0;
            britezaGraphControl1.IsEnableZoom = false;
            britezaGraphControl1.IsShowContextMenu = false;

            this.Controls.Add(britezaGraphControl1);

            // The styled pane is drawn right away, so the chart shows its title and gradient
            // before the data arrives.
            GraphPane gPane = britezaGraphControl1.GraphPane;
            gPane.Border.Color = Color.Gray;

            gPane.Title.Text = "每股收益综合预测走势";
            gPane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
            gPane.Title.FontSpec.Border.IsVisible = false;

            gPane.YAxis.Title.Text = "";
            gPane.XAxis.Title.Text = "";
            gPane.XAxis.Type = AxisType.Text;
            gPane.Chart.Fill = new Fill(lightColor, darkColor, 90f);

            britezaGraphControl1.AxisChange();
            britezaGraphControl1.Invalidate();

            GetDataAndDraw();
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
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
            this.britezaGraphControl1.Size = new System.Drawing.Size(299, 182);
            this.britezaGraphControl1.TabIndex = 0;
            britezaGraphControl1.IsEnableZoom = false;
            britezaGraphControl1.IsShowContextMenu = false;
            // 
            // ProfitPerShareDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.britezaGraphControl1);
            this.Name = "ProfitPerShareDiagram";
            this.Size = new System.Drawing.Size(299, 182);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
