using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// My stocks and groups (jobs J.1–J.5), behind the licence check, reached as a user reaches
    /// them from the main window.
    /// </summary>
    public class MyStocksTests : IDisposable
    {
        public void Dispose()
        {
            new StockPickingTests().Dispose();
        }

        [Fact]
        public void MyStocksListTheWatchlistWithEachGainSincePickedAgainstTheCsi300()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            MyInvestCombine view = Assert.IsType<MyInvestCombine>(StockPickingTests.OpenNode(workItem, "投资备选", "Game", "G201"));
            JDataGridView grid = Shell.Find<JDataGridView>(view);
            Assert.True(Shell.Until(() => grid.Rows.Count > 0 && !(grid.Rows[0].Cells[9].Value is DBNull)));
            // Ordered by the day each was picked; 万科A was picked out on the last trade day.
            Assert.Equal(new object[] { "000002", "600036", "000858" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            Assert.Equal("是", grid.Rows[0].Cells[8].Value);
            // 招商银行 from 27.66 (the first trade day after it was picked) to 28.75 today, against
            // 沪深300 over the same days (down 3.30%).
            Assert.Equal(3.94, Convert.ToDouble(grid.Rows[1].Cells[9].Value), 2);
            Assert.Equal(7.24, Convert.ToDouble(grid.Rows[1].Cells[10].Value), 2);
            // 五粮液 fell 13.39% against 沪深300 down 2.48%: it trails the index.
            Assert.Equal(-13.39, Convert.ToDouble(grid.Rows[2].Cells[9].Value), 2);
            Assert.Equal(-10.91, Convert.ToDouble(grid.Rows[2].Cells[10].Value), 2);
        }

        [Fact]
        public void AddingTheCurrentStockPutsItOnTheServersWatchlistAndTheLocalOne()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            StockPickingTests.SignIn(workItem);
            Custom.Data.SetCurrent(1, "601857");
            try
            {
                string said = Shell.WhileModal(() => workItem.Commands["AddMyStk"].Execute(), box => (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                Assert.Equal("成功加入自选股", said);
                Assert.Contains(Custom.Data.DefineSecurityData, s => s.SecurityID == "601857" && s.SecurityExchange == 1);
            }
            finally
            {
                workItem.Services.Get<BRITEZA.XTrend.Services.RemotingService>().GetSchemaSelector().DeleteZXG("demo", "601857");
            }
        }

        [Fact]
        public void F6ShowsTheWatchlistAsAQuoteBoard()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = StockPickingTests.SignIn(workItem);
            Shell.Press(shell, Keys.F6);
            Assert.True(Shell.Until(() => workItem.Workspaces["subWorkspace"] != null && workItem.Workspaces["subWorkspace"].ActiveSmartPart is ReportCombine));
            // the demo user's watchlist (watchlist.csv), each with its quote
            JMarketReport report = Shell.Find<JMarketReport>((Control)workItem.Workspaces["subWorkspace"].ActiveSmartPart);
            Assert.True(Shell.Until(() => new[] { "2:000858", "1:600036" }.All(id => report.GetSecurityIDs().Any(s => s.SecurityExchange + ":" + s.SecurityID == id
                && Custom.Data[s.SecurityExchange].MarketDataList[s] != null && Custom.Data[s.SecurityExchange].MarketDataList[s].LastPx > 0))));
        }
    }
}
