/*
 * Seat version of the name-and-range query page. The drop-down lists every seat from the back
 * end's seat list, and a search fetches that seat's listing records between the chosen dates.
 */
using System.Collections.Generic;
using System.Data;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 席位查询：选一个营业部和日期区间，列出它在区间内每次上榜的股票与买卖金额
    /// </summary>
    [SmartPart]
    public class SeatSearch : NameRangeQueryView
    {
        public SeatSearch()
            : base("席位名称：", "席位上榜记录")
        {
            this.Name = "SeatSearch";
        }

        /// <summary>
        /// 营业部列表的“营业部名称”列
        /// </summary>
        protected override IEnumerable<string> Names()
        {
            foreach (DataRow row in RemotingService.GetStaticsAnalysis().GetSeatsList().Rows)
            {
                // Only the "营业部名称" column is used. The back-end call runs when the base class
                // first enumerates the names.
                yield return row["营业部名称"].ToString();
            }
        }

        protected override DataTable Query(string name, int begin, int end)
        {
            return RemotingService.GetStaticsAnalysis().GetStocksBySeat(name, begin, end);
        }

        protected override string Progress
        {
            get { return "正在获取席位上榜记录"; }
        }
    }
}
