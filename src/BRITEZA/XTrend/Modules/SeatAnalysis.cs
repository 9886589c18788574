/*
 * Seat analysis page. The search bar's button fetches four tables for the trimmed seat name in one
 * background job, then fills the index, most-traded, best-success and latest panels together. The
 * latest panel's own button reruns only the latest query. It reuses the seat from the last
 * completed search and does nothing before one has completed. Latest counts its window back from
 * the last data date, not from today.
 */
using System.Data;
using BRITEZA.RENRILIN.Remoting;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 席位深度分析：输入营业部名称查询它的交易指标（操作次数、做多/做空次数与成功率）、
    /// 操作最多的股票、做多成功率最高的股票，以及最近若干日操作的股票（可另选天数再查）
    /// </summary>
    [SmartPart]
    public class SeatAnalysis : StatisticsTableView
    {
        private TableLayoutPanel jTableLayoutPanel;
        private SeatAnalysisSeachItem seatAnalysisSeachItem;
        private SeatAnalysisIndex seatAnalysisIndex;
        private SeatAnalysisMoreSuccess seatAnalysisMost;
        private SeatAnalysisMoreSuccess seatAnalysisSuccess;
        private SeatAnalysisLatest seatAnalysisLatest;

        /// <summary>
        /// 最近一次查询的营业部；查询之前“最近操作”不查
        /// </summary>
        private string seatName = null;

        public SeatAnalysis()
        {
            InitializeComponent();
            this.seatAnalysisSeachItem.OnSearchButtonClick += delegate
            {
                string seat = seatAnalysisSeachItem.SeatName.Trim();
                int days = seatAnalysisLatest.SearchDate;
                // A negative day count from the latest panel cancels the whole search, not just
                // the latest query.
                if (days < 0) return;
                DataTable index = null, most = null, success = null, latest = null;
                Run("正在获取席位分析数据", delegate()
                {
                    IStatisticsAnalysis sa = RemotingService.GetStaticsAnalysis();
                    index = sa.GetIndexBuySellSetBySeat(seat);
                    most = sa.GetMostStocksBySeat(seat);
                    success = sa.GetSuccessStocksBySeat(seat);
                    latest = Latest(sa, seat, days);
                }, delegate()
                {
                    // Set only when results arrive, so a failed or still-running search leaves the
                    // previous seat in place for the latest panel's button.
                    seatName = seat;
                    seatAnalysisIndex.Init(index, seat + " 交易指标");
                    seatAnalysisMost.Init(most, "操作次数最多的股票");
                    seatAnalysisSuccess.Init(success, "做多成功率最高的股票");
                    seatAnalysisLatest.Init(latest);
                });
            };
            this.seatAnalysisLatest.OnSearchButtonClick += delegate
            {
                if (seatName == null) return;
                string seat = seatName;
                int days = seatAnalysisLatest.SearchDate;
                DataTable latest = null;
                Run("正在获取席位最近操作的股票", delegate() { latest = Latest(RemotingService.GetStaticsAnalysis(), seat, days); },
                    delegate() { seatAnalysisLatest.Init(latest); });
            };
        }

        /// <summary>
        /// 数据最后日期之前 days 天内操作的股票
        /// </summary>
        private DataTable Latest(IStatisticsAnalysis sa, string seat, int days)
        {
            int end = sa.GetTopviewLastDate();
            // AddDays handles month and year boundaries before ToInt packs the result back into
            // yyyyMMdd. The window ends on the last data date itself.
            return sa.GetLatestStocksBySeat(seat, ToInt(ToDate(end).AddDays(-days)), end);
        }

        /// <summary>
        /// Rows from the top: a 30-pixel search bar and a 90-pixel index panel, both spanning two
        /// columns. Next comes a 180-pixel row with most-traded on the left and best-success on the
        /// right. The latest panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new TableLayoutPanel();
            this.seatAnalysisSeachItem = new SeatAnalysisSeachItem();
            this.seatAnalysisIndex = new SeatAnalysisIndex();
            this.seatAnalysisMost = new SeatAnalysisMoreSuccess();
            this.seatAnalysisSuccess = new SeatAnalysisMoreSuccess();
            this.seatAnalysisLatest = new SeatAnalysisLatest();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.ColumnCount = 2;
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.jTableLayoutPanel.RowCount = 4;
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.seatAnalysisSeachItem, 0, 0);
            this.jTableLayoutPanel.SetColumnSpan(this.seatAnalysisSeachItem, 2);
            this.jTableLayoutPanel.Controls.Add(this.seatAnalysisIndex, 0, 1);
            this.jTableLayoutPanel.SetColumnSpan(this.seatAnalysisIndex, 2);
            this.jTableLayoutPanel.Controls.Add(this.seatAnalysisMost, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.seatAnalysisSuccess, 1, 2);
            this.jTableLayoutPanel.Controls.Add(this.seatAnalysisLatest, 0, 3);
            this.jTableLayoutPanel.SetColumnSpan(this.seatAnalysisLatest, 2);
            this.jTableLayoutPanel.Dock = DockStyle.Fill;
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.seatAnalysisSeachItem.Dock = DockStyle.Fill;
            this.seatAnalysisIndex.Dock = DockStyle.Fill;
            this.seatAnalysisMost.Dock = DockStyle.Fill;
            this.seatAnalysisMost.Name = "seatAnalysisMost";
            this.seatAnalysisSuccess.Dock = DockStyle.Fill;
            this.seatAnalysisSuccess.Name = "seatAnalysisSuccess";
            this.seatAnalysisLatest.Dock = DockStyle.Fill;
            // 
            // SeatAnalysis
            // 
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "SeatAnalysis";
            this.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
