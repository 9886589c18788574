/*
 * Star analyst recommendation page. Init runs when the bar's search button is pressed or an
 * InitView event names this type. It queries the stocks recommended for the selected analyst,
 * rating and period and binds them to the grid. The first Init also loads the analyst names into
 * the bar. The fetched table is kept in dt, and double-clicking a row opens the research report
 * browser for that row's analyst and security code through the link controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 机构研究--明星分析师推荐股票：按分析师、评级与时间段列出明星分析师推荐的股票。
    /// 双击一行转到研究报告浏览，看该分析师对该股的报告。
    /// </summary>
    [SmartPart]
    [CombineInfo("机构研究 -- 明星分析师推荐股票")]
    public class StarAnalystRecommondStocks : JobView
    {
        private StarAnalystBar starAnalystBar1;
        private JDataGridView StarAnalystView;

        /// <summary>
        /// Cleared by the first Init, so later searches do not reload the analyst names.
        /// </summary>
        private bool isFirstTime = true;
        /// <summary>
        /// The last fetched table; the double-click handler ignores clicks until one has arrived.
        /// </summary>
        private DataTable dt = null;

        private ViewController viewController = null;
        private LinkController linkController = null;

        public StarAnalystRecommondStocks()
        {
            InitializeComponent();
            starAnalystBar1.AddPeriodItem("最近一周");
            starAnalystBar1.AddPeriodItem("最近一月");
            starAnalystBar1.AddPeriodItem("最近三月");
            starAnalystBar1.AddPeriodItem("最近六月");
            // "全部" is the first rating and means no filter.
            starAnalystBar1.AddRatingItem("全部");
            starAnalystBar1.AddRatingItem("买入");
            starAnalystBar1.AddRatingItem("增持");
            starAnalystBar1.AddRatingItem("中性");
            starAnalystBar1.AddRatingItem("减持");
            starAnalystBar1.AddRatingItem("卖出");
            starAnalystBar1.AddAnalystItem("全部");
            // Index 2 selects "最近三月", the third period added above, as the default.
            starAnalystBar1.SetPeriodIndex(2);
            starAnalystBar1.SetRatingIndex(0);
            starAnalystBar1.SetAnalystIndex(0);
            starAnalystBar1.OnSearchButtonClick += delegate(object sender, EventArgs e) { this.Init(); };
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView reaches every subscriber; only a target whose ID equals this class's full
            // name starts a fetch.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.Init();
            }
        }

        private void Init()
        {
            // The analyst names are fetched on the first search only.
            if (isFirstTime)
            {
                // Cleared before the asynchronous load starts, so a second Init during the load
                // does not start another one.
                isFirstTime = false;
                IList<string> nameList = new List<string>();
                Utility.ExecuteAsync(() => { nameList = RemotingService.GetOrganizationResearcher().GetStarAnalystNameList(); },
                    () =>
                    {
                        // SetAnalystDataSource puts "全部" first itself; the bound list takes the place
                        // of the item added in the constructor.
                        starAnalystBar1.SetAnalystDataSource(new List<string>(nameList));
                    }, starAnalystBar1);
            }

            // "全部" is sent as an empty string, which means no filter.
            string analyst = starAnalystBar1.SelectedAnalyst == "全部" ? string.Empty : starAnalystBar1.SelectedAnalyst;
            // The selections are read here, before the background job, and captured as strings for
            // the query.
            string rating = starAnalystBar1.SelectedRating == "全部" ? string.Empty : starAnalystBar1.SelectedRating;
            string period = starAnalystBar1.SelectedPeriod;
            Utility.ExecuteAsync(() =>
            {
                viewController.SetProgress(1, 2, "正在获取明星分析师推荐股票");
                // Each query replaces dt; the grid gets a new DataView over it when it is shown.
                dt = RemotingService.GetOrganizationResearcher().GetStarAnalystStocks(analyst, rating, period);
            }, () =>
            {
                StarAnalystView.DataSource = new DataView(dt);
                viewController.SetProgress(2, 2, string.Empty);
            }, StarAnalystView);
        }

        private void StarAnalystView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is negative for the header row.
            if (e.RowIndex < 0 || dt == null) return;
            // Reads the row through DataBoundItem instead of indexing dt, so a sorted grid still
            // yields the row that was clicked.
            DataRowView row = StarAnalystView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row == null) return;
            string securityId = row["证券代码"].ToString().Trim();
            if (string.IsNullOrEmpty(securityId)) return;

            // Targets ReportBrowseCombine, filtered to this analyst and stock, with the institute
            // and name filters left empty. Every parameter is passed as a string.
            Target target = new Target();
            target.ID = typeof(ReportBrowseCombine).FullName;
            target.Type = TargetType.Combine;
            target.AddParameter("SearchAnalystName", row["分析师"].ToString().Trim());
            target.AddParameter("SearchInstituteName", string.Empty);
            target.AddParameter("SearchStockCode", securityId);
            target.AddParameter("SearchCFname", string.Empty);
            target.AddParameter("UseDefaultDate", "1");
            target.AddParameter("SearchItemsChanged", "1");
            linkController.JumpTo("MenuReportRes", string.Empty, target);
        }

        private void InitializeComponent()
        {
            this.starAnalystBar1 = new StarAnalystBar();
            this.StarAnalystView = new JDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.StarAnalystView)).BeginInit();
            this.SuspendLayout();
            // 
            // starAnalystBar1
            // 
            this.starAnalystBar1.Dock = DockStyle.Top;
            this.starAnalystBar1.Name = "starAnalystBar1";
            // 
            // StarAnalystView
            // 
            this.StarAnalystView.AllowUserToAddRows = false;
            this.StarAnalystView.AllowUserToDeleteRows = false;
            this.StarAnalystView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.StarAnalystView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.StarAnalystView.Dock = DockStyle.Fill;
            this.StarAnalystView.Name = "StarAnalystView";
            this.StarAnalystView.ReadOnly = true;
            this.StarAnalystView.RowHeadersVisible = false;
            this.StarAnalystView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.StarAnalystView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.StarAnalystView.CellDoubleClick += new DataGridViewCellEventHandler(this.StarAnalystView_CellDoubleClick);
            // 
            // StarAnalystRecommondStocks
            // 
            this.Controls.Add(this.StarAnalystView);
            this.Controls.Add(this.starAnalystBar1);
            this.Name = "StarAnalystRecommondStocks";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.StarAnalystView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
