/*
 * Draws the fund trend chart. Each time the window becomes visible it asks the quick-win service
 * for the trend. The broker delivers the response to OnOrgTotalFund, which redraws the chart as
 * daily net bars and a running-total line in units of 亿元.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using ZedGraph;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 机构推升图（命令 JGTSGraph）：全市场机构资金每日的净流入（柱）与其累计（线），单位亿元
    /// （机构资金总趋势，50046）。
    /// </summary>
    public class QWJGTSTView : FrmDialog
    {
        private ZedGraphControl graph;
        private IQuickWin quickWin = null;

        public QWJGTSTView()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Both arguments are passed as -1. If the service was never injected, no request is
            // sent and the chart keeps its last contents.
            if (Visible && quickWin != null) quickWin.Request50046(-1, -1);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_46_RESPONSE")]
        public void OnOrgTotalFund(object sender, ResponseEventArgs<OrgTotalFundTrendHistoryData> e)
        {
            if (IsDisposed) return;
            OrgTotalFundDataItem[] items = e.Data.Items;
            string[] dates = new string[items.Length];
            double[] net = new double[items.Length];
            double[] sum = new double[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                dates[i] = items[i].TradeDate.ToString();
                // Raw amounts are divided by 1e8 to give 亿元; for example, 250000000 becomes 2.5.
                net[i] = items[i].NetAmount / 100000000.0;
                // Running total: the first day starts from 0, so daily nets of 2.5, -1.0 and 0.5
                // give sums of 2.5, 1.5 and 2.0.
                sum[i] = (i == 0 ? 0 : sum[i - 1]) + net[i];
            }

            GraphPane pane = graph.GraphPane;
            // Old curves are cleared first, so a repeated response replaces the bar and the line
            // instead of stacking new ones beside them.
            pane.CurveList.Clear();
            pane.AddBar("净流入", null, net, Color.Red);
            pane.AddCurve("累计", null, sum, Color.Blue, SymbolType.None);
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = dates;
            // AxisChange recalculates the scales for the new data, and Invalidate then repaints
            // the control.
            graph.AxisChange();
            graph.Invalidate();
        }

        private void InitializeComponent()
        {
            this.graph = new ZedGraphControl();
            this.SuspendLayout();
            this.graph.Dock = DockStyle.Fill;
            this.graph.Name = "graph";
            this.graph.GraphPane.Title.Text = "机构推升图";
            this.graph.GraphPane.XAxis.Title.Text = "日期";
            this.graph.GraphPane.YAxis.Title.Text = "亿元";
            this.ClientSize = new Size(760, 460);
            this.Controls.Add(this.graph);
            this.Name = "QWJGTSTView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "机构推升图";
            this.ResumeLayout(false);
        }
    }
}
