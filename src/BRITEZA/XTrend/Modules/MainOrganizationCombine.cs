/*
 * Shows main-organization fund holdings in a grid, together with the date the data refers to. An
 * InitView event naming this type fetches that date from the remoting service, shows it and loads
 * a default category. After that, choosing a fund category in jCategory reloads the grid for the
 * chosen exchange and value. Both paths build a query step that writes the shared dt field and a
 * UI step that binds it, then hand both steps to Utility.ExecuteAsync along with the grid.
 */
using System;
using System.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 主力跟踪
    /// </summary>
    [SmartPart]
    [CombineInfo("统计分析 -- 主力跟踪")]
    public class MainOrganizationCombine : JobView
    {
        #region 成员变量...
        /// <summary>
        /// 跟踪日期
        /// </summary>
        DateTime date = DateTime.Now; 

        /// <summary>
        /// Written by the background step and read by the UI step, so every load, initial or
        /// category change, replaces the grid's source.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Three rows: a 25-pixel date label on top, the grid filling the middle, and a 20-pixel
        /// category bar at the bottom.
        /// </summary>
        private TableLayoutPanel jTableLayoutPanel;
        private Label lblDate;
        private FundGridView fundGridView;
        private JNavCategory jCategory;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数...
        public MainOrganizationCombine()
        {
            InitializeComponent();


            // The query lambda captures e, so the exchange and category value it uses are those of
            // the change that queued it.
            this.jCategory.OnCategoryItemChanged += (object sender, CategoryItemArgs e) =>
            {
                // Only fund category changes reload the grid; other category types leave it
                // unchanged.
                if (e.CategoryTypeInstance == CategoryType.Fund)
                {
                    // Uses this.date, which stays the construction time until OnInitView fetches
                    // the service's update date.
                    BRITEZA.XTrend.Common.Action com = () => dt = this.RemotingService.GetStaticsAnalysis().GetMainOrganizationStocks(e.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Fund, e.Value.ToString(), this.date);

                    BRITEZA.XTrend.Common.Action ui = () =>
                    {
                        // Reads this.dt when the step runs rather than a captured result, so it
                        // binds whatever the most recent query step wrote.
                        this.fundGridView.DV = new DataView(this.dt);

                        // 必须将字段设置为不自动调整宽度
                        this.fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.None;
                    };

                    Utility.ExecuteAsync(com, ui, this.fundGridView);
                }
            };
        }

        #endregion

        #region 事件处理....

        /// <summary>
        /// 参加数据更新处理
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.ID == this.GetType().FullName)
            {
                // Fetched before the query is queued, so the label and the background query use
                // the same date.
                this.date = this.RemotingService.GetStaticsAnalysis().GetMainOrganizationStockDateTime();
                // The caption and the date are joined by one space, and the date uses the current
                // culture's short date pattern.
                this.lblDate.Text = string.Format("{0} {1}", "更新日期：", this.date.ToShortDateString());

                // The first load uses exchange 1 and the fixed "CNAEquity" category; later
                // selections reload through the jCategory handler set in the constructor.
                BRITEZA.XTrend.Common.Action com = () => dt = this.RemotingService.GetStaticsAnalysis().GetMainOrganizationStocks(1, BRITEZA.RENRILIN.Remoting.CategoryType.Fund, "CNAEquity", this.date);

                BRITEZA.XTrend.Common.Action ui = () =>
                {
                    this.fundGridView.DV = new DataView(this.dt);

                    // 必须将字段设置为不自动调整宽度
                    this.fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.None;
                };

                Utility.ExecuteAsync(com, ui, this.fundGridView);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The row argument of Controls.Add places each control, not the order of the calls: the
        /// category bar goes in row 2, the label in row 0 and the grid in row 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new TableLayoutPanel();
            this.jCategory = new JNavCategory();
            this.lblDate = new Label();
            this.fundGridView = new FundGridView();
            this.jTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 2);
            this.jTableLayoutPanel.Controls.Add(this.lblDate, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.fundGridView, 0, 1);
            this.jTableLayoutPanel.Dock = DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 3;
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(829, 540);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.Location = new System.Drawing.Point(3, 523);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 9;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblDate.Dock = DockStyle.Fill;
            this.lblDate.Location = new System.Drawing.Point(3, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(823, 25);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "jLabel1";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fundGridView
            // 
            this.fundGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.None;
            this.fundGridView.Dock = DockStyle.Fill;
            this.fundGridView.DV = null;
            this.fundGridView.Location = new System.Drawing.Point(0, 25);
            this.fundGridView.Margin = new Padding(0, 0, 3, 3);
            this.fundGridView.Name = "fundGridView";
            this.fundGridView.Size = new System.Drawing.Size(826, 492);
            this.fundGridView.TabIndex = 3;
            // 
            // MainOrganizationCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new Padding(0);
            this.Name = "MainOrganizationCombine";
            this.Size = new System.Drawing.Size(829, 540);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
