/*
 * A query view in which NameRangeQueryView is given its name list, its query and its progress
 * text. Names lists the monitored holders, and Query fetches that holder's stocks for the
 * begin-to-end range. Both calls go through RemotingService.GetStaticsAnalysis().
 */
using System.Collections.Generic;
using System.Data;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 股东操作记录查询：选一位监测股东和日期区间，列出它在区间内各报告期持有的股票与持股变动
    /// </summary>
    [SmartPart]
    public class HolderRecordDetection : NameRangeQueryView
    {
        public HolderRecordDetection()
            : base("股东名称：", "股东操作记录")
        {
            this.Name = "HolderRecordDetection";
        }

        protected override IEnumerable<string> Names()
        {
            return RemotingService.GetStaticsAnalysis().GetHoldersList();
        }

        protected override DataTable Query(string name, int begin, int end)
        {
            // The begin and end values from the base view are passed through unchanged.
            return RemotingService.GetStaticsAnalysis().GetStocksListByHolder(name, begin, end);
        }

        protected override string Progress
        {
            get { return "正在获取股东操作记录"; }
        }
    }
}
