/*
 * Tests of three statistics screens, each shown on a fresh Form through Shell.Shown and driven the
 * way a user would. Child controls are found by walking the control tree with All and Grid.
 * Because the grids fill after the triggering action rather than at once, each test polls with
 * Shell.Until before reading a cell. Expected values come either from the seats CSV under
 * data/backend or from the screen's own date bar. The third test turns on cross-thread checking
 * and closes any message box with a timer, so an error shown as a box fails an assertion instead
 * of blocking the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Modules
{
    /// <summary>
    /// The 统计分析 screens behind the licence check, as the program shows them: built up in the
    /// work item with the back-end service, on a shown form, filled from the stand-in.
    /// </summary>
    [Collection("WinForms")]
    public class StatisticsScreensTests
    {
        /// <summary>
        /// Depth-first, pre-order walk: a matching child is yielded before its own children are
        /// searched, and the search continues below a match, so a T nested inside another T is
        /// found as well.
        /// </summary>
        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in All<T>(child)) yield return found;
            }
        }

        /// <summary>
        /// Single() throws when the owner holds no grid or more than one, so each call also asserts
        /// that exactly one DataGridView sits anywhere beneath it.
        /// </summary>
        private static DataGridView Grid(Control owner)
        {
            return All<DataGridView>(owner).Single();
        }

        [Fact]
        public void SeatAnalysisGivesTheSeatsTradeCountsAndTheSharesItTraded()
        {
            // The seat with the most days on the list, from the back-end's table.
            string[][] rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "backend", "seats.csv"))
                .Skip(1).Select(l => l.Split(',')).ToArray();
            // Skip(1) drops the header, and each line is split on bare commas. Rows are grouped by
            // the third column and the largest group wins; on a tie, OrderByDescending keeps file
            // order, so with groups of 7, 7 and 3 rows the first 7-row seat is used.
            IGrouping<string, string[]> seat = rows.GroupBy(f => f[2]).OrderByDescending(g => g.Count()).First();

            using (Form form = new Form())
            {
                // Controls.Find with true searches all descendants, and Single() fails the test if
                // the name is missing or repeated.
                SeatCombine screen = Shell.Shown<SeatCombine>(form);
                SeatAnalysis analysis = All<SeatAnalysis>(screen).Single();
                ((TextBox)analysis.Controls.Find("txtSeatName", true).Single()).Text = seat.Key;
                ((Button)analysis.Controls.Find("btnSeatSearch", true).Single()).PerformClick();

                // Expected index row, traced for a seat with 5 rows of which 3 have column 6 above
                // column 7: cell 1 reads "5" and cell 2 reads "3". Both sides are compared as
                // strings.
                DataGridView index = Grid(All<SeatAnalysisIndex>(analysis).Single());
                // Until returning false fails here, before any cell is read, so a grid that never
                // fills does not surface as an index error.
                Assert.True(Shell.Until(() => index.Rows.Count == 1));
                Assert.Equal(seat.Count().ToString(), index.Rows[0].Cells[1].Value.ToString());
                Assert.Equal(seat.Count(f => double.Parse(f[5]) > double.Parse(f[6])).ToString(), index.Rows[0].Cells[2].Value.ToString());

                // Each share the seat traded once in the most-traded list, and (within the last
                // hundred days, which the table spans) in the latest list.
                string[] codes = seat.Select(f => f[4]).Distinct().OrderBy(c => c).ToArray();
                // First() rather than Single(), so only the first SeatAnalysisMoreSuccess is
                // checked if there are several.
                SeatAnalysisMoreSuccess most = All<SeatAnalysisMoreSuccess>(analysis).First();
                // Both sides are sorted, so grid order does not matter, but a code listed twice in
                // the grid makes the sequences differ.
                Assert.Equal(codes, Grid(most).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).OrderBy(c => c));
                Assert.Equal(codes, Grid(All<SeatAnalysisLatest>(analysis).Single()).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).OrderBy(c => c));
            }
        }

        [Fact]
        public void LatestHolderPageListsTheLastThreeMonthsReportsNewestFirst()
        {
            using (Form form = new Form())
            {
                HolderDetectionCombine screen = Shell.Shown<HolderDetectionCombine>(form);
                // Page index 1 of HolderDetection is brought to the front before the latest-holder
                // page is looked up.
                All<HolderDetection>(screen).Single().BringControlToFront(1);
                LatestHolderDetection latest = All<LatestHolderDetection>(screen).Single();
                DataGridView grid = Grid(latest);
                Assert.True(Shell.Until(() => grid.Rows.Count > 0));

                QFIISearchItem bar = All<QFIISearchItem>(latest).Single();
                // Report-period cells are converted to int so they can be ordered and compared
                // with the bar's BeginDate and EndDate.
                int[] dates = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["报告期"].Value)).ToArray();
                // Equal values are allowed; any rise between neighbouring rows breaks the match
                // with the descending sort.
                Assert.Equal(dates.OrderByDescending(d => d), dates);
                Assert.All(dates, d => Assert.InRange(d, bar.BeginDate, bar.EndDate));
                Assert.Equal(bar.EndDate, dates[0]);
                // At least one row must carry the expected change-type text.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["变动类型"].Value == "新进");
            }
        }

        [Fact]
        public void OverallRatingLoadsWithoutTouchingItsNavigationBarOffTheUIThread()
        {
            // The process-wide flag is saved so the finally block can restore it; otherwise tests
            // that run later would keep strict cross-thread checks.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            // With the flag on, WinForms throws InvalidOperationException when a control is
            // touched from a thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = true;
            int boxes = 0;
            // This is the Windows Forms Timer, so Tick runs on the UI thread and can close forms
            // there.
            using (Timer closer = new Timer { Interval = 50 })
            using (Form form = new Form())
            {
                closer.Tick += delegate
                {
                    // ToList copies the matches first, because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        boxes++;
                        box.Close();
                    }
                };
                closer.Start();
                try
                {
                    SumGradeCombine screen = Shell.Shown<SumGradeCombine>(form);
                    // OnInitView is given a Target built from the screen's full type name, and
                    // that call starts the load.
                    screen.OnInitView(this, new BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Common.Target>(new BRITEZA.XTrend.Common.Target(typeof(SumGradeCombine).FullName)));
                    // The wait ends on either outcome: rows appeared, or a box was caught. The
                    // next assertion then requires that no box appeared.
                    Assert.True(Shell.Until(() => Grid(screen).Rows.Count > 0 || boxes > 0));
                    Assert.Equal(0, boxes);
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = check;
                }
            }
        }
    }
}
