/*
 * Shows QFII statistics for a date range. OnInitView fetches the latest data date and loads once,
 * and the search control's button reloads for the range it reports. Both paths check and clamp the
 * range the same way, let GetTopviewMaxDate adjust it by ref, then fetch a DataTable from the
 * remote service through Utility.ExecuteAsync and bind it to the grid in the second delegate. The
 * fields tvDate, begin, end and dt carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// QPII揭密界面类
    /// </summary>
    [CombineInfo("统计分析 -- QFII揭秘")]
    [SmartPart] 
    public class QFIIPPlacementCombine : JobView
    {
        //
        // QFII揭秘数据表
        //
        private DataTable dt;  

        //
        // 界面控件
        //
        private TableLayoutPanel jTableLayoutPanel;
        private QFIISearchItem qfiiSearchItem;
        private FundGridView fundGridView;

        ////
        //// 时间
        ////
        private int tvDate = 0;  
        /// <summary>
        /// Written just before each fetch and read inside the first async delegate.
        /// </summary>
        private int begin = 0;
        private int end = 0;

        //
        // 视图控制器
        //
        private ViewController viewController = null;

        private IContainer components = null;

        #region IoC框架要求的组建方式
        /// <summary>
        /// 视图控制器
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                // Both load paths call SetProgress on this controller, so it must be assigned
                // before OnInitView or a search runs.
                viewController = value;
            }
        }
        #endregion

        /// <summary>
        /// QFII类构造函数
        /// </summary>
        public QFIIPPlacementCombine()
        {
            InitializeComponent();
            //
            // qfiiSearchItem
            //
            qfiiSearchItem.OnSearchButtonClick += delegate(object sender, EventArgs e)
            {
                // tvDate is 0 until OnInitView has run, so a search before then clamps any
                // positive date down to 0.
                begin = qfiiSearchItem.BeginDate;  //起始时间
                end = qfiiSearchItem.EndDate;  //结束时间

                if (begin > end)  //起始时间太大，则返回
                {
                    MessageBox.Show("日期选择有误！");
                    return;
                }

                // Clamp example: with tvDate 100, begin 90 and end 120 give end 100 and leave
                // begin; begin 110 and end 120 both become 100.
                if (begin > tvDate)  //如果开始时间比当前时间大，设定为当前时间
                {
                    begin = tvDate;
                }

                if (end > tvDate)
                {
                    end = tvDate;
                }
                // The service may move begin and end further through their ref parameters before
                // the fetch uses them.
                RemotingService.GetStaticsAnalysis().GetTopviewMaxDate(ref begin, ref end); //获取有效区间

                //
                // 异步执行
                //
                Utility.ExecuteAsync(
                    delegate()  //异步执行，获取QFII数据
                    {
                        // Progress step 1 of 2 is posted before the remote call; step 2 of 2 with
                        // empty text follows the binding.
                        viewController.SetProgress(1, 2, "正在获取QFII揭秘数据");                     
                        dt = RemotingService.GetStaticsAnalysis().GetQFIIPPlacement(begin, end);

                    },          
                    delegate() //将数据装载到QFII数据表格，在完成异步执行时
                    {
                        fundGridView.DV = new DataView(dt);
                        // Column 1 of the returned table is hidden, so the table must have at
                        // least two columns.
                        fundGridView.Columns[1].Visible = false;
                        fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        viewController.SetProgress(2, 2, string.Empty);
                        
                    },fundGridView
                );
            };
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">判定参数，判定是否当前显示</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        { 
            //
            // 判定是否当前界面，是否需要加载数据
            //
            if (e.Data.ID == GetType().FullName)
            {
                // tvDate caps both ends of every later range, including those from the search
                // button.
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();  //获取QFII数据当前最后更新日期
                begin = qfiiSearchItem.BeginDate;  //获取当前开始日期
                end = qfiiSearchItem.EndDate; //获取当前结束日期

                // Same check and clamping as the search handler; a reversed range shows the
                // message and loads nothing.
                if (begin > end)  //开始日期比结束日期大，报错
                {
                    MessageBox.Show("日期选择有误！");
                    return;
                }
                if (begin > tvDate)  //开始日期比当前日期大，把开始日期設為当前日期
                {
                    begin = tvDate;
                }
                if (end > tvDate)
                {
                    end = tvDate;
                }
                //
                // 取得QFII数据，并加载数据表格
                //
                RemotingService.GetStaticsAnalysis().GetTopviewMaxDate(ref begin, ref end); //获数据取有效时间，并更新数据
                // Same fetch and binding as the search handler, so a change to one needs the same
                // change in the other.
                Utility.ExecuteAsync(
                        delegate()
                        {
                            viewController.SetProgress(1, 2, "正在获取QFII揭秘数据");
                            dt = RemotingService.GetStaticsAnalysis().GetQFIIPPlacement(begin, end);

                        },
                        delegate()
                        {
                            fundGridView.DV = new DataView(dt);
                            fundGridView.Columns[1].Visible = false;
                            fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, string.Empty);

                        }, fundGridView
                );
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 装载
        /// </summary>
        private void InitializeComponent()
        {
            jTableLayoutPanel = new TableLayoutPanel();
            qfiiSearchItem = new QFIISearchItem();
            fundGridView = new FundGridView();
            jTableLayoutPanel.SuspendLayout();
            SuspendLayout();

            // 
            // jTableLayoutPanel
            // 
            jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            jTableLayoutPanel.ColumnCount = 1;
            jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            jTableLayoutPanel.Controls.Add(qfiiSearchItem, 0, 0);
            jTableLayoutPanel.Controls.Add(fundGridView, 0, 1);
            jTableLayoutPanel.Dock = DockStyle.Fill;
            jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            jTableLayoutPanel.Margin = new Padding(0);
            jTableLayoutPanel.Name = "jTableLayoutPanel";
            jTableLayoutPanel.RowCount = 2;
            jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            jTableLayoutPanel.Size = new System.Drawing.Size(827, 537);
            jTableLayoutPanel.TabIndex = 0;

            // 
            // qfiiSearchItem
            // 
            qfiiSearchItem.BackColor = System.Drawing.SystemColors.Control;
            qfiiSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            qfiiSearchItem.Location = new System.Drawing.Point(0, 0);
            qfiiSearchItem.Margin = new System.Windows.Forms.Padding(0);
            qfiiSearchItem.Name = "qfiiSearchItem";
            qfiiSearchItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            qfiiSearchItem.Size = new System.Drawing.Size(827, 30);
            qfiiSearchItem.TabIndex = 1;

            // 
            // fundGridView
            // 
            fundGridView.BackColor = System.Drawing.SystemColors.Control;
            fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            fundGridView.DV = null;
            fundGridView.Location = new System.Drawing.Point(0, 30);
            fundGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            fundGridView.Name = "fundGridView";
            fundGridView.Size = new System.Drawing.Size(824, 504);
            fundGridView.TabIndex = 2;

            // 
            // QFIIPPlacementCombine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(jTableLayoutPanel);
            Margin = new Padding(0);
            Name = "QFIIPPlacementCombine";
            Size = new System.Drawing.Size(827, 537);
            jTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
