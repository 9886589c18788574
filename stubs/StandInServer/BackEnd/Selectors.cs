// Stand-in for the back-end's ISchemaSelector (the users' watch lists, "我的自选股", kept in
// memory from watchlist.csv) and IStockSelector (target-price and fund-flow stock sets, price
// series for the yield comparison).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class SchemaSelector : MarketServed, ISchemaSelector
    {
        /// <summary>
        /// Columns: ID, 股票代码, 股票名称, 交易所, 选入价格, 选入日期, 退出日期, 是否剔除. The dates
        /// are the quote server's (not moved on): the client measures each pick against its K-lines.
        /// </summary>
        private readonly DataTable pool;

        public SchemaSelector(Db db) : base(db)
        {
            pool = Db.NewTable("StockPool", "ID", "用户", "股票代码", "股票名称", "交易所:y", "选入价格:d", "选入日期:dt", "退出日期:dt", "是否剔除");
            foreach (DataRow row in db.Rows("watchlist"))
            {
                pool.Rows.Add(row["id"], row["user"], row["code"], row["name"], (byte)(int)row["exchange"], row["price"],
                    ((DateTime)row["selin"]).AddDays(-db.ShiftDays), row["selout"] is DateTime ? (object)((DateTime)row["selout"]).AddDays(-db.ShiftDays) : DBNull.Value, row["removed"]);
            }
        }

        /// <summary>
        /// The last trade day in the quote server's calendar.
        /// </summary>
        private DateTime MarketToday()
        {
            return Db.ToDate(db.LastTradeDate).AddDays(-db.ShiftDays);
        }

        public IList<SchemaNode> GetAllNodes(int productId, int appTypeId)
        {
            return Menus.Nodes<SchemaNode>(db, "Game");
        }

        private IEnumerable<DataRow> Pool(string userId)
        {
            return pool.Rows.Cast<DataRow>().Where(r => (string)r["用户"] == userId);
        }

        public DataTable GetStockPoolByUser(string userId)
        {
            lock (pool)
            {
                DataTable table = pool.Clone();
                foreach (DataRow row in Pool(userId).OrderBy(r => (DateTime)r["选入日期"]))
                {
                    table.ImportRow(row);
                }
                table.Columns.Remove("用户");
                return table;
            }
        }

        /// <summary>
        /// Adds a stock to the user's list at the last price; false when it is already held.
        /// </summary>
        public bool InsertStockPoolByUser(string nodeId, string userId, string stockCode, string symbol, int marketCode)
        {
            lock (pool)
            {
                if (Pool(userId).Any(r => (string)r["股票代码"] == stockCode && (byte)r["交易所"] == marketCode && (string)r["是否剔除"] != "是"))
                {
                    return false;
                }
                Security s = db.Find((byte)marketCode, stockCode);
                pool.Rows.Add(Guid.NewGuid().ToString(), userId, stockCode, symbol, (byte)marketCode, s == null ? 0 : Close(s, db.LastTradeDate), MarketToday(), DBNull.Value, "否");
                return true;
            }
        }

        /// <summary>
        /// 剔除: the stock leaves the list on the last trade day but stays in it, marked.
        /// </summary>
        public bool UpdateStockPoolByUser(Guid schemaId)
        {
            lock (pool)
            {
                DataRow row = pool.Rows.Cast<DataRow>().FirstOrDefault(r => new Guid((string)r["ID"]) == schemaId && (string)r["是否剔除"] != "是");
                if (row == null) return false;
                row["退出日期"] = MarketToday();
                row["是否剔除"] = "是";
                return true;
            }
        }

        public bool DeleteStockPoolByUser(Guid schemaId)
        {
            return DeleteAllStockPoolByUser(new List<Guid> { schemaId });
        }

        public bool DeleteAllStockPoolByUser(List<Guid> ids)
        {
            lock (pool)
            {
                List<DataRow> rows = pool.Rows.Cast<DataRow>().Where(r => ids.Contains(new Guid((string)r["ID"]))).ToList();
                rows.ForEach(r => pool.Rows.Remove(r));
                return rows.Count > 0;
            }
        }

        public bool DeleteZXG(string userId, string securityId)
        {
            lock (pool)
            {
                List<DataRow> rows = Pool(userId).Where(r => (string)r["股票代码"] == securityId).ToList();
                rows.ForEach(r => pool.Rows.Remove(r));
                return rows.Count > 0;
            }
        }

        public IList<SchemaNode> GetAllNodes() { throw NotServed(); }
        public IList<SchemaNode> GetFirstNodes() { throw NotServed(); }
        public SchemaNode GetUserNode() { throw NotServed(); }
        public SchemaNode GetSystemNode() { throw NotServed(); }
        public SchemaNode GetSchemaNode(string nodeId) { throw NotServed(); }
        public IList<SchemaNode> GetSubNodes(string parentId) { throw NotServed(); }
        public DataTable GetStockPoolBySchema(string nodeId) { throw NotServed(); }
        public DataTable GetStockPoolByUser() { throw NotServed(); }
    }

    public class StockSelector : MarketServed, IStockSelector
    {
        public StockSelector(Db db) : base(db) { }

        /// <summary>
        /// 个股博弈: the analysts' target against the close, and the main force's share of the
        /// turnover over the last 5 days, split into active (外盘 for buys, 内盘 for sells) and
        /// passive trades in the proportion of the whole market's.
        /// </summary>
        public DataTable GetStockSet(byte securityExchange, CategoryType category, object value)
        {
            int day = db.LastTradeDate;
            List<int> days = db.LastDays(day, 5);
            DataTable table = StockTable("StockSet", "所属行业", "机构目标价格（元）:d", "目标增量（元）:d", "目标涨幅（%）:d", "主力主买占比（%）:d", "主力被买占比（%）:d", "主力主卖占比（%）:d", "主力被卖占比（%）:d");
            DateTime last = Db.ToDate(day);
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<DataRow> reports = db.Rows("reports").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (DateTime)r["date"] <= last && (DateTime)r["date"] > last.AddDays(-180)).ToList();
                if (reports.Count == 0) continue;
                double target = reports.Average(r => D(r, "target")), close = Close(s, day);
                double amount = Sum(s, days, "amount"), buy = Sum(s, days, "buy"), sell = Sum(s, days, "sell"), mainBuy = Sum(s, days, "mainbuy"), mainSell = Sum(s, days, "mainsell");
                double active = buy / (buy + sell);
                AddStock(table, s, s.Industry, R(target), R(target - close), R((target / close - 1) * 100),
                    Ratio(mainBuy * active, amount), Ratio(mainBuy * (1 - active), amount), Ratio(mainSell * (1 - active), amount), Ratio(mainSell * active, amount));
            }
            return table;
        }

        private static DataTable Series(Db db, Security s, DateTime beginDate, DateTime endDate)
        {
            DataTable table = Db.NewTable("Series", "SecurityExchange:y", "SecurityID", "Symbol", "TradeDate:dt", "LClose:d");
            if (s == null) return table;
            int begin = Db.ToInt(beginDate), end = Db.ToInt(endDate);
            foreach (DataRow row in db.QuotesOf(s).Where(r => (int)r["date"] >= begin && (int)r["date"] <= end))
            {
                table.Rows.Add(s.Exchange, s.Code, s.Name, Db.ToDate((int)row["date"]), row["close"]);
            }
            return table;
        }

        /// <summary>
        /// The closes of a share between the dates: SecurityExchange, SecurityID, Symbol, TradeDate,
        /// LClose.
        /// </summary>
        public DataTable GetStockSet(DateTime beginDate, DateTime endDate, byte securityExchange, string securityID)
        {
            return Series(db, db.Find(securityExchange, securityID), beginDate, endDate);
        }

        public DataTable GetIndexSet(DateTime beginDate, DateTime endDate, string securityID)
        {
            return Series(db, db.Securities.FirstOrDefault(s => s.IsIndex && s.Code == securityID), beginDate, endDate);
        }
    }
}
