/*
 * A query view in which NameRangeQueryView is given the stock list, the per-stock holder query and
 * the progress text. It adds a checkbox to the inherited panelName. The checkbox chooses between
 * every record in the range and only each holder's latest one. Both calls go through
 * RemotingService.GetStaticsAnalysis().
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 股东操作股票查询：选一只股票和日期区间，列出监测股东对它的持股；
    /// 勾选“列出每次操作”时列出区间内每个报告期的记录，否则每位股东只列区间内最后一期
    /// </summary>
    [SmartPart]
    public class HolderStocksDetection : NameRangeQueryView
    {
        private CheckBox chkRecord;

        public HolderStocksDetection()
            : base("股票名称：", "股东操作股票")
        {
            this.chkRecord = new CheckBox();
            this.chkRecord.AutoSize = true;
            this.chkRecord.Location = new Point(360, 8);
            this.chkRecord.Text = "列出每次操作";
            // The checkbox is placed in the inherited name panel at x = 360, to the right of the
            // name input.
            this.panelName.Controls.Add(this.chkRecord);
            this.Name = "HolderStocksDetection";
        }

        protected override IEnumerable<string> Names()
        {
            return RemotingService.GetStaticsAnalysis().GetStocksList();
        }

        protected override DataTable Query(string name, int begin, int end)
        {
            // The checkbox is read at query time, so changing it affects only the next query, not
            // rows already shown.
            return RemotingService.GetStaticsAnalysis().GetRecordsListByStockName(name, begin, end, chkRecord.Checked);
        }

        protected override string Progress
        {
            get { return "正在获取股东操作股票"; }
        }
    }
}
