/*
 * Shows a read-only grid of elite-seat rows fetched from the remoting statistics service. Init
 * must run first: it stores the latest data date in tvDate and loads that one day. The title bar's
 * search handler then reads a date range, clamps it to tvDate and reloads. Both loads share the dt
 * field and report two-step progress through the injected ViewController, which must be set before
 * either load runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using Core=BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules {
    [SmartPart]
    public partial class EliteSeat : JobView {
        /// <summary>
        /// Holds the last fetched table. The fetch delegate writes it and the bind delegate that
        /// follows reads it.
        /// </summary>
        private DataTable dt;
        private int tvDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        private int begin = 0;
        /// <summary>
        /// 结束日期
        /// </summary>
        private int end = 0;

        private ViewController viewController = null;
        [CreateNew]
        public ViewController ViewController { set { viewController = value; } }

        public EliteSeat() {
            InitializeComponent();
            holders_L_Title.OnSearchButtonClick += delegate(Object sender, EventArgs e) {
                begin = holders_L_Title.BeginDate;
                end = holders_L_Title.EndDate;
                // An inverted range is rejected before any clamping or service call, and the grid
                // keeps its current rows.
                if (begin > end) {
                    MessageBox.Show("日期选择有误！");
                    return;
                }
                // Neither bound may pass tvDate. If Init has not run, tvDate is still 0 and both
                // bounds become 0.
                if (begin > tvDate) {
                    begin = tvDate;
                }
                if (end > tvDate) {
                    end = tvDate;
                }
                // Both bounds are passed by reference, so the service may adjust them before they
                // reach GetEliteList.
                RemotingService.GetStaticsAnalysis().GetTopviewMaxDate(ref begin, ref end);
                Utility.ExecuteAsync(delegate() {
                    viewController.SetProgress(1, 2, "正在获取精锐席位数据");
                    IStatisticsAnalysis sa = RemotingService.GetStaticsAnalysis();
                    dt = sa.GetEliteList(begin, end);
                }, delegate() {
                    jDataGridView.DataSource = dt;
                    // The returned table must have at least two columns, because the first two are
                    // hidden by index.
                    jDataGridView.Columns[0].Visible = false;
                    jDataGridView.Columns[1].Visible = false;
                    viewController.SetProgress(2, 2, string.Empty);
                }, jDataGridView);
            };
        }

        /// <summary>
        /// First step
        /// </summary>
        public void Init() {
            tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
            Utility.ExecuteAsync(delegate() {
                viewController.SetProgress(1, 2, "正在获取精锐席位数据");
                IStatisticsAnalysis sa = RemotingService.GetStaticsAnalysis();
                dt = sa.GetEliteList(tvDate, tvDate);
            }, delegate() {
                jDataGridView.DataSource = dt;
                jDataGridView.Columns[0].Visible = false;
                jDataGridView.Columns[1].Visible = false;
                viewController.SetProgress(2, 2, string.Empty);
            }, jDataGridView);
        }
    }
}
