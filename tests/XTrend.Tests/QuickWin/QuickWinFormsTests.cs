/*
 * Opens the quick-win sort form and the sector wheel through the program's commands, after signing
 * a quick-win service into the local server. SignedIn makes a private synchronization context
 * current while Connect runs, so the service's posted replies queue there. Pump drains that queue
 * alongside the WinForms message loop until a condition holds or ten seconds pass. Both helpers
 * share the static context field, so SignedIn must run before Pump.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Services;
using Xunit;
using static XTrend.Tests.Quote.QuoteSession;

namespace XTrend.Tests.QuickWinTools
{
    [Collection("WinForms")]
    public class QuickWinFormsTests
    {
        // Replies are posted to the test's thread, as the program's protocol object posts them to
        // the UI thread (Mono's WinForms context would post them to the first UI thread of the run).
        private class TestThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                // The concurrent queue lets any thread post while the test thread drains it.
                posted.Enqueue(() => d(state));
            }

            public void Run()
            {
                Action action;
                while (posted.TryDequeue(out action)) action();
            }
        }

        private static TestThreadContext context;

        // Behind the licence check, as the program after a login: the static lists loaded, the
        // quick-win service signed in on the UI thread, so its replies come through that thread.
        private static AppWorkItem SignedIn()
        {
            Assert.NotNull(Stock);
            context = new TestThreadContext();
            // This context is current only while Connect runs and is cleared straight after.
            SynchronizationContext.SetSynchronizationContext(context);
            QuickWinService quickWin = new QuickWinService(new BRITEZA.XTrend.Core.Protocol.XTrend
            {
                Host = "127.0.0.1", Port = Port("QuickWinServerPort"), UserName = "demo", Password = "demo123"
            });
            quickWin.Connect();
            SynchronizationContext.SetSynchronizationContext(null);
            // Checked as soon as Connect returns, with no pumping, so sign-in must complete within
            // that call.
            Assert.True(quickWin.IsAuthenicated);
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]));
            workItem.Services.Add(quickWin);
            workItem.Items.AddNew<AppController>("AppController");
            return workItem;
        }

        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                context.Run();
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is evaluated once more after the loop, so a condition that never held
            // fails here rather than passing silently.
            Assert.True(done());
        }

        private static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void QuickWinSortListsTheExchangesSharesByMainNetInflow()
        {
            AppWorkItem workItem = SignedIn();
            workItem.Commands["QWSort"].Execute();
            using (QWPXfrm form = workItem.Items.Get<QWPXfrm>("_view_qwpx"))
            {
                DataGridView grid = Grid(form, "dgvSort");
                Pump(() => grid.Rows.Count > 0);

                Assert.Equal("快赢排序", form.Text);
                // Sorted before comparing; the order of the rows is checked separately below.
                Assert.Equal(new[] { "600000", "600036", "600519", "601857" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).OrderBy(c => c));
                Assert.Equal("浦发银行", grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "600000").Cells[1].Value);
                float[] values = grid.Rows.Cast<DataGridViewRow>().Select(r => (float)r.Cells[4].Value).ToArray();
                // Passes only if the fifth column is already non-increasing from the top row down.
                Assert.Equal(values.OrderByDescending(v => v), values);
            }
        }

        [Fact]
        public void SectorWheelPlacesEveryIndustryOfTheMarket()
        {
            AppWorkItem workItem = SignedIn();
            workItem.Commands["MarketGraph"].Execute();
            using (QWLPView form = workItem.Items.Get<QWLPView>("_view_lp"))
            {
                Label info = (Label)form.Controls.Find("lblInfo", true).Single();
                // Waits for the info label to show its statistics-date text before the wheel is
                // examined.
                Pump(() => info.Text.StartsWith("统计日期"));

                BRITEZA.XTrend.Modules.QuickWin.QWLP wheel = form.Controls.OfType<BRITEZA.XTrend.Modules.QuickWin.QWLP>().Single();
                // Waits until the wheel reports five industries, then expects exactly one dot for
                // each.
                Pump(() => wheel.BordNum == 5);
                Assert.Equal(5, wheel.Controls.OfType<BRITEZA.XTrend.Modules.QWDot>().Count());
                // the dots stand out from the wheel's ground
                Assert.All(wheel.Controls.OfType<BRITEZA.XTrend.Modules.QWDot>(), d => Assert.NotEqual(wheel.BackColor.ToArgb(), d.ForeColor.ToArgb()));
            }
        }
    }
}
