/*
 * Calls RemotingService over TCP on the loopback port that StandIn.Ports lists under BackEndPort,
 * and checks how each back-end method filters, orders and shapes its tables and typed results. One
 * lazily built service serves every test, and the pair of shares in Two feeds most requests. Code
 * columns are compared after Codes makes them distinct and sorted, so row order and repeated rows
 * do not matter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;
using KMinedVolumeData = BRITEZA.XTrend.Data.KMinedVolumeData;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.Remoting
{
    /// <summary>
    /// The back-end as the screens reach it: through RemotingService, on a TCP channel to the
    /// stand-in's RENRILINFactory. The two securities are a Shanghai and a Shenzhen share.
    /// </summary>
    public class RemotingServiceTests
    {
        /// <summary>
        /// Reading Remoting first builds this service, and through StandIn.Ports starts the servers
        /// it connects to; after that the same instance is reused.
        /// </summary>
        private static readonly Lazy<RemotingService> service = new Lazy<RemotingService>(
            () => new RemotingService(string.Format("tcp://127.0.0.1:{0}", StandIn.Ports["BackEndPort"])));

        private static readonly SecurityShare[] Two = { new SecurityShare(1, "600036"), new SecurityShare(2, "000858") };

        private static RemotingService Remoting
        {
            get { return service.Value; }
        }

        /// <summary>
        /// Two rows for 600036 and one for 000858 yield { "000858", "600036" }; an empty table
        /// yields an empty array, which fails any comparison with a single code.
        /// </summary>
        private static string[] Codes(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r[column]).Distinct().OrderBy(c => c).ToArray();
        }

        [Fact]
        public void TheLicenceCheckRefusesEvenTheStandInsOwnUser()
        {
            byte[] password = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("demo123"));
            // Both overloads must return null for this user name with the MD5 hash of its
            // password.
            Assert.Null(Remoting.Authenication("demo", password));
            Assert.Null(Remoting.Authenication("demo", password, 1, new Dictionary<string, object>(), Company.BRITEZA));
        }

        [Fact]
        public void StatisticsTakeTheChosenSecuritiesWithTheColumnTheGridSortsBy()
        {
            DataTable market = Remoting.GetStaticsAnalysis().GetStockMarketList(0, CategoryType.CustomSecurity, Two.ToList());
            Assert.Equal(new[] { "000858", "600036" }, Codes(market, "股票代码"));
            Assert.All(market.Rows.Cast<DataRow>(), r => Assert.IsType<double>(r["当日（%）"]));

            DataTable shanghai = Remoting.GetStaticsAnalysis().GetStockEstimateValueList(1, CategoryType.A, "CNAEquity", DateTime.Now);
            // Exchange 1 is the first share's exchange, and every row must carry it boxed as a
            // byte.
            Assert.All(shanghai.Rows.Cast<DataRow>(), r => Assert.Equal((byte)1, r["交易所"]));
            Assert.Contains("600036", Codes(shanghai, "股票代码"));
        }

        [Fact]
        public void UnlocksOfOneStockAreOnlyItsOwn()
        {
            foreach (SecurityShare share in Two)
            {
                // The window runs from 60 days before today to 90 days after; the table must hold
                // rows for this share's code and no other.
                DataTable unlocks = Remoting.GetIntelligencePrompt().GetLimitShareList(share.SecurityID, DateTime.Today.AddDays(-60), DateTime.Today.AddDays(90));
                Assert.Equal(new[] { share.SecurityID }, Codes(unlocks, "股票代码"));
            }
        }

        [Fact]
        public void ResearchReportsOfAStockAreItsOwnNewestFirst()
        {
            foreach (SecurityShare share in Two)
            {
                DataTable reports = Remoting.GetOrganizationResearcher().GetReportList(share.SecurityID, 10);
                Assert.NotEmpty(reports.Rows);
                Assert.All(reports.Rows.Cast<DataRow>(), r => Assert.Contains("(" + share.SecurityID + ")", (string)r["标题"]));
                string[] dates = reports.Rows.Cast<DataRow>().Select(r => (string)r["日期"]).ToArray();
                // Dates are compared as strings, so this order stands for newest first only while
                // all of them share one fixed-width format.
                Assert.Equal(dates.OrderByDescending(d => d).ToArray(), dates);
            }
        }

        [Fact]
        public void MacroSeriesKeepToTheRequestedMonths()
        {
            DateTime from = DateTime.Today.AddMonths(-12);
            // Months are passed as year * 100 + month; the span covers 13 months inclusive, which
            // bounds the count.
            Dictionary<string, float> cpi = Remoting.GetNewsReading().GetMonthCPI(from.Year * 100 + from.Month, DateTime.Today.Year * 100 + DateTime.Today.Month);
            Assert.InRange(cpi.Count, 1, 13);
            // Keys are year, 年, month, 月 with no zero padding; the month just before the start
            // must be absent.
            Assert.DoesNotContain(string.Format("{0}年{1}月", from.AddMonths(-1).Year, from.AddMonths(-1).Month), cpi.Keys);
        }

        [Fact]
        public void SelectorsServeTheChosenSharesAndTheUsersWatchList()
        {
            DataTable game = Remoting.GetStockSelector().GetStockSet(0, CategoryType.SecurityList, Two.ToList());
            Assert.Equal(new[] { "000858", "600036" }, Codes(game, "股票代码"));
            Assert.True(game.Columns.Contains("目标涨幅（%）"));

            ISchemaSelector pool = Remoting.GetSchemaSelector();
            string user = "test-" + Guid.NewGuid();
            Assert.True(pool.InsertStockPoolByUser(string.Empty, user, "600036", "招商银行", 1));
            // Inserting the same code for the same user a second time must fail; the random user
            // name keeps earlier runs from colliding.
            Assert.False(pool.InsertStockPoolByUser(string.Empty, user, "600036", "招商银行", 1));
            Assert.True(pool.InsertStockPoolByUser(string.Empty, user, "000858", "五粮液", 2));
            DataTable mine = pool.GetStockPoolByUser(user);
            Assert.Equal(new[] { "000858", "600036" }, mine.Rows.Cast<DataRow>().Select(r => (string)r[1]).OrderBy(c => c).ToArray());
            // Column 0 of the first row holds the entry's Guid as a string; after the update, the
            // re-read list must show 是 in column 7 of its first row.
            Assert.True(pool.UpdateStockPoolByUser(new Guid((string)mine.Rows[0][0])));
            Assert.Equal("是", pool.GetStockPoolByUser(user).Rows[0][7]);
        }

        [Fact]
        public void Level2HistoriesDecodeIntoTheClientsItemsForEachShare()
        {
            foreach (SecurityShare share in Two)
            {
                KMinedVolumeData volumes = Remoting.GetL2DeepHistoryVolumeData(share.Exchange, share.SecurityID, 0, -1);
                DataTable closes = Remoting.GetStockSelector().GetStockSet(DateTime.Today.AddYears(-1), DateTime.Today, share.Exchange, share.SecurityID);
                // The returned code may carry trailing NUL padding, which is trimmed before
                // comparing.
                Assert.Equal(share.SecurityID, volumes.SecurityID.TrimEnd('\0'));
                // There must be one volume item for each close row of the past year.
                Assert.Equal(closes.Rows.Count, volumes.Count);
                // dated in the quote server's calendar: its trading day last
                Assert.Equal(20240315, volumes.Items[volumes.Count - 1].TradeDate);
                Assert.All(volumes.Items, i => Assert.True(i.BiggestBuyTradeValue > 0 && i.SmallSellTradeValue > 0));
            }
            Assert.NotEmpty(Remoting.GetHotGroupData(1).Items);
        }

        // The navigation schemas the main menu opens (NavigationManage.LoadSchema).
        private static readonly string[] Schemas = { "Statistics", "Game", "NewsReading", "Report", "OrganizationResearch", "Market" };

        [Fact]
        public void MenuAndNavigationNodesFormTreesWhoseLeavesCarryTargets()
        {
            List<NavigationNode> menu = Remoting.GetMainMenu().GetAllNodes(1, 10116).Cast<NavigationNode>().ToList();
            Assert.Contains(menu, n => n.Name == "技术分析" && n.ParentId == string.Empty);
            foreach (List<NavigationNode> nodes in new[] { menu, Remoting.GetStaticsAnalysis().GetAllNodes(1, 10116).Cast<NavigationNode>().ToList() })
            {
                // Each node is either a root with an empty ParentId or has a non-leaf parent in
                // the same list, in both the main menu and the statistics tree.
                Assert.All(nodes, n => Assert.True(n.ParentId == string.Empty || nodes.Any(p => p.NodeId == n.ParentId && !p.IsLeafNode)));
                // Doing leaves must be MainMenuNode with a command name; any other leaf must
                // target a type under BRITEZA.XTrend.Modules. or one of Schemas and must carry a
                // non-null parameter.
                Assert.All(nodes.Where(n => n.IsLeafNode), n => Assert.True(n.TargetType == NavigationTargetType.Doing
                    ? !string.IsNullOrEmpty(((MainMenuNode)n).CommandName)
                    : (n.TargetId.StartsWith("BRITEZA.XTrend.Modules.") || Schemas.Contains(n.TargetId)) && n.TargetParameter != null));
            }
            IList<ToolStripNode> u = Remoting.GetToolStrip().GetNodeByGroupId("U", 1, 10116), t = Remoting.GetToolStrip().GetNodeByGroupId("T", 1, 10116);
            Assert.NotEmpty(u);
            // Toolstrip groups U and T must share no node id.
            Assert.Empty(u.Select(b => b.NodeId).Intersect(t.Select(b => b.NodeId)));
        }
    }
}
