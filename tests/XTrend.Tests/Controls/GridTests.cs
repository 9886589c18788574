/*
 * Binds a two-row table through FundGridView's DV property and checks that its JDataGridView shows
 * the rows in the view's sort order with the table's values.
 */
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Modules;
using Xunit;

namespace XTrend.Tests.Controls
{
    [Collection("WinForms")]
    public class GridTests
    {
        [Fact]
        public void AGridBoundThroughJDataGridViewShowsTheTablesRows()
        {
            DataTable table = new DataTable();
            table.Columns.Add("代码");
            table.Columns.Add("名称");
            table.Columns.Add("净流入", typeof(decimal));
            table.Rows.Add("600000", "浦发银行", 12.5m);
            table.Rows.Add("000001", "平安银行", -3m);

            using (Form form = new Form())
            using (FundGridView view = new FundGridView())
            {
                form.Controls.Add(view);
                form.Show();
                // Sorting the decimal column ascending puts -3 before 12.5, so row 0 is 000001 and
                // row 1 is the 600000 row; DoEvents lets the grid take the binding before it is
                // read.
                view.DV = new DataView(table, null, "净流入 ASC", DataViewRowState.CurrentRows);
                Application.DoEvents();

                JDataGridView grid = view.GetJDataGridView;
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("000001", grid.Rows[0].Cells[0].FormattedValue);
                Assert.Equal("浦发银行", grid.Rows[1].Cells[1].FormattedValue);
            }
        }
    }
}
