/*
 * Shows a quick view of newly listed shares inside a StockDataViewControl. On the InitView event
 * it loads the new-share list and fills the panels for the first listed security. Whenever the
 * control reports a security-code change, it reloads the panels for that code. Both paths make
 * four remote queries (three-year financial extract, company introduction, sections, business
 * analysis) in the first delegate passed to Utility.ExecuteAsync and apply the tables in the
 * second, reporting progress through the ViewController. The injected RemotingService and
 * ViewController are used on both paths. OnLoad and OnSizeChanged keep the no-data label centred
 * over the list grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
using System.Text;
using BRITEZA.RENRILIN.IoC;
using System.Data.Common;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("情报提示 -- 新股中心 -- 新股资料速览")]
    [SmartPart]
    public partial class NewShareDataViewCombine : JUserControl
    {
        public NewShareDataViewCombine()
        {
            InitializeComponent();
            // Each change re-reads SecurityId into a local, so the four queries and the later
            // staleness check use the code that raised this event, not whatever is selected by the
            // time they finish.
            stockDataViewControl1.OnSecurityIdChange += delegate
            {
                string securityId = this.stockDataViewControl1.SecurityId;
                // Results go into locals rather than the shared fields, so this handler does not
                // overwrite the tables that OnInitView's delegates read.
                DataTable loadedFinacialInfoDt = null;
                DataTable loadedCompanyIntroduceDt = null;
                DataTable loadedOwnSectionDt = null;
                DataTable loadedRunAnalysyDt = null;
                // The first delegate runs the remote queries, the second applies the tables to the
                // control, and the third receives any Exception.
                Utility.ExecuteAsync(delegate
                    {
                        //获取新股资料速览
                        viewController.SetProgress(1, 2, "正在获取新股资料速览");
                        //最近3年财务摘录
                        loadedFinacialInfoDt = remoting.GetIntelligencePrompt().Get3YeatFinacialData(securityId);
                        loadedCompanyIntroduceDt = remoting.GetIntelligencePrompt().GetNewShareDataCompanyIntroduce(securityId);
                        loadedOwnSectionDt = remoting.GetIntelligencePrompt().GetNewShareDataSection(securityId);
                        loadedRunAnalysyDt = remoting.GetIntelligencePrompt().GetRunAnalysy(securityId);
                    }, 
                    delegate
                    {
                        // If the user picked another share while this load was running, the
                        // results belong to the old code and are dropped, so a slow earlier load
                        // cannot overwrite a newer one.
                        if (securityId != this.stockDataViewControl1.SecurityId)
                        {
                            return;
                        }
                        // The title combines the control's current name and code, e.g. name ABC
                        // and code 123 give "ABC(123)" followed by the fixed suffix.
                        this.stockDataViewControl1.Title = this.stockDataViewControl1.SecurityName + "(" + this.stockDataViewControl1.SecurityId + ")" + "新股资料速览";
                        this.stockDataViewControl1.FinacialDataGridView.DataSource = loadedFinacialInfoDt;
                        // If the introduction table is empty, the previous share's introduction is
                        // cleared.
                        if (loadedCompanyIntroduceDt.Rows.Count != 0)
                        {
                            this.stockDataViewControl1.CompanyIntroduce = loadedCompanyIntroduceDt.Rows[0]["公司介绍"].ToString();
                        }
                        else
                        {
                            this.stockDataViewControl1.CompanyIntroduce = string.Empty;
                        }
                        // Sections are joined with a comma after each one: rows A and B give
                        // "A,B,", and no rows give an empty string, which also clears the previous
                        // share's sections.
                        StringBuilder sb = new StringBuilder();
                        foreach (DataRow dr in loadedOwnSectionDt.Rows)
                        {
                            sb.Append(dr["所属板块"]);
                            sb.Append(",");
                        }
                        this.stockDataViewControl1.Section = sb.ToString();
                        // If the analysis table is empty, the previous share's analysis is cleared.
                        if (loadedRunAnalysyDt.Rows.Count != 0)
                        {
                            this.stockDataViewControl1.RunAnalysy = loadedRunAnalysyDt.Rows[0]["经营分析"].ToString();
                        }
                        else
                        {
                            this.stockDataViewControl1.RunAnalysy = string.Empty;
                        }
                        // Setting step 2 of 2 with empty text closes the progress started at step
                        // 1 in the query delegate.
                        viewController.SetProgress(2, 2, string.Empty);
                    },
                    delegate(Exception ex)
                    {
                        // The error path also completes the progress first, so the indicator does
                        // not stay at step 1 after a failed query.
                        viewController.SetProgress(2, 2, string.Empty);
                        MessageBox.Show(ex.Message);
                    }, this.stockDataViewControl1);
            };
        }
        /// <summary>
        /// These four tables are filled by OnInitView's query delegate and read by its completion
        /// delegate; the change handler uses its own locals instead.
        /// </summary>
        DataTable FinacialInfoDt = null;
        DataTable companyIntroduceDt = null;
        DataTable ownSectionDt = null;
        DataTable runAnalysyDt = null;
        RemotingService remoting = null;
        /// <summary>
        /// Write-only injection point; the constructor's handler and OnInitView both call through
        /// remoting.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }
        ViewController viewController = null;
        /// <summary>
        /// Write-only injection point for the controller that shows progress on both load paths.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Reacts only to an InitView whose target ID matches this control's full type name.
            if (e.Data.ID == this.GetType().FullName)
            {
                try
                {
                    //新股资料速览
                    DataTable dt = remoting.GetIntelligencePrompt().GetNewShareDataList();
                    // The list is fetched synchronously inside the try; its first row's code
                    // selects the share whose details are loaded.
                    if (dt.Rows.Count != 0)
                    {
                        string securityId = dt.Rows[0]["股票代码"].ToString();
                        Utility.ExecuteAsync(delegate
                        {
                            //获取新股资料速览
                            viewController.SetProgress(1, 2, "正在获取新股资料速览");
                            //最近3年财务摘录
                            FinacialInfoDt = remoting.GetIntelligencePrompt().Get3YeatFinacialData(securityId);
                            companyIntroduceDt = remoting.GetIntelligencePrompt().GetNewShareDataCompanyIntroduce(securityId);
                            ownSectionDt = remoting.GetIntelligencePrompt().GetNewShareDataSection(securityId);
                            runAnalysyDt = remoting.GetIntelligencePrompt().GetRunAnalysy(securityId);
                        }, 
                        delegate
                        {
                            // Unlike the change handler, the name here comes from the list row,
                            // since the control's SecurityName has not been set yet.
                            this.stockDataViewControl1.Title = dt.Rows[0]["股票名称"].ToString() + "(" + securityId + ")" + "新股资料速览";
                            // Only this path binds the new-share list grid; later code changes
                            // reuse the bound list.
                            this.stockDataViewControl1.NewStockDataGridView.DataSource = dt;
                            this.stockDataViewControl1.FinacialDataGridView.DataSource = this.FinacialInfoDt;
                            if (companyIntroduceDt.Rows.Count != 0)
                            {
                                this.stockDataViewControl1.CompanyIntroduce = companyIntroduceDt.Rows[0]["公司介绍"].ToString();
                            }
                            StringBuilder sb = new StringBuilder();
                            foreach (DataRow dr in ownSectionDt.Rows)
                            {
                                sb.Append(dr["所属板块"]);
                                sb.Append(",");
                            }
                            this.stockDataViewControl1.Section = sb.ToString();
                            if (runAnalysyDt.Rows.Count != 0)
                            {
                                this.stockDataViewControl1.RunAnalysy = runAnalysyDt.Rows[0]["经营分析"].ToString();
                            }
                            viewController.SetProgress(2, 2, string.Empty);
                        },
                        delegate(Exception ex)
                        {
                            viewController.SetProgress(2, 2, string.Empty);
                            MessageBox.Show(ex.Message);
                        }, this.stockDataViewControl1);
                    }
                    else
                    {
                        // An empty list shows the no-data label on top of the grid, and no detail
                        // queries are made.
                        this.stockDataViewControl1.LNodata.Visible = true;
                        this.stockDataViewControl1.LNodata.BringToFront();
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Centres the label over the list grid: a 600×400 grid with a 100×20 label gives (250,
            // 190).
            this.stockDataViewControl1.LNodata.Location = new System.Drawing.Point(this.stockDataViewControl1.NewStockDataGridView.Width / 2 - this.stockDataViewControl1.LNodata.Width / 2, this.stockDataViewControl1.NewStockDataGridView.Height / 2 - this.stockDataViewControl1.LNodata.Height / 2);  
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Recomputes the same centre on every resize, so the label stays centred as the grid
            // grows or shrinks.
            stockDataViewControl1.LNodata.Location = new System.Drawing.Point(stockDataViewControl1.NewStockDataGridView.Width / 2 - stockDataViewControl1.LNodata.Width / 2, stockDataViewControl1.NewStockDataGridView.Height / 2 - stockDataViewControl1.LNodata.Height / 2);  
        }
    }
}
