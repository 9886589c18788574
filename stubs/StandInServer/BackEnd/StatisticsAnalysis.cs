// Stand-in for the back-end's IStatisticsAnalysis (研究统计): valuation, rating, forecast,
// market-performance, technical, fund-flow, account-class and seat statistics, computed from the
// quotes, finance, accounts, reports, seats and limit-share tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public partial class StatisticsAnalysis : MarketServed, IStatisticsAnalysis
    {
        /// <summary>
        /// Ratings and their scores (买入 5 … 卖出 1).
        /// </summary>
        public static readonly string[] Ratings = { "卖出", "减持", "中性", "增持", "买入" };

        public StatisticsAnalysis(Db db) : base(db) { }

        public static int Score(string rating)
        {
            return Array.IndexOf(Ratings, rating) + 1;
        }

        public IList<StatisticsNode> GetAllNodes(int productId, int appTypeId)
        {
            return Menus.Nodes<StatisticsNode>(db, "Statistics");
        }

        #region 日期
        public int GetTopviewLastDate()
        {
            return AccountDates.Last();
        }

        /// <summary>
        /// Moves begin and end onto the trade dates of the accounts table: begin to the first
        /// date on or after it, end to the last date on or before it.
        /// </summary>
        public void GetTopviewMaxDate(ref int begin, ref int end)
        {
            List<int> dates = AccountDates;
            int e = end;
            end = dates.Where(d => d <= e).DefaultIfEmpty(dates[0]).Last();
            int b = begin, last = end;
            begin = dates.Where(d => d >= b && d <= last).DefaultIfEmpty(end).First();
        }
        #endregion

        #region 估值排名
        private DataTable Valuation(string name, string nameColumn, string peColumn, IEnumerable<KeyValuePair<string, List<Security>>> groups, int date, bool withCode)
        {
            DataTable table = withCode
                ? Db.NewTable(name, "指数代码", "交易所", nameColumn, peColumn + ":d", "整体市净率:d", "总市值（亿元）:d", "成份股数:i")
                : Db.NewTable(name, nameColumn, peColumn + ":d", "整体市净率:d", "总市值（亿元）:d", "成份股数:i");
            foreach (KeyValuePair<string, List<Security>> group in groups)
            {
                double value = group.Value.Sum(s => MarketValue(s, date));
                double earnings = group.Value.Sum(s => D(db.FinanceOf(s), "eps") * D(db.FinanceOf(s), "total") / 10000);
                double equity = group.Value.Sum(s => D(db.FinanceOf(s), "bvps") * D(db.FinanceOf(s), "total") / 10000);
                List<object> row = new List<object>();
                if (withCode)
                {
                    Security index = db.Securities.First(s => s.IsIndex && s.Name == group.Key);
                    row.Add(index.Code);
                    row.Add(index.ExchangeName);
                }
                row.AddRange(new object[] { group.Key, R(value / earnings), R(value / equity), R(value), group.Value.Count });
                table.Rows.Add(row.ToArray());
            }
            return table;
        }

        private IEnumerable<KeyValuePair<string, List<Security>>> Plates(string kind)
        {
            return db.Rows("plates").Where(r => (string)r["kind"] == kind).GroupBy(r => (string)r["plate"])
                .Select(g => new KeyValuePair<string, List<Security>>(g.Key, db.Select(0, CategoryType.Board, g.Key)));
        }

        public DataTable GetIndexEstimateValueList(DateTime date)
        {
            return Valuation("IndexEstimate", "指数名称", "指数整体市盈率", Plates("指数"), db.TradeDateOnOrBefore(Db.ToInt(date)), true);
        }

        public DataTable GetIndustryEstimateValueList(DateTime date, int industryCategory)
        {
            IEnumerable<KeyValuePair<string, List<Security>>> groups = db.Stocks.GroupBy(s => s.Industry).Select(g => new KeyValuePair<string, List<Security>>(g.Key, g.ToList()));
            return Valuation("IndustryEstimate", "行业名称", "行业整体市盈率", groups, db.TradeDateOnOrBefore(Db.ToInt(date)), false);
        }

        public DataTable GetConceptEstimateValueList(DateTime date)
        {
            return Valuation("ConceptEstimate", "板块名称", "指数整体市盈率", Plates("概念"), db.TradeDateOnOrBefore(Db.ToInt(date)), false);
        }

        public DataTable GetStockEstimateValueList(byte securityExchange, CategoryType category, object value, DateTime date)
        {
            int day = db.TradeDateOnOrBefore(Db.ToInt(date));
            DataTable table = StockTable("StockEstimate", "所属行业", "收盘价:d", "市盈率:d", "市净率:d", "市现率:d", "总市值（亿元）:d", "流通市值（亿元）:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                double close = Close(s, day), cfps = D(db.FinanceOf(s), "cfps");
                AddStock(table, s, s.Industry, close, PE(s, day), PB(s, day), cfps == 0 ? 0 : R(close / cfps), R(MarketValue(s, day)), R(close * FloatShares(s) / 10000));
            }
            return table;
        }
        #endregion

        #region 评级与盈利预测
        /// <summary>
        /// The reports of a security published in the days before date.
        /// </summary>
        private List<DataRow> Reports(Security s, DateTime date, int days)
        {
            return db.Rows("reports").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (DateTime)r["date"] <= date && (DateTime)r["date"] > date.AddDays(-days)).ToList();
        }

        private DateTime LastDay
        {
            get { return Db.ToDate(db.LastTradeDate); }
        }

        /// <summary>
        /// Keys are the period in days, values its name.
        /// </summary>
        public SortedList<string, string> GetSumGradePeriodList()
        {
            SortedList<string, string> list = new SortedList<string, string>();
            list.Add("030", "近一月");
            list.Add("090", "近三月");
            list.Add("180", "近半年");
            list.Add("365", "近一年");
            return list;
        }

        private int PeriodDays(string period)
        {
            SortedList<string, string> list = GetSumGradePeriodList();
            int index = list.IndexOfValue(period);
            return int.Parse(index >= 0 ? list.Keys[index] : period);
        }

        public DataTable GetSumGradeList(byte securityExchange, CategoryType category, object value, string gradePeriod)
        {
            int days = PeriodDays(gradePeriod);
            DataTable table = StockTable("SumGrade", "所属行业", "综合评分:d", "评级机构数:i", "买入:i", "增持:i", "中性:i", "减持:i", "卖出:i", "目标均价:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<DataRow> reports = Reports(s, LastDay, days);
                if (reports.Count == 0) continue;
                Func<string, int> count = rating => reports.Count(r => (string)r["rating"] == rating);
                AddStock(table, s, s.Industry, R(reports.Average(r => Score((string)r["rating"]))), reports.Select(r => r["org"]).Distinct().Count(),
                    count("买入"), count("增持"), count("中性"), count("减持"), count("卖出"), R(reports.Average(r => D(r, "target"))));
            }
            return table;
        }

        /// <summary>
        /// Consensus EPS of the three forecast years (EPS08-10), the forecast PE (M) and the
        /// forecast growth in percent (MR), from the reports of the last 180 days.
        /// </summary>
        public DataTable GetProfitForecastList(byte securityExchange, CategoryType category, object value)
        {
            DataTable table = StockTable("ProfitForecast", "所属行业", "EPS08:d", "EPS09:d", "EPS10:d", "M08:d", "M09:d", "M10:d", "MR08:d", "MR09:d", "MR10:d", "机构关注度:i", "日期");
            int day = db.LastTradeDate;
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<DataRow> reports = Reports(s, LastDay, 180);
                if (reports.Count == 0) continue;
                double[] eps = { reports.Average(r => D(r, "eps0")), reports.Average(r => D(r, "eps1")), reports.Average(r => D(r, "eps2")) };
                double actual = D(db.FinanceOf(s), "eps"), close = Close(s, day);
                AddStock(table, s, s.Industry, R(eps[0]), R(eps[1]), R(eps[2]), R(close / eps[0]), R(close / eps[1]), R(close / eps[2]),
                    R((eps[0] / actual - 1) * 100), R((eps[1] / eps[0] - 1) * 100), R((eps[2] / eps[1] - 1) * 100),
                    reports.Count, reports.Max(r => (DateTime)r["date"]).ToString("yyyy-MM-dd"));
            }
            return table;
        }

        public DataTable GetGoalUpRangeList(byte securityExchange, CategoryType category, object value, DateTime date)
        {
            int day = db.TradeDateOnOrBefore(Db.ToInt(date));
            DataTable table = StockTable("GoalUpRange", "所属行业", "收盘价:d", "机构目标价格（元）:d", "目标涨幅（%）:d", "评级机构数:i");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<DataRow> reports = Reports(s, Db.ToDate(day), 180);
                if (reports.Count == 0) continue;
                double target = reports.Average(r => D(r, "target")), close = Close(s, day);
                AddStock(table, s, s.Industry, close, R(target), R((target / close - 1) * 100), reports.Select(r => r["org"]).Distinct().Count());
            }
            return table;
        }
        #endregion

        #region 市场表现与技术指标
        private static readonly int[] PctDays = { 1, 3, 5, 10, 20, 60 };

        /// <summary>
        /// 行业市场表现: the industries' average change over 1 … 60 days and the year so far.
        /// </summary>
        public DataTable GetIndexMarketList()
        {
            int day = db.LastTradeDate;
            DataTable table = Db.NewTable("IndexMarket", "行业名称", "当日（%）:d", "3日（%）:d", "5日（%）:d", "10日（%）:d", "20日（%）:d", "60日（%）:d", "年初至今（%）:d", "成交金额（亿元）:d", "领涨股");
            foreach (IGrouping<string, Security> industry in db.Stocks.GroupBy(s => s.Industry))
            {
                List<object> row = new List<object> { industry.Key };
                foreach (int days in PctDays)
                {
                    List<object> pcts = industry.Select(s => Pct(s, day, days)).Where(p => p != DBNull.Value).ToList();
                    row.Add(pcts.Count == 0 ? (object)DBNull.Value : R(pcts.Average(p => (double)p)));
                }
                List<int> year = Period(day, -1);
                row.Add(R(industry.Average(s => Num(Change(s, year[0], day)))));
                row.Add(R(industry.Sum(s => Sum(s, new[] { day }, "amount")) / 10000));
                row.Add(industry.OrderByDescending(s => Num(Pct(s, day, 1))).First().Name);
                table.Rows.Add(row.ToArray());
            }
            return table;
        }

        public DataTable GetStockMarketList(byte securityExchange, CategoryType category, object value)
        {
            int day = db.LastTradeDate;
            List<int> year = Period(day, -1);
            DataTable table = StockTable("StockMarket", "所属行业", "当日（%）:d", "3日（%）:d", "5日（%）:d", "10日（%）:d", "20日（%）:d", "60日（%）:d", "年初至今（%）:d", "收盘价:d",
                "当日换手（%）:d", "3日换手（%）:d", "5日换手（%）:d", "10日换手（%）:d", "20日换手（%）:d", "60日换手（%）:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<object> row = new List<object> { s.Industry };
                row.AddRange(PctDays.Select(days => Pct(s, day, days)));
                row.Add(Change(s, year[0], day));
                row.Add(Close(s, day));
                row.AddRange(PctDays.Select(days => Turnover(s, db.LastDays(day, days))));
                AddStock(table, s, row.ToArray());
            }
            return table;
        }

        /// <summary>
        /// MACD (12, 26, 9), KDJ (9, 3, 3) and RSI (6, 12, 24) on the closes up to date.
        /// </summary>
        private object[] Technique(Security s, int date)
        {
            List<DataRow> rows = db.QuotesOf(s).Where(r => (int)r["date"] <= date).ToList();
            double ema12 = 0, ema26 = 0, dea = 0, k = 50, d = 50;
            for (int i = 0; i < rows.Count; i++)
            {
                double close = D(rows[i], "close");
                ema12 = i == 0 ? close : (ema12 * 11 + close * 2) / 13;
                ema26 = i == 0 ? close : (ema26 * 25 + close * 2) / 27;
                dea = (dea * 8 + (ema12 - ema26) * 2) / 10;
                List<DataRow> window = rows.Skip(Math.Max(0, i - 8)).Take(Math.Min(i + 1, 9)).ToList();
                double low = window.Min(r => D(r, "low")), high = window.Max(r => D(r, "high"));
                double rsv = high == low ? 50 : (close - low) / (high - low) * 100;
                k = (2 * k + rsv) / 3;
                d = (2 * d + k) / 3;
            }
            double dif = ema12 - ema26;
            return new object[] { R(dif), R(dea), R((dif - dea) * 2), R(k), R(d), R(3 * k - 2 * d), Rsi(rows, 6), Rsi(rows, 12), Rsi(rows, 24) };
        }

        private static object Rsi(List<DataRow> rows, int days)
        {
            if (rows.Count <= days) return DBNull.Value;
            double up = 0, down = 0;
            for (int i = rows.Count - days; i < rows.Count; i++)
            {
                double change = D(rows[i], "close") - D(rows[i - 1], "close");
                if (change > 0) up += change; else down -= change;
            }
            return up + down == 0 ? 50 : R(up / (up + down) * 100);
        }

        private static readonly string[] TechniqueColumns = { "DIF:d", "DEA:d", "MACD:d", "K:d", "D:d", "J:d", "RSI6:d", "RSI12:d", "RSI24:d" };

        public DataTable GetIndexTechniqueList(int date)
        {
            int day = db.TradeDateOnOrBefore(date);
            DataTable table = Db.NewTable("IndexTechnique", new[] { "指数代码", "交易所:y", "指数名称", "收盘价:d", "涨跌幅（%）:d" }.Concat(TechniqueColumns).ToArray());
            foreach (Security s in db.Securities.Where(s => s.IsIndex))
            {
                table.Rows.Add(new object[] { s.Code, s.Exchange, s.Name, Close(s, day), Pct(s, day, 1) }.Concat(Technique(s, day)).ToArray());
            }
            return table;
        }

        public DataTable GetStockTechniqueList(byte securityExchange, CategoryType category, object value, int date)
        {
            int day = db.TradeDateOnOrBefore(date);
            DataTable table = StockTable("StockTechnique", new[] { "所属行业", "收盘价:d", "涨跌幅（%）:d" }.Concat(TechniqueColumns).ToArray());
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                AddStock(table, s, new object[] { s.Industry, Close(s, day), Pct(s, day, 1) }.Concat(Technique(s, day)).ToArray());
            }
            return table;
        }
        #endregion

        #region 资金流向
        private double NetIn(Security s, IEnumerable<int> dates)
        {
            return Sum(s, dates, "mainbuy") - Sum(s, dates, "mainsell");
        }

        /// <summary>
        /// 月度资金流向: the industries' main net inflow per calendar month, in 亿元.
        /// </summary>
        public DataTable GetMonthFundsList()
        {
            List<int> months = db.TradeDates.Select(d => d / 100).Distinct().ToList();
            DataTable table = Db.NewTable("MonthFunds", new[] { "行业名称" }.Concat(months.Select(m => string.Format("{0}年{1}月:d", m / 100, m % 100))).ToArray());
            foreach (IGrouping<string, Security> industry in db.Stocks.GroupBy(s => s.Industry))
            {
                List<object> row = new List<object> { industry.Key };
                row.AddRange(months.Select(m => (object)R(industry.Sum(s => NetIn(s, db.TradeDates.Where(d => d / 100 == m))) / 10000)));
                table.Rows.Add(row.ToArray());
            }
            return table;
        }

        public DataTable GetIndustryNetFundList(int date)
        {
            int day = db.TradeDateOnOrBefore(date);
            DataTable table = Db.NewTable("IndustryNetFund", "行业名称", "涨跌幅（%）:d", "主力净流入（万元）:d", "5日净流入（万元）:d", "20日净流入（万元）:d", "成交金额（万元）:d", "净流入占成交（%）:d");
            foreach (IGrouping<string, Security> industry in db.Stocks.GroupBy(s => s.Industry))
            {
                double amount = industry.Sum(s => Sum(s, new[] { day }, "amount")), netIn = industry.Sum(s => NetIn(s, new[] { day }));
                table.Rows.Add(industry.Key, R(industry.Average(s => Num(Pct(s, day, 1)))), R(netIn),
                    R(industry.Sum(s => NetIn(s, db.LastDays(day, 5)))), R(industry.Sum(s => NetIn(s, db.LastDays(day, 20)))), R(amount), Ratio(netIn, amount));
            }
            return table;
        }

        public DataTable GetStockNetFundList(byte securityExchange, CategoryType category, object value, int date)
        {
            int day = db.TradeDateOnOrBefore(date);
            DataTable table = StockTable("StockNetFund", "所属行业", "收盘价:d", "涨跌幅（%）:d", "主力净流入（万元）:d", "5日净流入（万元）:d", "20日净流入（万元）:d", "净流入占成交（%）:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                double netIn = NetIn(s, new[] { day });
                AddStock(table, s, s.Industry, Close(s, day), Pct(s, day, 1), R(netIn), R(NetIn(s, db.LastDays(day, 5))), R(NetIn(s, db.LastDays(day, 20))), Ratio(netIn, Sum(s, new[] { day }, "amount")));
            }
            return table;
        }
        #endregion

        #region 机构持仓与主力
        private double Hold(Security s, string type, int date)
        {
            return D(Account(s, type, date), "hold");
        }

        private double MainHold(Security s, int date)
        {
            return Hold(s, "机构", date) + Hold(s, "法人", date) + Hold(s, "QFII", date);
        }

        public DataTable GetOrganizationHeavyStockList(int date)
        {
            DataTable table = StockTable("OrganizationHeavy", "机构持仓（万股）:d", "占流通股（%）:d", "机构帐户数:i", "收盘价:d");
            foreach (Security s in db.Stocks)
            {
                AddStock(table, s, R(Hold(s, "机构", date)), Ratio(Hold(s, "机构", date), FloatShares(s)), (int)D(Account(s, "机构", date), "accounts"), Close(s, date));
            }
            return Top(table, "占流通股（%）", 30, true);
        }

        /// <summary>
        /// 机构增仓 (flag) / 减仓: the change of the institutions' holding over the week to date.
        /// </summary>
        public DataTable GetOrganizationAddStockList(int date, bool flag)
        {
            List<int> week = db.LastDays(date, 5);
            DataTable table = StockTable("OrganizationAdd", "期初持仓（万股）:d", "期末持仓（万股）:d", "持仓变化（万股）:d", "变化占流通股（%）:d", "涨跌幅（%）:d");
            foreach (Security s in db.Stocks)
            {
                double before = HoldBefore(s, "机构", week[0]), after = Hold(s, "机构", date);
                if (flag ? after <= before : after >= before) continue;
                AddStock(table, s, R(before), R(after), R(after - before), Ratio(after - before, FloatShares(s)), Change(s, week[0], date));
            }
            return Top(table, "持仓变化（万股）", 30, flag);
        }

        /// <summary>
        /// 机构控盘度前30 (flag) / 后30: institutions, legal persons and QFII against the float.
        /// </summary>
        public DataTable GetOrganizationControlStockList(int date, bool flag)
        {
            DataTable table = StockTable("OrganizationControl", "控盘度（%）:d", "机构持仓（万股）:d", "法人持仓（万股）:d", "QFII持仓（万股）:d", "流通股本（万股）:d");
            foreach (Security s in db.Stocks)
            {
                AddStock(table, s, Ratio(MainHold(s, date), FloatShares(s)), R(Hold(s, "机构", date)), R(Hold(s, "法人", date)), R(Hold(s, "QFII", date)), FloatShares(s));
            }
            return Top(table, "控盘度（%）", 30, flag);
        }

        public DateTime GetMainOrganizationStockDateTime()
        {
            return Db.ToDate(AccountDates.Last());
        }

        public DataTable GetMainOrganizationStocks(byte securityExchange, CategoryType category, object value, DateTime date)
        {
            int day = Db.ToInt(date);
            List<int> week = db.LastDays(day, 5);
            DataTable table = StockTable("MainOrganization", "主力持仓（万股）:d", "5日持仓变化（万股）:d", "主力控盘（%）:d", "主力帐户数:i", "收盘价:d", "5日涨跌幅（%）:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                double now = MainHold(s, day), before = new[] { "机构", "法人", "QFII" }.Sum(t => HoldBefore(s, t, week[0]));
                int accounts = new[] { "机构", "法人", "QFII" }.Sum(t => (int)D(Account(s, t, day), "accounts"));
                AddStock(table, s, R(now), R(now - before), Ratio(now, FloatShares(s)), accounts, Close(s, day), Change(s, week[0], day));
            }
            return table;
        }

        private static readonly int[] ClassificationDays = { 1, 5, 5, 22, 66, 130 };

        public DataTable GetClassificationAccountStocks(byte securityExchange, CategoryType category, object value, int periodType, int latestTvDate)
        {
            List<int> days = db.LastDays(latestTvDate, ClassificationDays[Math.Max(0, Math.Min(periodType, ClassificationDays.Length - 1))]);
            DataTable table = StockTable("ClassificationAccount", AccountTypes.SelectMany(t => new[] { t + "持仓（万股）:d", t + "增减（万股）:d", t + "帐户数:i" }).ToArray());
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                List<object> row = new List<object>();
                foreach (string type in AccountTypes)
                {
                    double now = Hold(s, type, latestTvDate);
                    row.Add(R(now));
                    row.Add(R(now - HoldBefore(s, type, days[0])));
                    row.Add((int)D(Account(s, type, latestTvDate), "accounts"));
                }
                AddStock(table, s, row.ToArray());
            }
            return table;
        }
        #endregion

        #region 内外盘
        /// <summary>
        /// 一日, 五日, 十日, 一个月, 半年, 一年, 年初至今 (-1), 至今 (0).
        /// </summary>
        private static readonly int[] BuySellDays = { 1, 5, 10, 22, 130, 250, -1, 0 };

        private List<int> BuySellPeriod(int periodType, int date)
        {
            return Period(db.TradeDateOnOrBefore(date), BuySellDays[Math.Max(0, Math.Min(periodType, BuySellDays.Length - 1))]);
        }

        public DataTable GetBuySellIndexList(int periodType, int latestTvDate)
        {
            List<int> days = BuySellPeriod(periodType, latestTvDate);
            DataTable table = Db.NewTable("BuySellIndex", "指数代码", "交易所", "指数名称", "外盘（亿元）:d", "内盘（亿元）:d", "内外盘差额（亿元）:d", "外盘占比（%）:d", "区间涨跌幅（%）:d");
            foreach (KeyValuePair<string, List<Security>> plate in Plates("指数"))
            {
                Security index = db.Securities.First(s => s.IsIndex && s.Name == plate.Key);
                double buy = plate.Value.Sum(s => Sum(s, days, "buy")) / 10000, sell = plate.Value.Sum(s => Sum(s, days, "sell")) / 10000;
                table.Rows.Add(index.Code, index.ExchangeName, index.Name, R(buy), R(sell), R(buy - sell), Ratio(buy, buy + sell), Change(index, days[0], days.Last()));
            }
            return table;
        }

        public DataTable GetBuySellStockList(byte securityExchange, CategoryType category, object value, int periodType, int latestTvDate)
        {
            List<int> days = BuySellPeriod(periodType, latestTvDate);
            DataTable table = StockTable("BuySellStock", "外盘（万元）:d", "内盘（万元）:d", "内外盘差额（万元）:d", "外盘占比（%）:d", "区间涨跌幅（%）:d");
            foreach (Security s in db.Select(securityExchange, category, value).Where(s => !s.IsIndex))
            {
                double buy = Sum(s, days, "buy"), sell = Sum(s, days, "sell");
                AddStock(table, s, R(buy), R(sell), R(buy - sell), Ratio(buy, buy + sell), Change(s, days[0], days.Last()));
            }
            return table;
        }
        #endregion

        #region 机构监控器
        private DataTable Monitor(string name, int dayCount, string[] columns, Func<Security, List<int>, object[]> values)
        {
            List<int> days = db.LastDays(db.LastTradeDate, dayCount);
            DataTable table = StockTable(name, new[] { "收盘价:d", "涨跌幅（%）:d" }.Concat(columns).ToArray());
            foreach (Security s in db.Stocks)
            {
                AddStock(table, s, new object[] { Close(s, days.Last()), Change(s, days[0], days.Last()) }.Concat(values(s, days)).ToArray());
            }
            return table;
        }

        /// <summary>
        /// Main-force volume (万股) over the days: the amount divided by the day's close.
        /// </summary>
        private double MainVolume(Security s, List<int> days, string column)
        {
            return db.QuotesOf(s).Where(r => days.Contains((int)r["date"])).Sum(r => D(r, column) / D(r, "close"));
        }

        public DataTable GetDataStatisticsBuyStocksList(int dayCount)
        {
            return Monitor("DataStatisticsBuy", dayCount, new[] { "大买量（万股）:d", "大买换手率（%）:d" }, (s, days) => new object[] { R(MainVolume(s, days, "mainbuy")), Ratio(MainVolume(s, days, "mainbuy"), FloatShares(s)) });
        }

        public DataTable GetDataStatisticsSellStocksList(int dayCount)
        {
            return Monitor("DataStatisticsSell", dayCount, new[] { "大卖量（万股）:d", "大卖换手率（%）:d" }, (s, days) => new object[] { R(MainVolume(s, days, "mainsell")), Ratio(MainVolume(s, days, "mainsell"), FloatShares(s)) });
        }

        public DataTable GetDataStatisticsRemoveBuyStocksList(int dayCount)
        {
            return Monitor("DataStatisticsRemoveBuy", dayCount, new[] { "委买撤单比（%）:d" }, (s, days) => new object[] { R(Sum(s, days, "cancelbuy") / days.Count) });
        }

        public DataTable GetDataStatisticsRemoveSellStocksList(int dayCount)
        {
            return Monitor("DataStatisticsRemoveSell", dayCount, new[] { "委卖撤单比（%）:d" }, (s, days) => new object[] { R(Sum(s, days, "cancelsell") / days.Count) });
        }

        public DataTable GetDataStatisticsAutoBuySellStocksList(int dayCount)
        {
            return Monitor("DataStatisticsAutoBuySell", dayCount, new[] { "次数:i" }, (s, days) => new object[] { (int)Sum(s, days, "autocount") });
        }
        #endregion

        #region QFII、异动、席位、专家排序
        public DataTable GetQFIIPPlacement(int begin, int end)
        {
            DataTable table = StockTable("QFIIPlacement", "期初持仓（万股）:d", "期末持仓（万股）:d", "持仓增减（万股）:d", "增减比例（%）:d", "QFII帐户数:i", "区间涨跌幅（%）:d");
            foreach (Security s in db.Stocks)
            {
                double before = HoldBefore(s, "QFII", begin), after = Hold(s, "QFII", end);
                if (before == 0 && after == 0) continue;
                AddStock(table, s, R(before), R(after), R(after - before), Ratio(after - before, before), (int)D(Account(s, "QFII", end), "accounts"), Change(s, begin, end));
            }
            return table;
        }

        /// <summary>
        /// 异动监测 of one trade date: Main = main net flow beyond twice its 5-day average, Account
        /// = account count moving by more than 2%, AddStock = institutions adding more than 0.5%
        /// of the float, Holder = small holders leaving or entering by more than 1% of the float,
        /// Seat = on the seat list, Trader = wash-trade profit.
        /// </summary>
        public DataTable GetTransactionList(TransactionType type, int searchDate)
        {
            int day = db.TradeDateOnOrBefore(searchDate);
            DataTable table = Db.NewTable("Transaction", "股票代码", "简码", "股票名称", "交易所:y", "异动类型", "异动说明", "收盘价:d", "涨跌幅（%）:d");
            foreach (Security s in db.Stocks)
            {
                string text = null;
                DataRow inst = Account(s, "机构", day), small = Account(s, "普通", day);
                switch (type)
                {
                    case TransactionType.Main:
                        double netIn = NetIn(s, new[] { day });
                        List<int> before = db.LastDays(day, 6).Where(d => d != day).ToList();
                        double average = before.Count == 0 ? 0 : before.Average(d => Math.Abs(NetIn(s, new[] { d })));
                        if (average > 0 && Math.Abs(netIn) > 2 * average) text = string.Format("主力净{0}{1:0.00}万元，为前5日均值的{2:0.0}倍", netIn > 0 ? "流入" : "流出", Math.Abs(netIn), Math.Abs(netIn) / average);
                        break;
                    case TransactionType.Account:
                        int now = AccountTypes.Sum(t => (int)D(Account(s, t, day), "accounts")), then = AccountTypes.Sum(t => AccountsBefore(s, t, day));
                        if (then > 0 && Math.Abs(now - then) > then * 0.02) text = string.Format("帐户数由{0}变为{1}", then, now);
                        break;
                    case TransactionType.AddStock:
                        double added = D(inst, "buy") - D(inst, "sell");
                        if (added > FloatShares(s) * 0.005) text = string.Format("机构增仓{0:0.00}万股", added);
                        break;
                    case TransactionType.Holder:
                        double moved = D(small, "buy") - D(small, "sell");
                        if (Math.Abs(moved) > FloatShares(s) * 0.01) text = string.Format("普通帐户净{0}{1:0.00}万股", moved > 0 ? "买入" : "卖出", Math.Abs(moved));
                        break;
                    case TransactionType.Seat:
                        List<DataRow> seats = db.Rows("seats").Where(r => (int)r["date"] == day && (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code).ToList();
                        if (seats.Count > 0) text = string.Join("；", seats.Select(r => string.Format("{0}买入{1}万元卖出{2}万元", r["seat"], r["buy"], r["sell"])).ToArray());
                        break;
                    case TransactionType.Trader:
                        double wash = AccountTypes.Sum(t => AccountSum(s, t, day, day, "wash"));
                        if (wash > 0) text = string.Format("对倒获利{0:0.00}万元", wash);
                        break;
                }
                if (text != null)
                {
                    table.Rows.Add(s.Code, s.Symbol, s.Name, s.Exchange, type.ToString(), text, Close(s, day), Pct(s, day, 1));
                }
            }
            return table;
        }

        /// <summary>
        /// 精锐席位: the seats on the list between begin and end, with their trades and the share
        /// of their buys followed by a rise the next trade day.
        /// </summary>
        public DataTable GetEliteList(int begin, int end)
        {
            DataTable table = Db.NewTable("Elite", "序号:i", "席位代码", "营业部名称", "上榜次数:i", "买入总额（万元）:d", "卖出总额（万元）:d", "净买入（万元）:d", "次日上涨成功率（%）:d");
            int rank = 0;
            foreach (IGrouping<string, DataRow> seat in db.Rows("seats").Where(r => (int)r["date"] >= begin && (int)r["date"] <= end).GroupBy(r => (string)r["seat"]).OrderByDescending(g => g.Sum(r => D(r, "buy") - D(r, "sell"))))
            {
                List<DataRow> buys = seat.Where(r => D(r, "buy") > D(r, "sell")).ToList();
                int success = buys.Count(r =>
                {
                    Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                    int next = db.TradeDates.FirstOrDefault(d => d > (int)r["date"]);
                    return next != 0 && Num(Pct(s, next, 1)) > 0;
                });
                double buy = seat.Sum(r => D(r, "buy")), sell = seat.Sum(r => D(r, "sell"));
                table.Rows.Add(++rank, seat.First()["seatid"], seat.Key, seat.Count(), R(buy), R(sell), R(buy - sell), Ratio(success, buys.Count));
            }
            return table;
        }

        /// <summary>
        /// The seven values of an account class over [begin, end]: 持仓增减, 持仓增减率, 期末持仓
        /// (or its share of the float), 帐户数增减, 帐户数增减率, 期末帐户数, 区间对倒获利.
        /// </summary>
        private object[] AccountBlock(IEnumerable<Security> securities, string type, int begin, int end, bool shareOfFloat, bool withWash)
        {
            double before = securities.Sum(s => HoldBefore(s, type, begin)), after = securities.Sum(s => Hold(s, type, end));
            int accountsBefore = securities.Sum(s => AccountsBefore(s, type, begin)), accounts = securities.Sum(s => (int)D(Account(s, type, end), "accounts"));
            List<object> values = new List<object> { R(after - before), Ratio(after - before, before), shareOfFloat ? Ratio(after, securities.Sum(s => FloatShares(s))) : R(after), accounts - accountsBefore, Ratio(accounts - accountsBefore, accountsBefore), accounts };
            if (withWash) values.Add(R(securities.Sum(s => AccountSum(s, type, begin, end, "wash"))));
            return values.ToArray();
        }

        private static IEnumerable<string> BlockColumns(string type, bool withWash, string last)
        {
            List<string> columns = new List<string> { type + "持仓增减:d", type + "持仓增减率:d", type + (withWash ? "期末持仓:d" : "期末持仓占比:d"), type + "帐户数增减:i", type + "帐户数增减率:d", type + last + ":i" };
            if (withWash) columns.Add(type + "区间对倒获利:d");
            return columns;
        }

        public DataTable GetStockExpertOrderList(int begin, int end)
        {
            List<string> columns = new List<string> { "股票代码", "股票名称", "收盘价:d", "市盈率:d", "市净率:d", "主控率:d", "均控盘:d", "至今涨幅:d", "主操力度:d", "动力能量:d", "内外盘资金比例:d" };
            foreach (string type in AccountTypes) columns.AddRange(BlockColumns(type, true, "期末帐户数"));
            columns.Add("是否解禁");
            columns.Add("是否除权");
            DataTable table = Db.NewTable("StockExpertOrder", columns.ToArray());
            List<int> days = db.TradeDates.Where(d => d >= begin && d <= end).ToList();
            if (days.Count == 0) return table;
            foreach (Security s in db.Stocks)
            {
                double netIn = NetIn(s, days), amount = Sum(s, days, "amount");
                List<object> row = new List<object> { s.Code, s.Name, Close(s, end), PE(s, end), PB(s, end), Ratio(MainHold(s, end), FloatShares(s)),
                    R(days.Average(d => MainHold(s, d)) / FloatShares(s) * 100), Change(s, begin, db.LastTradeDate), Ratio(netIn, amount), R(netIn), R(Sum(s, days, "buy") / Sum(s, days, "sell")) };
                foreach (string type in AccountTypes) row.AddRange(AccountBlock(new[] { s }, type, begin, end, false, true));
                row.Add(Events("limitshares", s, begin, end) ? "是" : "否");
                row.Add(Events("chuquan", s, begin, end) ? "是" : "否");
                table.Rows.Add(row.ToArray());
            }
            return table;
        }

        private bool Events(string table, Security s, int begin, int end)
        {
            return db.Rows(table).Any(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (int)r["date"] >= begin && (int)r["date"] <= end);
        }

        public DataTable GetPlateExpertOrderList(int begin, int end)
        {
            List<string> columns = new List<string> { "板块ID", "板块名称", "市盈率:d", "市净率:d", "昨日涨跌幅:d", "总市值:d", "成份股数:i", "至今涨幅:d", "区间贡献度:d", "内外盘资金比例:d", "区间涨幅:d" };
            string[] order = { "普通", "法人", "机构", "QFII" };
            foreach (string type in order) columns.AddRange(BlockColumns(type, false, type == "机构" ? "机构帐户账户数" : type == "QFII" ? "QFII账户数" : "账户数"));
            DataTable table = Db.NewTable("PlateExpertOrder", columns.ToArray());
            List<int> days = db.TradeDates.Where(d => d >= begin && d <= end).ToList();
            if (days.Count == 0) return table;
            double marketChange = db.Stocks.Sum(s => MarketValue(s, end) - MarketValue(s, db.TradeDates.LastOrDefault(d => d < begin)));
            int id = 0;
            foreach (IGrouping<string, Security> plate in db.Stocks.GroupBy(s => s.Industry))
            {
                double value = plate.Sum(s => MarketValue(s, end)), before = plate.Sum(s => MarketValue(s, db.TradeDates.LastOrDefault(d => d < begin)));
                double earnings = plate.Sum(s => D(db.FinanceOf(s), "eps") * D(db.FinanceOf(s), "total") / 10000), equity = plate.Sum(s => D(db.FinanceOf(s), "bvps") * D(db.FinanceOf(s), "total") / 10000);
                Func<int, int, double> change = (b, e) => plate.Average(s => Num(Change(s, b, e)));
                List<object> row = new List<object> { (++id).ToString("000"), plate.Key, R(value / earnings), R(value / equity), R(plate.Average(s => Num(Pct(s, db.TradeDateOnOrBefore(end), 1)))),
                    R(value), plate.Count(), R(change(begin, db.LastTradeDate)), Ratio(value - before, marketChange), R(plate.Sum(s => Sum(s, days, "buy")) / plate.Sum(s => Sum(s, days, "sell"))), R(change(begin, end)) };
                foreach (string type in order) row.AddRange(AccountBlock(plate, type, begin, end, true, false));
                table.Rows.Add(row.ToArray());
            }
            return table;
        }
        #endregion

        #region 不服务的成员
        public int GetTopviewCurrentDate() { throw NotServed(); }
        public IList<StatisticsNode> GetAllNodes() { throw NotServed(); }
        public StatisticsNode GetStatisticsNode(string nodeId) { throw NotServed(); }
        public int GetOrganizationHeavyStockDateTime() { throw NotServed(); }
        public DataTable GetOrganizationNewStockList(int date) { throw NotServed(); }
        public DataTable GetOrganizationRemoveStockList(int date) { throw NotServed(); }
        public DataTable GetOrganizationSmileStockList(int date) { throw NotServed(); }
        public DataTable GetPrivateHoldersList() { throw NotServed(); }
        public DataTable GetPrivateHolderStocksList(string name) { throw NotServed(); }
        public DataTable GetPrivateHoldersHistoryStocksList(string name) { throw NotServed(); }
        public DataTable GetPrivateStocksList() { throw NotServed(); }
        public DataTable GetBuySellNumBySeat(string seatName, bool flag) { throw NotServed(); }
        public DataTable GetStockDiagramSet(int date) { throw NotServed(); }
        public DataTable GetPlateDiagramSet(int date) { throw NotServed(); }
        #endregion
    }
}
