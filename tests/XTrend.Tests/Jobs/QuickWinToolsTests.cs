/*
 * Opens the 风云看盘 and 机构研究与资金 windows through their commands after signing in, and checks their
 * grids against the quote data and the back-end's own queries. Dispose closes the windows shown,
 * so each fact starts without forms left over.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// K. 快赢 tools: 风云看盘 and 机构研究与资金 from their commands, filled from the stand-ins.
    /// </summary>
    public class QuickWinToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each fact and disposes it afterwards, so this runs after
        /// every fact.
        /// </summary>
        public void Dispose()
        {
            FundFlowTests.CloseShown();
        }

        private static DataGridView Grid(Form form, string name)
        {
            // Single throws unless exactly one control has the name.
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void StormBoardListsTheShortTermMovesOfShanghai()
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            // The command ID opens the form, and the second ID is how the work item keeps it.
            // using disposes the form at the end.
            using (FYBView form = FundFlowTests.Command<FYBView>(workItem, "QWFYB", "_view_fyb"))
            {
                DataGridView grid = Grid(form, "jView");
                Assert.True(Shell.Until(() => grid.Rows.Count > 0 && grid.Rows[0].Cells[0].Value != null));
                // Every row that has a code must start with 6, i.e. be a Shanghai share.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null), r => Assert.StartsWith("6", r.Cells[0].Value.ToString()));
                // 上榜涨跌幅% of the price against the close before, in percent; 成交量 in lots
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "600000".Equals(r.Cells[0].Value));
                float before = BRITEZA.XTrend.Common.Custom.Data[1].StaticInfoList["600000"].PrevClosePx;
                // For a price of 7.58 against a close of 7.50, the expected value is (7.58/7.50 −
                // 1) × 100 ≈ 1.07, compared to 1 decimal.
                Assert.Equal(((float)row.Cells[4].Value / before - 1) * 100, (double)row.Cells[5].Value, 1);
                // The comparison is between objects, so the cell must hold a boxed float: a double
                // 380404 would fail.
                Assert.Equal(380404f, row.Cells[6].Value);
                // 机构撤单's 成交量 in lots too
                Shell.Click(form.Controls.Find("btn_JGCD", true).Single());
                // The ZLCD column shows that the grid switched to 机构撤单, and the poll also waits
                // for 600000's row.
                Assert.True(Shell.Until(() => grid.Columns.Contains("ZLCD") && grid.Rows.Cast<DataGridViewRow>().Any(r => "600000".Equals(r.Cells[0].Value))));
                row = grid.Rows.Cast<DataGridViewRow>().First(r => "600000".Equals(r.Cells[0].Value));
                Assert.Equal(380404f, row.Cells["CJL"].Value);
            }
        }

        [Fact]
        public void InstitutionCheckListsTheRecentPicksAndTheFirstInstitutionsHistory()
        {
            AppWorkItem workItem = FundFlowTests.SignedIn();
            using (QWYZFXView form = FundFlowTests.Command<QWYZFXView>(workItem, "JGYJYZ", "_view_yzfx"))
            {
                // The back-end service is queried directly, so the grids can be checked against
                // the same calls the window uses.
                BRITEZA.RENRILIN.Remoting.ILevel2DeepToDig level2 = workItem.Services.Get<RemotingService>().GetLevel2DeepToDig();
                DataTable picks = level2.GetOrgAnaly(1, 5);
                Assert.NotEmpty(picks.Rows);
                DataGridView recent = Grid(form, "jDataGridView1");
                // Codes are compared in order, so the grid must keep the back-end's row order.
                Assert.Equal(picks.Rows.Cast<DataRow>().Select(r => (string)r["StockCode"]), recent.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                string org = (string)picks.Rows[0]["OrgRecom"];
                // The label names the first row's institution.
                Assert.Equal(org + "历史荐股", form.Controls.Find("label3", true).Single().Text);
                // The history grid must have exactly as many rows as the back-end returns for that
                // institution.
                Assert.Equal(level2.GetOrgAnalyStock(org).Rows.Count, Grid(form, "jDataGridView2").Rows.Count);
            }
        }
    }
}
