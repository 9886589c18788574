// Stand-in for the back-end's IOrganizationResearcher (机构研究): ratings, forecasts, target
// prices and research reports from reports.csv, analysts.csv, profits.csv and the quotes, and
// the e-mailing of reports (kept in an out-box: the stand-in sends no mail).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class OrganizationResearcher : MarketServed, IOrganizationResearcher
    {
        /// <summary>
        /// The mails accepted by SendEmail: address, report ids, day and size in KB.
        /// </summary>
        public readonly List<Tuple<string, string[], DateTime, int>> OutBox = new List<Tuple<string, string[], DateTime, int>>();

        public OrganizationResearcher(Db db) : base(db) { }

        public IList<ResearchNode> GetAllNodes(int productId, int appTypeId)
        {
            return Menus.Nodes<ResearchNode>(db, "OrganizationResearch");
        }

        #region 研报
        private DateTime LastDay
        {
            get { return Db.ToDate(db.LastTradeDate); }
        }

        /// <summary>
        /// 最近一周, 最近一月, 最近三月, 最近六月; a month when none is chosen.
        /// </summary>
        private static int Days(string period)
        {
            switch (period)
            {
                case "最近一周": return 7;
                case "最近三月": return 90;
                case "最近六月": return 180;
                default: return 30;
            }
        }

        private IEnumerable<DataRow> Reports(string period)
        {
            DateTime last = LastDay, first = last.AddDays(-Days(period));
            return db.Rows("reports").Where(r => (DateTime)r["date"] > first && (DateTime)r["date"] <= last).OrderByDescending(r => (DateTime)r["date"]);
        }

        private IEnumerable<DataRow> ReportsOf(string securityId)
        {
            return db.Rows("reports").Where(r => (string)r["code"] == securityId && (DateTime)r["date"] <= LastDay).OrderByDescending(r => (DateTime)r["date"]);
        }

        private Security Of(DataRow report)
        {
            return db.Find((byte)(int)report["exchange"], (string)report["code"]);
        }

        /// <summary>
        /// The close of the trade day before the report (昨收盘价).
        /// </summary>
        private double PreviousClose(DataRow report)
        {
            int day = Db.ToInt((DateTime)report["date"]);
            return Close(Of(report), db.TradeDates.LastOrDefault(d => d < day));
        }

        private static string Date(DataRow report)
        {
            return ((DateTime)report["date"]).ToString("yyyy-MM-dd");
        }

        private static string RatingOf(double score)
        {
            return StatisticsAnalysis.Ratings[Math.Max(0, Math.Min(4, (int)Math.Round(score) - 1))];
        }

        public DataTable GetInvestGradeAdjustmentStocks(int adjustmentType, string period)
        {
            DataTable table = Db.NewTable("InvestGradeAdjustment", "研究日期", "证券代码", "证券简称", "所属行业", "研究机构", "分析师", "最新评级", "上次评级", "昨收盘价:d", "目标价:d", "摘要", "trade_mkt_ref:y");
            foreach (DataRow r in Reports(period).Where(r => (string)r["lastrating"] != "" && (StatisticsAnalysis.Score((string)r["rating"]) - StatisticsAnalysis.Score((string)r["lastrating"])) * (adjustmentType == 0 ? 1 : -1) > 0))
            {
                Security s = Of(r);
                table.Rows.Add(Date(r), s.Code, s.Name, s.Industry, r["org"], r["analyst"], r["rating"], r["lastrating"], PreviousClose(r), r["target"], r["id"], s.Exchange);
            }
            return table;
        }

        /// <summary>
        /// Forecasts of the first forecast year raised (0) or cut (1) against the institution's
        /// previous one.
        /// </summary>
        public DataTable GetProfitPredictAdjustmentStocks(int adjustmentType, string period)
        {
            DataTable table = Db.NewTable("ProfitPredictAdjustment", "发布日期", "证券代码", "证券简称", "所属行业", "研究机构", "最新评级", "预测年份:i", "最新每股收益预测:d", "前次每股收益预测:d", "调整幅度%:d", "摘要", "trade_mkt_ref:y");
            int year = db.Rows("profits").Where(r => (bool)r["forecast"]).Min(r => (int)r["year"]);
            foreach (DataRow r in Reports(period).Where(r => r["lasteps0"] != DBNull.Value && (D(r, "eps0") - D(r, "lasteps0")) * (adjustmentType == 0 ? 1 : -1) > 0))
            {
                Security s = Of(r);
                table.Rows.Add(Date(r), s.Code, s.Name, s.Industry, r["org"], r["rating"], year, r["eps0"], r["lasteps0"], Ratio(D(r, "eps0") - D(r, "lasteps0"), D(r, "lasteps0")), r["id"], s.Exchange);
            }
            return table;
        }

        /// <summary>
        /// Per stock, from the reports of the period: the consensus target and EPS, forecast PE.
        /// </summary>
        private DataTable Consensus(string name, string period, bool concern)
        {
            List<string> columns = new List<string> { "证券代码", "证券简称", "所属行业" };
            if (concern) columns.Add("机构关注度:i");
            columns.AddRange(new[] { "昨收盘价:d", "目标价:d", concern ? "目标涨幅%:d" : "目标涨幅:d" });
            if (concern) columns.Add("综合评级");
            columns.AddRange(new[] { "EPS0:d", "EPS1:d", "EPS2:d", "PE0:d", "PE1:d", "PE2:d", "PB0:d", "投资热点", "trade_mkt_ref:y" });
            DataTable table = Db.NewTable(name, columns.ToArray());
            int day = db.LastTradeDate;
            foreach (IGrouping<Security, DataRow> g in Reports(period).GroupBy(r => Of(r)))
            {
                Security s = g.Key;
                double close = Close(s, day), target = g.Average(r => D(r, "target"));
                double[] eps = { g.Average(r => D(r, "eps0")), g.Average(r => D(r, "eps1")), g.Average(r => D(r, "eps2")) };
                List<object> row = new List<object> { s.Code, s.Name, s.Industry };
                if (concern) row.Add(g.Select(r => r["org"]).Distinct().Count());
                row.AddRange(new object[] { close, R(target), R((target / close - 1) * 100) });
                if (concern) row.Add(RatingOf(g.Average(r => StatisticsAnalysis.Score((string)r["rating"]))));
                row.AddRange(new object[] { R(eps[0]), R(eps[1]), R(eps[2]), R(close / eps[0]), R(close / eps[1]), R(close / eps[2]), PB(s, day), g.Any(r => (string)r["summary"] != "") ? "查看" : "", s.Exchange });
                table.Rows.Add(row.ToArray());
            }
            return Top(table, concern ? "机构关注度" : "目标涨幅", int.MaxValue, true);
        }

        public DataTable GetMostUpRangeStocks(string period)
        {
            return Consensus("MostUpRange", period, false);
        }

        public DataTable GetMostOrganizationConcernStocks(string period)
        {
            return Consensus("MostOrganizationConcern", period, true);
        }

        private DataTable Detail(string secCode, string period)
        {
            DataTable table = Db.NewTable("Detail", "研究机构", "分析师", "研究日期", "最新评级", "上次评级", "昨收盘价:d", "目标价:d", "EPS0:d", "EPS1:d", "EPS2:d", "摘要");
            foreach (DataRow r in Reports(period).Where(r => (string)r["code"] == secCode))
            {
                table.Rows.Add(r["org"], r["analyst"], Date(r), r["rating"], r["lastrating"], PreviousClose(r), r["target"], r["eps0"], r["eps1"], r["eps2"], r["id"]);
            }
            return table;
        }

        public DataTable GetMostUpRangeDetailStocks(string secCode, string period)
        {
            return Detail(secCode, period);
        }

        public DataTable GetMostOrganizationConcernDetailStocks(string secCode, string period)
        {
            return Detail(secCode, period);
        }

        /// <summary>
        /// 机构首次关注: reports that are an institution's first on the stock.
        /// </summary>
        public DataTable GetInstituteFirstConcernStocks(string institute, string period)
        {
            DataTable table = Db.NewTable("InstituteFirstConcern", "研究日期", "证券代码", "证券简称", "所属行业", "研究机构", "分析师", "最新评级", "昨收盘价:d", "目标价:d", "摘要", "trade_mkt_ref:y");
            foreach (DataRow r in Reports(period).Where(r => string.IsNullOrEmpty(institute) || (string)r["org"] == institute))
            {
                bool first = !db.Rows("reports").Any(o => (string)o["org"] == (string)r["org"] && (string)o["code"] == (string)r["code"] && (int)o["exchange"] == (int)r["exchange"] && (DateTime)o["date"] < (DateTime)r["date"]);
                if (!first) continue;
                Security s = Of(r);
                table.Rows.Add(Date(r), s.Code, s.Name, s.Industry, r["org"], r["analyst"], r["rating"], PreviousClose(r), r["target"], r["id"], s.Exchange);
            }
            return table;
        }

        /// <summary>
        /// 机构股票池: each institution's latest rating of each stock in the period.
        /// </summary>
        public DataTable GetPoolStocks(string institute, string rating, string period)
        {
            DataTable table = Db.NewTable("PoolStocks", "研究日期", "研究机构", "证券代码", "证券简称", "所属行业", "最新评级", "分析师", "当前价:d", "目标价:d", "目标涨幅:d", "EPS0:d", "EPS1:d", "EPS2:d", "trade_mkt_ref:y");
            int day = db.LastTradeDate;
            foreach (DataRow r in Reports(period).GroupBy(r => (string)r["org"] + "|" + (string)r["code"]).Select(g => g.First())
                .Where(r => (string.IsNullOrEmpty(institute) || (string)r["org"] == institute) && (string.IsNullOrEmpty(rating) || (string)r["rating"] == rating)))
            {
                Security s = Of(r);
                double close = Close(s, day);
                table.Rows.Add(Date(r), r["org"], s.Code, s.Name, s.Industry, r["rating"], r["analyst"], close, r["target"], R((D(r, "target") / close - 1) * 100), r["eps0"], r["eps1"], r["eps2"], s.Exchange);
            }
            return table;
        }

        /// <summary>
        /// 机构精选个股: the buy and overweight ratings of the last month, newest first.
        /// </summary>
        public DataTable GetAllData()
        {
            DataTable table = Db.NewTable("AllData", "Organization", "StockCode", "StockName", "Industry", "LastPrice:d", "TargetPrice:d", "TargetPricePercent:d", "InvestClass", "LastInvestClass", "CreateDate", "ReportDate", "ResID", "ID:i");
            int id = 0, day = db.LastTradeDate;
            foreach (DataRow r in Reports("最近一月").Where(r => StatisticsAnalysis.Score((string)r["rating"]) >= 4))
            {
                Security s = Of(r);
                double close = Close(s, day);
                table.Rows.Add(r["org"], s.Code, s.Name, s.Industry, close, r["target"], R((D(r, "target") / close - 1) * 100), r["rating"], r["lastrating"], Date(r), Date(r), r["id"], ++id);
            }
            return table;
        }

        public DataTable GetReportList(string securityId, int count)
        {
            DataTable table = Db.NewTable("ReportList", "日期", "研究机构", "标题", "ID", "评级", "分析师");
            foreach (DataRow r in ReportsOf(securityId).Take(count))
            {
                table.Rows.Add(Date(r), r["org"], r["title"], r["id"], r["rating"], r["analyst"]);
            }
            return table;
        }

        public DataTable GetReportInfoByResId(string resId)
        {
            DataTable table = Db.NewTable("ReportInfo", "标题", "文件大小:i", "文件路径");
            foreach (DataRow r in db.Rows("reports").Where(r => (string)r["id"] == resId))
            {
                table.Rows.Add(r["title"], r["size"], r["path"]);
            }
            return table;
        }

        public string GetHotPoint(string securityId)
        {
            DataRow r = ReportsOf(securityId).FirstOrDefault(o => (string)o["summary"] != "");
            return r == null ? string.Empty : string.Format("{0} {1}（{2}）：{3}", Date(r), r["org"], r["analyst"], r["summary"]);
        }

        /// <summary>
        /// Accepts the reports for the address when it looks like one, every id is known, and the
        /// mail stays within 3 MB and the address within 5 MB a day; returns the refusal otherwise.
        /// </summary>
        public string SendEmail(string emailAddress, string[] ids, string[] titles, string[] paths)
        {
            if (string.IsNullOrEmpty(emailAddress) || !System.Text.RegularExpressions.Regex.IsMatch(emailAddress, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                return "邮箱地址格式不正确";
            if (ids == null || ids.Length == 0)
                return "请选择要发送的研报";
            List<DataRow> reports = ids.Select(id => db.Rows("reports").FirstOrDefault(r => (string)r["id"] == id)).ToList();
            if (reports.Any(r => r == null))
                return "研报不存在";
            int size = reports.Sum(r => (int)r["size"]);
            if (size > 3 * 1024)
                return "每次发送的研报不能超过3M";
            lock (OutBox)
            {
                if (OutBox.Where(m => m.Item1 == emailAddress && m.Item3 == DateTime.Today).Sum(m => m.Item4) + size > 5 * 1024)
                    return "每天发送的研报不能超过5M";
                OutBox.Add(Tuple.Create(emailAddress, ids, DateTime.Today, size));
            }
            return string.Empty;
        }
        #endregion

        #region 个股研究
        private int[] ForecastYears
        {
            get { return db.Rows("profits").Where(r => (bool)r["forecast"]).Select(r => (int)r["year"]).Distinct().OrderBy(y => y).ToArray(); }
        }

        /// <summary>
        /// Per forecast year: EPS mean, max, min and the number of institutions (last 180 days).
        /// </summary>
        public DataTable GetProfitPerShareList(string securityId)
        {
            DataTable table = Db.NewTable("ProfitPerShare", "均值:d", "最大值:d", "最小值:d", "机构数:i");
            List<DataRow> reports = ReportsOf(securityId).Where(r => (DateTime)r["date"] > LastDay.AddDays(-180)).ToList();
            foreach (string column in new[] { "eps0", "eps1", "eps2" })
            {
                if (reports.Count == 0) continue;
                table.Rows.Add(R(reports.Average(r => D(r, column))), reports.Max(r => D(r, column)), reports.Min(r => D(r, column)), reports.Select(r => r["org"]).Distinct().Count());
            }
            return table;
        }

        public DataTable GetProfitIndexList(string securityId)
        {
            DataTable table = Db.NewTable("ProfitIndex", "主营业务收入（百万）:d", "主营业务收入增长率（%）:d", "净利润（百万）:d", "净资产收益率（%）:d", "主营业务利润率（%）:d");
            List<DataRow> years = db.Rows("profits").Where(r => (string)r["code"] == securityId).OrderBy(r => (int)r["year"]).ToList();
            for (int i = 1; i < years.Count; i++)
            {
                if (!(bool)years[i]["forecast"]) continue;
                table.Rows.Add(years[i]["revenue"], Ratio(D(years[i], "revenue") - D(years[i - 1], "revenue"), D(years[i - 1], "revenue")), years[i]["profit"], years[i]["roe"], years[i]["margin"]);
            }
            return table;
        }

        private static readonly int[] GradeDays = { 30, 60, 90, 120, 180 };

        public DataTable GetInvestGradeList(string securityId)
        {
            DataTable table = Db.NewTable("InvestGrade", "报告数:i", "买入:i", "增持:i", "中性:i", "减持:i", "卖出:i");
            foreach (int days in GradeDays)
            {
                List<DataRow> reports = ReportsOf(securityId).Where(r => (DateTime)r["date"] > LastDay.AddDays(-days)).ToList();
                table.Rows.Add(new object[] { reports.Count }.Concat(new[] { "买入", "增持", "中性", "减持", "卖出" }.Select(g => (object)reports.Count(r => (string)r["rating"] == g))).ToArray());
            }
            return table;
        }

        public DataTable GetInvestGradeDiagram(string securityId)
        {
            DataTable table = GetInvestGradeList(securityId);
            DataTable diagram = Db.NewTable("InvestGradeDiagram", "买入:i", "增持:i", "中性:i", "减持:i", "卖出:i");
            DataRow half = table.Rows[GradeDays.Length - 1];
            diagram.Rows.Add(half[1], half[2], half[3], half[4], half[5]);
            return diagram;
        }

        /// <summary>
        /// 投资评级纵览: composite rating 1 (卖出) … 5 (买入), target mean, upside, max and min, the
        /// hot-point link text and the industry; no row without reports in the last 180 days.
        /// </summary>
        public DataTable GetInvestGradeSurveyorList(string securityId)
        {
            DataTable table = Db.NewTable("InvestGradeSurveyor", "综合评级", "目标均价:d", "目标涨幅（%）:d", "目标最高价:d", "目标最低价:d", "投资热点", "所属行业");
            List<DataRow> reports = ReportsOf(securityId).Where(r => (DateTime)r["date"] > LastDay.AddDays(-180)).ToList();
            if (reports.Count == 0) return table;
            Security s = Of(reports[0]);
            double target = reports.Average(r => D(r, "target")), close = Close(s, db.LastTradeDate);
            table.Rows.Add(((int)Math.Round(reports.Average(r => StatisticsAnalysis.Score((string)r["rating"])))).ToString(), R(target), R((target / close - 1) * 100),
                reports.Max(r => D(r, "target")), reports.Min(r => D(r, "target")), reports.Any(r => (string)r["summary"] != "") ? "查看投资热点" : "", s.Industry);
            return table;
        }

        /// <summary>
        /// EPS by year: the reported years, then the consensus of the forecast years.
        /// </summary>
        public SortedList<int, float> GetProfitPerShareDiagram(string securityId)
        {
            SortedList<int, float> list = new SortedList<int, float>();
            DataTable consensus = GetProfitPerShareList(securityId);
            int[] years = ForecastYears;
            foreach (DataRow r in db.Rows("profits").Where(r => (string)r["code"] == securityId))
            {
                int i = Array.IndexOf(years, (int)r["year"]);
                list[(int)r["year"]] = (float)((bool)r["forecast"] && i >= 0 && i < consensus.Rows.Count ? D(consensus.Rows[i], "均值") : D(r, "eps"));
            }
            return list;
        }

        /// <summary>
        /// The latest close against each year's EPS.
        /// </summary>
        public SortedList<int, float> GetDynamicPEList(string securityId)
        {
            SortedList<int, float> list = new SortedList<int, float>();
            Security s = db.FindStock(securityId);
            if (s == null) return list;
            double close = Close(s, db.LastTradeDate);
            foreach (KeyValuePair<int, float> eps in GetProfitPerShareDiagram(securityId).Where(e => e.Value > 0))
            {
                list[eps.Key] = (float)R(close / eps.Value);
            }
            return list;
        }

        public DataTable GetMarketList(string securityId)
        {
            DataTable table = Db.NewTable("Market", "当前收盘价:d", "总市值（百万）:d", "年报每股收益（元）:d", "市盈率:d", "每股净资产（元）:d", "市净率:d", "每股经营现金流量（元）:d", "市现率:d", "52周最高（元）:d", "52周最低（元）:d", "换手率（%）:d", "流通市值（百万）:d");
            Security s = db.FindStock(securityId);
            if (s == null) return table;
            int day = db.LastTradeDate;
            DataRow f = db.FinanceOf(s);
            double close = Close(s, day);
            table.Rows.Add(close, R(MarketValue(s, day) * 100), f["eps"], PE(s, day), f["bvps"], PB(s, day), f["cfps"], R(close / D(f, "cfps")), f["high52"], f["low52"], Turnover(s, new[] { day }), R(close * FloatShares(s) / 100));
            return table;
        }

        public Dictionary<string, string> GetStockInfo(string securityId)
        {
            Dictionary<string, string> info = new Dictionary<string, string>();
            Security s = db.FindStock(securityId);
            if (s != null)
            {
                info["StockName"] = s.Name;
                info["Exchange"] = s.Exchange.ToString();
            }
            return info;
        }
        #endregion

        #region 机构与分析师
        public DataTable GetBestAnalyst()
        {
            DataTable table = Db.NewTable("BestAnalyst", "ANA_NAME", "ORGNAME", "NEW_FORTURE_RANK:i", "NEW_FORTURE_NAME");
            foreach (DataRow r in db.Rows("analysts").OrderBy(r => (string)r["award"]).ThenBy(r => (int)r["rank"]))
            {
                table.Rows.Add(r["name"], r["org"], r["rank"], r["award"]);
            }
            return table;
        }

        /// <summary>
        /// The institutions ranked by their analysts' best place, with their number of reports.
        /// </summary>
        public DataTable GetBestInstitute()
        {
            DataTable table = Db.NewTable("BestInstitute", "ORGNAME", "NEW_FORTURE_RANK:i", "REP_NUMBER:i", "NEW_FORTURE_NAME");
            int rank = 0;
            foreach (IGrouping<string, DataRow> org in db.Rows("analysts").GroupBy(r => (string)r["org"])
                .OrderByDescending(g => g.Count(r => (int)r["rank"] <= 3)).ThenBy(g => g.Min(r => (int)r["rank"])))
            {
                table.Rows.Add(org.Key, ++rank, db.Rows("reports").Count(r => (string)r["org"] == org.Key), string.Join("、", org.Select(r => (string)r["award"]).Distinct().ToArray()));
            }
            return table;
        }

        public IList<string> GetInstituteNameList()
        {
            return db.Rows("reports").Select(r => (string)r["org"]).Distinct().OrderBy(n => n).ToList();
        }

        public IList<string> GetAllAnalystNameList()
        {
            return db.Rows("reports").Select(r => (string)r["analyst"]).Distinct().OrderBy(n => n).ToList();
        }

        /// <summary>
        /// The five first rows of the list a navigation panel summarises: code, name and the
        /// list's key value.
        /// </summary>
        public DataTable GetInvestOppornityNav(string modeName)
        {
            DataTable source;
            string value;
            switch (modeName)
            {
                case "NavEarningForcastDownView": source = GetProfitPredictAdjustmentStocks(1, "最近一月"); value = "调整幅度%"; break;
                case "NavEarningForcastUpView": source = GetProfitPredictAdjustmentStocks(0, "最近一月"); value = "调整幅度%"; break;
                case "NavFirstConcernView": source = GetInstituteFirstConcernStocks(null, "最近一月"); value = "研究机构"; break;
                case "NavInstituteStockPoolView": source = GetPoolStocks(null, "买入", "最近一月"); value = "研究机构"; break;
                case "NavInvestRatingDownView": source = GetInvestGradeAdjustmentStocks(1, "最近一月"); value = "最新评级"; break;
                case "NavInvestRatingUpView": source = GetInvestGradeAdjustmentStocks(0, "最近一月"); value = "最新评级"; break;
                case "NavMaxRatingCountView": source = GetMostOrganizationConcernStocks("最近一月"); value = "机构关注度"; break;
                case "NavMaxWeighPricePctView": source = GetMostUpRangeStocks("最近一月"); value = "目标涨幅"; break;
                case "NavStarAnalystRecView": source = GetStarAnalystStocks(null, null, "最近三月"); value = "分析师"; break;
                default: throw new ArgumentException(modeName);
            }
            DataTable table = Db.NewTable(modeName, "证券代码", "证券简称", value);
            foreach (DataRow r in source.Rows.Cast<DataRow>().Take(5))
            {
                table.Rows.Add(r["证券代码"], r["证券简称"], Convert.ToString(r[value]));
            }
            return table;
        }

        /// <summary>
        /// The star analysts: those placed third or better.
        /// </summary>
        public IList<string> GetStarAnalystNameList()
        {
            return db.Rows("analysts").Where(r => (int)r["rank"] <= 3).Select(r => (string)r["name"]).Distinct().ToList();
        }

        /// <summary>
        /// 明星分析师推荐股票: the pool stocks of the period whose latest rating comes from a star
        /// analyst (one analyst, or all when analyst is empty).
        /// </summary>
        public DataTable GetStarAnalystStocks(string analyst, string rating, string period)
        {
            DataTable source = GetPoolStocks(null, rating, period);
            IList<string> stars = GetStarAnalystNameList();
            foreach (DataRow r in source.Rows.Cast<DataRow>().Where(r => !stars.Contains((string)r["分析师"]) || (!string.IsNullOrEmpty(analyst) && (string)r["分析师"] != analyst)).ToList()) source.Rows.Remove(r);
            return source;
        }
        #endregion

        #region 不服务的成员
        public IList<ResearchNode> GetAllNodes() { throw NotServed(); }
        public ResearchNode GetResearchNode(string nodeId) { throw NotServed(); }
        public DataTable GetOrganizationConcernStocks(int count) { throw NotServed(); }
        public DataTable GetHotIndustryList(int count) { throw NotServed(); }
        public DataTable GetHotIndustryList(string period) { throw NotServed(); }
        public DataTable GetIndustryGradeDetailList(string period, string CFCode) { throw NotServed(); }
        public DataTable GetIndustryGradeDetailList(string period) { throw NotServed(); }
        public DataTable GetEstimatedValueList(string period, string CFCode) { throw NotServed(); }
        public DataTable GetEstimatedValueList(string period) { throw NotServed(); }
        public DataTable GetAllMostUpRangeDetailStocks(string codelist, string period) { throw NotServed(); }
        public DataTable GetAllMostOrganizationConcernDetailStocks(string codelist, string period) { throw NotServed(); }
        #endregion
    }
}
