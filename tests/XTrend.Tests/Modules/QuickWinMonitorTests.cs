/*
 * Signs a quick-win service into the local quick-win server, shows the Level-2 strip view in a
 * form, picks the second exchange in its market combo and waits for the grid to fill. The WinForms
 * synchronization context is installed before Connect so that replies are posted back to this
 * thread and run by the DoEvents loop. The assertions check the set of codes, one share's name,
 * and that the fifth column reads from largest to smallest.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using Xunit;
using static XTrend.Tests.Quote.QuoteSession;

namespace XTrend.Tests.Modules
{
    /// <summary>
    /// The Level-2 strip's quick-win monitor (主力做多力度): the exchange's shares from the
    /// quick-win server, ranked by the monitored value.
    /// </summary>
    [Collection("WinForms")]
    public class QuickWinMonitorTests
    {
        [Fact]
        public void MonitorListsTheChosenExchangesSharesLargestValueFirst()
        {
            Assert.NotNull(Stock);
            // Set before the service connects, so replies come through the message loop that
            // DoEvents pumps below.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            QuickWinService quickWin = new QuickWinService(new BRITEZA.XTrend.Core.Protocol.XTrend
            {
                Host = "127.0.0.1", Port = Port("QuickWinServerPort"), UserName = "demo", Password = "demo123"
            });
            quickWin.Connect();
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(quickWin);
            using (Form form = new Form())
            {
                // Created through the work item that holds the quick-win service registered just
                // above.
                DelegateBidRankView strip = workItem.Items.AddNew<DelegateBidRankView>("_view_delegateBidRank");
                strip.Dock = DockStyle.Fill;
                form.Controls.Add(strip);
                form.Show();
                // Shenzhen: the combo asks the quick-win server for that exchange's ranking.
                ((ComboBox)strip.Controls.Find("cbMarket", true).Single()).SelectedIndex = 1;
                DataGridView grid = (DataGridView)strip.Controls.Find("dgv", true).Single();
                DateTime end = DateTime.Now.AddSeconds(10);
                // Polls for up to ten seconds. If no rows arrive, the loop simply ends and the
                // code assertion fails against an empty set.
                while (grid.Rows.Count == 0 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                // The codes are sorted before comparing, so this ignores the grid's order; the
                // check on column 4 covers the order.
                Assert.Equal(new[] { "000001", "000002", "000858", "002415" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).OrderBy(c => c));
                Assert.Equal("万科A", grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "000002").Cells[1].Value);
                float[] values = grid.Rows.Cast<DataGridViewRow>().Select(r => (float)r.Cells[4].Value).ToArray();
                // This passes only if column 4 is already non-increasing from the top row down.
                Assert.Equal(values.OrderByDescending(v => v), values);
            }
        }
    }
}
