/*
 * Shows a holder-monitoring table for a date range. Init picks the three months ending at
 * TopviewLastDate, puts that range in the title bar and loads it; the title bar's search button
 * reloads whatever range GetRange reads from it. Both paths end in Load, which hands Fill a
 * delegate that queries the remote statistics service.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 最新股东监测：区间内公布的监测股东持股及其变动（新进、增持、减持）。
    /// 切到本页时看数据最后日期之前三个月，也可在标题条上另选区间。
    /// </summary>
    [SmartPart]
    public class LatestHolderDetection : StatisticsTableView
    {
        private Holders_L_Title holders_L_Title;
        private JDataGridView jDataGridView;

        public LatestHolderDetection()
        {
            this.holders_L_Title = new Holders_L_Title();
            this.holders_L_Title.Dock = DockStyle.Top;
            this.jDataGridView = NewGrid("jDataGridView");
            // The grid is added first because WinForms docks the last-added control first: the
            // search bar takes the top edge, and the fill grid gets whatever space is left.
            this.Controls.Add(this.jDataGridView);
            this.Controls.Add(NewTitle("最新股东监测"));
            this.Controls.Add(this.holders_L_Title);
            this.Name = "LatestHolderDetection";
            this.Size = new System.Drawing.Size(800, 500);
            this.holders_L_Title.OnSearchButtonClick += delegate
            {
                int begin, end;
                if (GetRange(holders_L_Title, out begin, out end)) Load(begin, end);
            };
        }

        /// <summary>
        /// 每次切到本页时重取最近三个月
        /// </summary>
        public void Init()
        {
            int end = TopviewLastDate;
            int begin = ToInt(ToDate(end).AddMonths(-3));
            holders_L_Title.SetRange(ToDate(begin), ToDate(end));
            Load(begin, end);
        }

        private void Load(int begin, int end)
        {
            Fill(jDataGridView, "正在获取最新股东监测数据", delegate() { return RemotingService.GetStaticsAnalysis().GetLatestHoldersInformationList(begin, end); });
        }
    }
}
