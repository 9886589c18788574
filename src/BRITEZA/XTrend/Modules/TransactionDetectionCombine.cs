/*
 * Shows the transaction anomaly list for a chosen anomaly type on the latest trading date. An
 * InitView event aimed at this type reads that date, shows it in the search bar, and loads the
 * list. Changing the type in the search bar reloads the list with the stored date. Both loads run
 * a fetch delegate and then a delegate that fills the grid, through Utility.ExecuteAsync. They
 * share the dt, tvDate and viewController fields, so viewController must be injected before either
 * load runs.
 */
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using Functions = BRITEZA.XTrend.Data.Functions;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules {
    /// <summary>
    /// 统计分析/席位分析/异动监测
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 异动监测")]
    public partial class TransactionDetectionCombine : JobView {
        /// <summary>
        /// Written by the fetch delegate and read by the grid-filling delegate; each load replaces
        /// it.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Set by InitView. It is 0 until then and -1 when the service returns no date, and either
        /// value is still passed to GetTransactionList.
        /// </summary>
        private int tvDate = 0;

        public TransactionDetectionCombine() {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e) {

            // The topic reaches every subscriber, so only the view whose full type name matches
            // the target ID reacts.
            if (e.Data.ID == GetType().FullName) {

                //交易日
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                // For -1 the search bar shows today's date, but tvDate keeps -1 for the query.
                if (tvDate != -1)
                    transactionSearchItem.SetLatestDate(Functions.Convert(tvDate, DateTimeType.Date));
                else
                    transactionSearchItem.SetLatestDate(DateTime.Now.ToShortDateString());
                //异动类别
                TransactionType _enumTransaction = (TransactionType)(byte)transactionSearchItem.SelectedTransactionType;

                Utility.ExecuteAsync(() => {
                    //状态栏
                    viewController.SetProgress(1, 2, "正在获取异动监测数据");
                    //异动监测数据
                    dt = RemotingService.GetStaticsAnalysis().GetTransactionList(_enumTransaction, tvDate);
                    
                }, () => {
                    transactionGridView.DV = new DataView(dt);

                    //简码隐藏
                    transactionGridView.Columns[1].Visible = false;

                    transactionGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                    // Step 2 of 2 with empty text closes the progress started at step 1 of 2.
                    viewController.SetProgress(2, 2, string.Empty);

                }, transactionGridView);
            }

        }



        /// <summary>
        /// Stays null until the container sets ViewController, and both load paths call it.
        /// </summary>
        private ViewController viewController = null;
        /// <summary>
        /// It's for ViewController
        /// </summary>
        [CreateNew]
        public ViewController ViewController {
            set {
                viewController = value;
            }
        }


        /// <summary>
        /// Reloads for the new type but keeps tvDate from the last InitView, so before any InitView
        /// the query uses 0.
        /// </summary>
        private void transactionSearchItem_OnTransactionTypeChanged(object sender, EventArgs e) {

            //异动类别
            TransactionType _enumTransaction = (TransactionType)(byte)transactionSearchItem.SelectedTransactionType;

            Utility.ExecuteAsync(() => {
                //状态栏
                viewController.SetProgress(1, 2, "正在获取异动监测数据");
                //异动监测数据
                dt = RemotingService.GetStaticsAnalysis().GetTransactionList(_enumTransaction, tvDate);

            }, () => {
                transactionGridView.DV = new DataView(dt);

                //简码隐藏
                transactionGridView.Columns[1].Visible = false;

                transactionGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                viewController.SetProgress(2, 2, string.Empty);

            }, transactionGridView);
        }
    }
}
