/*
 * Builds single research screens directly on a bare Form rather than through the main window. Each
 * test starts a screen with OnInitView, or with OnWaken reached by reflection, then polls with
 * Shell.Until until its grid, list or chart fills. Serving is a RealProxy swapped into a
 * RemotingService's private factory, so one test can hand a screen a table it built itself. The
 * class is in the WinForms collection, which xUnit does not run in parallel with other tests of
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;
using ZedGraph;

namespace XTrend.Tests.Modules
{
    /// <summary>
    /// Research screens behind the licence check, built up in the work item with the back-end
    /// service and filled from the stand-in.
    /// </summary>
    [Collection("WinForms")]
    public class ResearchScreensTests
    {
        /// <summary>
        /// A back-end that answers every query with the given table.
        /// </summary>
        private class Serving : RealProxy
        {
            /// <summary>
            /// The table is returned for every call whose return type is DataTable, however deep in
            /// a chain of calls.
            /// </summary>
            private readonly DataTable table;

            /// <summary>
            /// The base constructor receives the type the transparent proxy will pose as.
            /// </summary>
            public Serving(Type type, DataTable table) : base(type)
            {
                this.table = table;
            }

            /// <summary>
            /// GetUninitializedObject creates the service without running any constructor, so every
            /// field stays at its default except the private factory field, which is set next to a
            /// proxy posing as IDBYFactory.
            /// </summary>
            public static RemotingService Service(DataTable table)
            {
                RemotingService service = (RemotingService)FormatterServices.GetUninitializedObject(typeof(RemotingService));
                typeof(RemotingService).GetField("factory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, new Serving(typeof(IDBYFactory), table).GetTransparentProxy());
                return service;
            }

            /// <summary>
            /// Every call made on the transparent proxy arrives here as a message.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                // A call returning DataTable gets the table. Any other call gets a new proxy of
                // its return type, so a chain such as a factory call followed by a query still
                // ends in the table.
                object value = returns == typeof(DataTable) ? table : new Serving(returns, table).GetTransparentProxy();
                // The value is returned with no out arguments.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void NewShareCalendarFillsTheWeekOfAShareListingOnASaturday()
        {
            // The coming Saturday lies in the seven days shown; the Friday before it has a column.
            DateTime saturday = DateTime.Today.AddDays(1);
            while (saturday.DayOfWeek != DayOfWeek.Saturday) saturday = saturday.AddDays(1);
            DateTime friday = saturday.AddDays(-1);
            DataTable table = new DataTable();
            table.Columns.Add("股票代码");
            table.Columns.Add("股票名称");
            table.Columns.Add("上市", typeof(DateTime));
            table.Columns.Add("申购", typeof(DateTime));
            // The share lists on that Saturday and is subscribed on the Friday before it.
            table.Rows.Add("603156", "德隆食品", saturday, friday);
            using (Form form = new Form())
            {
                NewShareCalendarCombine screen = Shell.Shown<NewShareCalendarCombine>(form);
                // The service is set before OnInitView so that the screen's query is answered by
                // Serving.
                screen.RemotingService = Serving.Service(table);
                screen.OnInitView(this, new JEventArgs<Target>(new Target(typeof(NewShareCalendarCombine).FullName)));
                DataGridView grid = (DataGridView)screen.Controls.Find("NewShareCalenderGridView", true).Single();
                // The Friday column is named by the day-of-week name followed by the long date
                // string, and the first row's cell there must read 申购.
                Assert.True(Shell.Until(() => grid.Rows.Count > 0 && "申购".Equals(grid.Rows[0].Cells[friday.DayOfWeek.ToString() + friday.ToLongDateString()].Value)));
            }
        }

        [Fact]
        public void StarAnalystPageListsOnlyTheStarAnalystsRecommendations()
        {
            // Star analysts are those placed third or better in the back-end's table.
            HashSet<string> stars = new HashSet<string>(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "backend", "analysts.csv"))
                .Skip(1).Select(l => l.Split(',')).Where(f => int.Parse(f[2]) <= 3).Select(f => f[0]));
            using (Form form = new Form())
            {
                StarAnalystRecommondStocks screen = Shell.Shown<StarAnalystRecommondStocks>(form);
                screen.OnInitView(this, new JEventArgs<Target>(new Target(typeof(StarAnalystRecommondStocks).FullName)));
                DataGridView grid = (DataGridView)screen.Controls.Find("StarAnalystView", true).Single();
                Assert.True(Shell.Until(() => grid.Rows.Count > 0));
                // Every row's bound 分析师 must be one of those names.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Contains((string)((DataRowView)r.DataBoundItem)["分析师"], stars));
            }
        }

        [Fact]
        public void BestAnalystReportFileCarriesTheInstitutionsAndCountsTheListShows()
        {
            using (Form form = new Form())
            {
                OptimallyAnalystCombine screen = Shell.Shown<OptimallyAnalystCombine>(form);
                try
                {
                    // OnWaken is private, so it is invoked by reflection. The report file read
                    // below is expected in the working directory afterwards, and the finally block
                    // deletes it whether or not the assertions pass.
                    typeof(OptimallyAnalystCombine).GetMethod("OnWaken", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                    XmlDocument doc = new XmlDocument();
                    // The file is written in GB2312 without a declaration that says so.
                    doc.LoadXml(File.ReadAllText("最佳分析师报告.xml", System.Text.Encoding.GetEncoding("GB2312")));
                    // Each institution cell as the list shows it, "name（count）" or "name", against the file's name and Number.
                    ListView list = (ListView)screen.Controls.Find("lvOrganization", true).Single();
                    // The first subitem of each item is skipped. A cell whose Number is 3 must
                    // show as name（3）, and one whose Number is "0" shows as the bare name.
                    Assert.Equal(list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)),
                        doc.SelectNodes("/Page/Table[1]/Rows/Row/Cell/CellContent").Cast<XmlElement>().Select(c => c.InnerText + (c.GetAttribute("Number") == "0" ? "" : "（" + c.GetAttribute("Number") + "）")));
                }
                finally
                {
                    File.Delete("最佳分析师报告.xml");
                }
            }
        }

        [Fact]
        public void YieldComparisonDrawsOneCurvePerSecurityAdded()
        {
            using (Form form = new Form())
            {
                YieldBetweenIndexesAndStocks screen = Shell.Shown<YieldBetweenIndexesAndStocks>(form);
                Func<CurveList> curves = () => ((ZedGraphControl)screen.Controls.Find("britezaGraphControl1", true).Single()).GraphPane.CurveList;
                // The two securities are in different markets, 1 and 2.
                screen.AddNewStock(new SecurityData(1, "600036"));
                Assert.True(Shell.Until(() => curves().Count == 1));
                screen.AddNewStock(new SecurityData(2, "000858"));
                Assert.True(Shell.Until(() => curves().Count == 2));
                // The same security again draws no second curve.
                screen.AddNewStock(new SecurityData(1, "600036"));
                // No condition can wait for a curve that should never appear, so the test sleeps
                // and pumps messages to give a duplicate the chance to show.
                Thread.Sleep(500);
                Application.DoEvents();
                // The labels are sorted so the check does not depend on the order the curves were
                // drawn.
                Assert.Equal(new[] { "五粮液", "招商银行" }, curves().Select(c => c.Label.Text).OrderBy(t => t));
                Assert.All(curves(), c => Assert.True(c.Points.Count > 0));
            }
        }

        [Fact]
        public void YieldComparisonChartsAnIndexWithoutRowsAndRemovesItWhenUnticked()
        {
            using (Form form = new Form())
            {
                YieldBetweenIndexesAndStocks screen = Shell.Shown<YieldBetweenIndexesAndStocks>(form);
                Func<CurveList> curves = () => ((ZedGraphControl)screen.Controls.Find("britezaGraphControl1", true).Single()).GraphPane.CurveList;
                screen.AddNewStock(new SecurityData(1, "600036"));
                Assert.True(Shell.Until(() => curves().Count == 1));
                // 上证50, of which the back-end holds no rows
                CheckBox sse50 = (CheckBox)screen.Controls.Find("jCheckBox2", true).Single();
                // Ticking the box must add a curve even though the index has no rows.
                sse50.Checked = true;
                Assert.True(Shell.Until(() => curves().Count == 2));
                sse50.Checked = false;
                // Unticking it must remove that curve and leave only the stock's.
                Assert.True(Shell.Until(() => curves().Count == 1));
            }
        }
    }
}
