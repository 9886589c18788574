namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据统计的搜索条：统计最近 1 至 5 个交易日，SelectedIndex 为所选项的序号（0 为 1 日）。
    /// 控件靠右排列。
    /// </summary>
    public class DataStatisticsSearchItem : PeriodSearchItem
    {
        public DataStatisticsSearchItem()
        {
            this.cboPeriod.Items.AddRange(new object[] { "1日", "2日", "3日", "4日", "5日" });
            this.cboPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选统计天数的序号：0 为 1 日，4 为 5 日
        /// </summary>
        public int SelectedIndex
        {
            get { return this.cboPeriod.SelectedIndex; }
        }
    }
}
