/*
 * Statistics page with a title and a grid. Init hands the grid, a loading message and a delegate
 * to the base Fill. The delegate queries the remote statistics service for the holder overview.
 */
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 监测股东总览：每位监测股东最新一期的持股只数、持股总数与市值
    /// </summary>
    [SmartPart]
    public class WholeHolderDetection : StatisticsTableView
    {
        private JDataGridView jDataGridView;

        public WholeHolderDetection()
        {
            this.jDataGridView = NewGrid("jDataGridView");
            this.Controls.Add(this.jDataGridView);
            this.Controls.Add(NewTitle("监测股东总览"));
            this.Name = "WholeHolderDetection";
            this.Size = new System.Drawing.Size(800, 500);
        }

        /// <summary>
        /// 每次切到本页时重取
        /// </summary>
        public void Init()
        {
            // The delegate calls the remote service whenever Fill invokes it, so each Init asks
            // for fresh data instead of reusing earlier results.
            Fill(jDataGridView, "正在获取监测股东总览", delegate() { return RemotingService.GetStaticsAnalysis().GetWholeHoldersInformationList(); });
        }
    }
}
