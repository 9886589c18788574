/*
 * Shows classified account holdings and their changes for one category in fundGridView, with a
 * period picker above and a category navigator below. The navigator's change handler stores the
 * chosen CategoryItemArgs in currentItem and loads at once. The search button reloads for
 * currentItem with the current period, and OnInitView stores tvDate and loads the default
 * category. Every load calls GetClassificationAccountStocks through Utility.ExecuteAsync and
 * writes the result to the shared field dt. It then binds dt to the grid and hides the grid's
 * second column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using Action = BRITEZA.XTrend.Common.Action;
using CategoryType = BRITEZA.XTrend.Data.CategoryType;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("统计分析 -- 分类帐户持仓及变动统计")]
    [SmartPart]
    public class ClassificationAccountCombine : JobView
    {

         /// <summary>
         /// Shared by all three load paths: each fetch delegate writes it, and the bind delegate
         /// passed alongside that fetch reads it.
         /// </summary>
         DataTable dt;
         /// <summary>
         /// Stays 0 until OnInitView stores the result of GetTopviewLastDate; every fetch passes
         /// it.
         /// </summary>
         int tvDate = 0;
         /// <summary>
         /// Starts as exchange 1, Classified, "CNAEquity", the same arguments OnInitView loads
         /// with, so a search before any category change refetches that default.
         /// </summary>
         CategoryItemArgs currentItem = new CategoryItemArgs(1,CategoryType.Classified,"CNAEquity");
         public ClassificationAccountCombine()
        {
            InitializeComponent();
            // Replaces the empty Items array set by InitializeComponent; the selected position is
            // read as SelectedPerod at each load.
            classificationSearchItem.Items = new string[] { "一日", "5日", "周统计", "月统计", "季度统计", "半年统计" };


            #region 连接事件

            //切换状态改变时间
            this.classificationSearchItem.OnSearchButtonClick += (sender, e) => 
            {

                // Exchange 2 is not fetched; the grid gets an empty table with no columns instead.
                if (currentItem.Exchange == 2)
                {
                    //左边选择指数时
                    fundGridView.DV = new DataView(new DataTable());
                    
                }
                else
                {
                    switch (currentItem.CategoryTypeInstance)
                    {
                        case CategoryType.Classified:
                            {
                                // Only the period is captured here. currentItem is read inside the
                                // fetch delegate, so it holds whatever the field contains when the
                                // fetch runs.
                                int selectedPeriod = classificationSearchItem.SelectedPerod;
                                Utility.ExecuteAsync(() =>
                                {

                                    this.dt = RemotingService.GetStaticsAnalysis().GetClassificationAccountStocks(currentItem.Exchange,BRITEZA.RENRILIN.Remoting.CategoryType.Classified,currentItem.Value.ToString(), selectedPeriod,tvDate);
                                },
                                    () =>
                                    {

                                        fundGridView.DV = new DataView(dt);
                                        // Set after every bind, since each load binds a new
                                        // DataView; the grid's second column is hidden each time.
                                        fundGridView.Columns[1].Visible = false;
                                        fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                    }, fundGridView);
                            }
                            break;
                        default:
                            break;
                    }
                }
                
            };
            //切换分类情况
            this.jCategory.OnCategoryItemChanged += (sender, e) =>
            {
                {
                    // Stored first so that a later search uses this category. The fetch below
                    // reads e directly, which holds the same values.
                    currentItem = e;

                    if (currentItem.Exchange == 2)
                    {
                        //左边选择指数时
                        fundGridView.DV = new DataView(new DataTable());
                    }
                    else
                    {
                        // Only the Classified type loads; any other type keeps the grid's last
                        // table.
                        switch (currentItem.CategoryTypeInstance)
                        {

                            case CategoryType.Classified:
                                {
                                    int selectedPeriod = classificationSearchItem.SelectedPerod;
                                    Utility.ExecuteAsync(() =>
                                    {

                                        this.dt = RemotingService.GetStaticsAnalysis().GetClassificationAccountStocks(e.Exchange,BRITEZA.RENRILIN.Remoting.CategoryType.Classified,e.Value.ToString(), selectedPeriod,tvDate);
                                    },
                                        () =>
                                        {

                                            fundGridView.DV = new DataView(dt);
                                            fundGridView.Columns[1].Visible = false;
                                            fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                        }, fundGridView);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
               

            };
            #endregion
        }

        #region 订阅事件
        /// <summary>
        /// 打开查看信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, BRITEZA.XTrend.Data.JEventArgs<Target> e)
        {
            // Only an InitView event whose target ID equals this class's full type name loads
            // data.
            if (e.Data.ID == GetType().FullName)
            {
                // Fetched synchronously before ExecuteAsync, so this first load and all later ones
                // use the returned date.
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                {
                    int selectedPeriod = classificationSearchItem.SelectedPerod;
                    Utility.ExecuteAsync(() =>
                    {

                        this.dt = RemotingService.GetStaticsAnalysis().GetClassificationAccountStocks(1,BRITEZA.RENRILIN.Remoting.CategoryType.Classified,"CNAEquity", selectedPeriod,tvDate);
                    },
                        () =>
                        {

                            fundGridView.DV = new DataView(dt);
                            fundGridView.Columns[1].Visible = false;
                            fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }, fundGridView);
                }
                   
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private ClassificationSearchItem classificationSearchItem;
        private JNavCategory jCategory;
        private FundGridView fundGridView;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null here and base.Dispose
        /// does the remaining work.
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
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jCategory = new JNavCategory();
            this.classificationSearchItem = new ClassificationSearchItem();
            this.fundGridView = new FundGridView();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.classificationSearchItem, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.fundGridView, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 3;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(826, 538);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.Location = new System.Drawing.Point(3, 521);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 10;
            // 
            // classificationSearchItem
            // 
            this.classificationSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.classificationSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classificationSearchItem.Items = new string[0];
            this.classificationSearchItem.Location = new System.Drawing.Point(0, 0);
            this.classificationSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.classificationSearchItem.Name = "classificationSearchItem";
            this.classificationSearchItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.classificationSearchItem.Size = new System.Drawing.Size(826, 30);
            this.classificationSearchItem.TabIndex = 1;
            // 
            // fundGridView
            // 
            this.fundGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundGridView.DV = null;
            this.fundGridView.Location = new System.Drawing.Point(0, 30);
            this.fundGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.fundGridView.Name = "fundGridView";
            this.fundGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fundGridView.Size = new System.Drawing.Size(823, 485);
            this.fundGridView.TabIndex = 2;
            // 
            // ClassificationAccountCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ClassificationAccountCombine";
            this.Size = new System.Drawing.Size(826, 538);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        }
}
