// Stand-in for the back-end's smaller services: INewsReading (macro series of macro.csv and the
// industry chain of industry_category.csv), the TopView selectors (account classes of
// accounts.csv by period, ex-rights of chuquan.csv), ISchemaNodeAnalyse (the system indicator
// library in formulas/ and the scheme selections of selections.csv), IUserCompaintPromt
// (complaints kept in memory) and IStockPicking (the ten picks of picking.csv against the CSI 300).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class NewsReading : MarketServed, INewsReading
    {
        public NewsReading(Db db) : base(db) { }

        public IList<NewsNode> GetAllNodes(int productId, int appTypeId)
        {
            return Menus.Nodes<NewsNode>(db, "NewsReading");
        }

        /// <summary>
        /// The values of a series whose period (yyyymm; yyyy00 for a year) lies in [begin, end],
        /// by period.
        /// </summary>
        private IEnumerable<DataRow> Series(string series, int begin, int end)
        {
            return db.Rows("macro").Where(r => (string)r["series"] == series && (int)r["period"] >= begin && (int)r["period"] <= end).OrderBy(r => (int)r["period"]);
        }

        private Dictionary<string, float> Labelled(string series, int begin, int end)
        {
            Dictionary<string, float> values = new Dictionary<string, float>();
            foreach (DataRow r in Series(series, begin, end))
            {
                int period = (int)r["period"];
                string label = period % 100 == 0 ? string.Format("{0}年", period / 100) : series.StartsWith("Season") ? string.Format("{0}年{1}季度", period / 100, period % 100 / 3) : string.Format("{0}年{1}月", period / 100, period % 100);
                values[label] = (float)D(r, "value");
            }
            return values;
        }

        private Dictionary<DateTime, float> Dated(string series, int begin, int end)
        {
            return Series(series, begin, end).ToDictionary(r => new DateTime((int)r["period"] / 100, Math.Max(1, (int)r["period"] % 100), 1), r => (float)D(r, "value"));
        }

        public Dictionary<string, float> GetYearGDP(int begin, int end) { return Labelled("YearGDP", begin, end); }
        public Dictionary<string, float> GetSeasonGDP(int begin, int end) { return Labelled("SeasonGDP", begin, end); }
        public Dictionary<string, float> GetYearCPI(int begin, int end) { return Labelled("YearCPI", begin, end); }
        public Dictionary<string, float> GetMonthCPI(int begin, int end) { return Labelled("MonthCPI", begin, end); }
        public Dictionary<string, float> GetYearPPI(int begin, int end) { return Labelled("YearPPI", begin, end); }
        public Dictionary<string, float> GetMonthPPI(int begin, int end) { return Labelled("MonthPPI", begin, end); }
        public Dictionary<string, float> GetRMBExchRate(int begin, int end) { return Labelled("RMBExchRate", begin, end); }
        public Dictionary<string, float> GetYearExport(int begin, int end) { return Labelled("YearExport", begin, end); }
        public Dictionary<string, float> GetExport(int begin, int end) { return Labelled("Export", begin, end); }
        public Dictionary<string, float> GetMoney(int begin, int end) { return Labelled("Money", begin, end); }
        public Dictionary<string, float> GetYearMoney(int begin, int end) { return Labelled("YearMoney", begin, end); }
        public Dictionary<string, float> GetYearForex(int begin, int end) { return Labelled("YearForex", begin, end); }
        public Dictionary<string, float> GetGoalForex(int begin, int end) { return Labelled("GoalForex", begin, end); }
        public Dictionary<DateTime, float> GetRMBSaving(int begin, int end) { return Dated("RMBSaving", begin, end); }
        public Dictionary<DateTime, float> GetRMBSavingRate(int begin, int end) { return Dated("RMBSavingRate", begin, end); }
        public Dictionary<DateTime, float> GetRMBLoanRate(int begin, int end) { return Dated("RMBLoanRate", begin, end); }

        /// <summary>
        /// The industries up (relType 1) or down (2) the chain of an industry: 行业代码, 关联代码,
        /// 关联行业.
        /// </summary>
        public DataTable GetIndustryCategory(string ic, int relType)
        {
            DataTable table = Db.NewTable("IndustryCategory", "行业代码", "关联代码", "关联行业");
            foreach (DataRow r in db.Rows("industry_category").Where(r => (string)r["ic"] == ic && (int)r["rel"] == relType))
            {
                table.Rows.Add(r["ic"], r["code"], r["name"]);
            }
            return table;
        }

        public IList<NewsNode> GetAllNodes() { throw NotServed(); }
        public NewsNode GetNewsReadingNode(string nodeId) { throw NotServed(); }
        public Dictionary<DateTime, float> GetDepreseRate(DateTime begin, DateTime end) { throw NotServed(); }
        public DateTime GetLatestDate(string newsName) { throw NotServed(); }
    }

    /// <summary>
    /// IStockTopViewDataSelector and IIndexTopViewDataSelector: the account classes of a share
    /// (or of the Shanghai market) at the end of each day, week, month or quarter, dated in the
    /// quote server's calendar (the client sets them beside its K-lines).
    /// </summary>
    public class TopViewSelector : MarketServed, IStockTopViewDataSelector, IIndexTopViewDataSelector
    {
        public TopViewSelector(Db db) : base(db) { }

        /// <summary>
        /// The last accounts date of each period.
        /// </summary>
        private List<int> PeriodEnds(TopViewPeriod period)
        {
            return Periods(period).Select(g => g.Max()).ToList();
        }

        /// <summary>
        /// The accounts dates of each period, ascending.
        /// </summary>
        private List<List<int>> Periods(TopViewPeriod period)
        {
            Func<int, int> key;
            switch (period)
            {
                case TopViewPeriod.Week: key = d => (int)(Db.ToDate(d) - new DateTime(2000, 1, 3)).TotalDays / 7; break;
                case TopViewPeriod.Month: key = d => d / 100; break;
                case TopViewPeriod.Quarterly: key = d => d / 10000 * 10 + (d / 100 % 100 - 1) / 3; break;
                default: key = d => d; break;
            }
            return AccountDates.GroupBy(d => key(db.MarketDate(d))).Select(g => g.ToList()).ToList();
        }

        private Security Share(string stockCode)
        {
            return db.Securities.FirstOrDefault(s => s.Exchange == 1 && s.Code == stockCode && !s.IsIndex);
        }

        /// <summary>
        /// AreaID 1-4 are the classes 普通, 法人, 机构, QFII.
        /// </summary>
        private static readonly string[] Areas = { "普通", "法人", "机构", "QFII" };

        public IList<AreaBigTypeStat> GetAreaBigTypeStatListByStockCode(string stockCode, TopViewPeriod period)
        {
            List<AreaBigTypeStat> list = new List<AreaBigTypeStat>();
            Security s = Share(stockCode);
            if (s == null) return list;
            foreach (int date in PeriodEnds(period))
            {
                for (int i = 0; i < Areas.Length; i++)
                {
                    DataRow r = Account(s, Areas[i], date);
                    list.Add(new AreaBigTypeStat { AreaID = i + 1, ReportDate = db.MarketDate(date), HolderNum = (long)D(r, "accounts"), StockVolume = (long)(D(r, "hold") * 10000), StockVolumeRate = (float)(R(D(r, "hold") / FloatShares(s) * 100) / 100) });
                }
            }
            return list;
        }

        /// <summary>
        /// The holding of each account class (in shares) at the end of each period.
        /// </summary>
        public IList<HolderTypeStat> GetHolderTypeStatList(string stockCode, TopViewPeriod period)
        {
            Security s = Share(stockCode);
            if (s == null) return new List<HolderTypeStat>();
            return PeriodEnds(period).SelectMany(d => AccountTypes.Select(t => new HolderTypeStat { HolderType = t, ReportDate = db.MarketDate(d), StockVolume = (long)(D(Account(s, t, d), "hold") * 10000) })).ToList();
        }

        public IList<AreaTypeStat> GetAreaTypeStat(string stockCode, TopViewPeriod period)
        {
            Security s = Share(stockCode);
            if (s == null) return new List<AreaTypeStat>();
            return PeriodEnds(period).SelectMany(d => AccountTypes.Select(t => new AreaTypeStat { AreaName = t, ReportDate = db.MarketDate(d), StockVolume = (long)(D(Account(s, t, d), "hold") * 10000) })).ToList();
        }

        public IList<ChuQuan> GetChuQuan(string stockCode)
        {
            return db.Rows("chuquan").Where(r => (int)r["exchange"] == 1 && (string)r["code"] == stockCode).Select(r => new ChuQuan { ExDate = db.MarketDate((int)r["date"]), ShareRatio = (float)D(r, "shares") }).ToList();
        }

        /// <summary>
        /// The main accounts' (all but 普通) net buying of each period, each day at its close.
        /// </summary>
        public IList<StockTopViewData> GetStockTopViewData(string stockCode, TopViewPeriod period)
        {
            Security s = Share(stockCode);
            if (s == null) return new List<StockTopViewData>();
            return Periods(period).Select(g => new StockTopViewData { ReportDate = db.MarketDate(g.Max()), NetInflow = (float)NetInflow(s, MainTypes, g) }).ToList();
        }

        private static readonly string[] MainTypes = AccountTypes.Where(t => t != "普通").ToArray();

        /// <summary>
        /// Net buying (buy - sell, 万股) of the account classes on the dates, in 元 at each day's close.
        /// </summary>
        private double NetInflow(Security s, IEnumerable<string> types, IEnumerable<int> dates)
        {
            return dates.Sum(d => types.Sum(t => AccountSum(s, t, d, d, "buy") - AccountSum(s, t, d, d, "sell")) * 10000 * Close(s, d));
        }

        /// <summary>
        /// The classes' share of the Shanghai shares' market value.
        /// </summary>
        public IList<IndexAreaTypeStat> GetIndexAreaTypeStat(TopViewPeriod period)
        {
            List<IndexAreaTypeStat> list = new List<IndexAreaTypeStat>();
            List<Security> shares = db.Stocks.Where(s => s.Exchange == 1).ToList();
            foreach (int date in PeriodEnds(period))
            {
                double total = shares.Sum(s => FloatShares(s) * Close(s, date));
                for (int i = 0; i < Areas.Length; i++)
                {
                    double value = shares.Sum(s => D(Account(s, Areas[i], date), "hold") * Close(s, date));
                    list.Add(new IndexAreaTypeStat { AreaID = i + 1, ReportDate = db.MarketDate(date), StockMoneyRate = (float)(R(value / total * 100) / 100) });
                }
            }
            return list;
        }

        /// <summary>
        /// Each account class's share of the Shanghai shares' market value at the end of each
        /// period, and its net buying over the period.
        /// </summary>
        public IList<IndexHolderTypeStat> GetIndexHolderTypeStat(TopViewPeriod period)
        {
            List<IndexHolderTypeStat> list = new List<IndexHolderTypeStat>();
            List<Security> shares = db.Stocks.Where(s => s.Exchange == 1).ToList();
            foreach (List<int> dates in Periods(period))
            {
                int date = dates.Max();
                double total = shares.Sum(s => FloatShares(s) * Close(s, date));
                foreach (string type in AccountTypes)
                {
                    double value = shares.Sum(s => D(Account(s, type, date), "hold") * Close(s, date));
                    list.Add(new IndexHolderTypeStat { HolderType = type, ReportDate = db.MarketDate(date), StockMoneyRate = (float)R(value / total * 100), NetInflow = (float)shares.Sum(s => NetInflow(s, new[] { type }, dates)) });
                }
            }
            return list;
        }

        /// <summary>
        /// The main accounts' net buying of the Shanghai shares over each period.
        /// </summary>
        public IList<IndexTopViewData> GetIndexTopViewData(TopViewPeriod period)
        {
            List<Security> shares = db.Stocks.Where(s => s.Exchange == 1).ToList();
            return Periods(period).Select(g => new IndexTopViewData { ReportDate = db.MarketDate(g.Max()), NetInflow = (float)shares.Sum(s => NetInflow(s, MainTypes, g)) }).ToList();
        }

        public IList<BoardQuanjiGXDByDay> GetBoardQuanjiGXDByDayListByID(int Id) { throw NotServed(); }
        public DataTable GetZHFBByDay(string stockCode) { throw NotServed(); }
        public DataTable GetZHFBByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetZHFBByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetSHXByDay(string stockCode) { throw NotServed(); }
        public DataTable GetSHXByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetSHXByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetDLXByDay(string stockCode) { throw NotServed(); }
        public DataTable GetDLXByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetDLXByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetMMYYXByDay(string stockCode) { throw NotServed(); }
        public DataTable GetMMYYXByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetMMYYXByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetJYJZDByDay(string stockCode) { throw NotServed(); }
        public DataTable GetJYJZDByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetJYJZDByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetDCNLByDay(string stockCode) { throw NotServed(); }
        public DataTable GetDCNLByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetDCNLByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetJGCBByDay(string stockCode) { throw NotServed(); }
        public DataTable GetJGCBByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetJGCBByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetZKLByDay(string stockCode) { throw NotServed(); }
        public DataTable GetZKLByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetZKLByMonth(string stockCode) { throw NotServed(); }
        public DataTable GetFLZHByDay(string stockCode) { throw NotServed(); }
        public DataTable GetFLZHByWeek(string stockCode) { throw NotServed(); }
        public DataTable GetFLZHByMonth(string stockCode) { throw NotServed(); }
    }

    public class SchemaNodeAnalyse : MarketServed, ISchemaNodeAnalyse
    {
        private readonly string formulas;

        public SchemaNodeAnalyse(Db db) : base(db)
        {
            formulas = Path.Combine(db.Backend, "formulas");
        }

        /// <summary>
        /// The system indicator library: one script per line of formulas.csv (namespace, its
        /// results, the parameters' defaults, the file in formulas/).
        /// </summary>
        public List<IndexFileInfo> GetIndexCalcResult()
        {
            List<IndexFileInfo> list = new List<IndexFileInfo>();
            foreach (DataRow r in db.Rows("formulas"))
            {
                IndexFileInfo info = new IndexFileInfo();
                info.ns = (string)r["ns"];
                info.indexs.AddRange(((string)r["results"]).Split(';'));
                info.content = File.ReadAllText(Path.Combine(formulas, (string)r["file"]));
                info.parasDef.AddRange(((string)r["paras"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => double.Parse(p, System.Globalization.CultureInfo.InvariantCulture)));
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// The shares a scheme node selected, with their gain since. The scheme tables code the
        /// exchange the other way round from the quote data (1 Shenzhen, 2 Shanghai): the view
        /// swaps it back.
        /// </summary>
        public DataTable GetSelectionResultByNodeId(string nodeid, bool isClient)
        {
            DataTable table = Db.NewTable("SelectionResult", "股票代码", "股票名称", "所属行业", "收盘价:d", "入选日期:dt", "交易所:y", "入选理由", "入选以来涨幅（%）:d");
            foreach (DataRow r in db.Rows("selections").Where(r => (string)r["node"] == nodeid))
            {
                Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                int date = (int)r["date"];
                table.Rows.Add(s.Code, s.Name, s.Industry, Close(s, db.LastTradeDate), Db.ToDate(date), (byte)(3 - s.Exchange), r["reason"], Change(s, db.TradeDates.First(d => d > date), db.LastTradeDate));
            }
            return table;
        }

        public bool SetSchemaNodeAnalyseData(SortedDictionary<string, ValuePair> ssna) { throw NotServed(); }
        public List<bool> GetSchemaNodeAnalyseData(string stockcode, string slnname) { throw NotServed(); }
        public Dictionary<string, string> GetStockCodeName() { throw NotServed(); }
        public bool InsertSchemaNode(SchemaNode Node) { throw NotServed(); }
        public bool SaveSchemaNode(SchemaNode Node) { throw NotServed(); }
        public bool DeleteSchemaNode(string Node) { throw NotServed(); }
        public void InsertIndexCalcResult(IndexFileInfo ifData, IndexFileInfo oldifData) { throw NotServed(); }
        public void DeleteIndexCalcResult(List<IndexFileInfo> ifData) { throw NotServed(); }
        public void AddSolutionLib(SLNFileInfo fileInfo) { throw NotServed(); }
        public List<SLNFileInfo> GetSolutionLib() { throw NotServed(); }
        public SLNFileInfo GetSolution(string NodeId) { throw NotServed(); }
        public int DeleteSolutionLib(string NodeId) { throw NotServed(); }
        public List<IndexGroup> GetIndexGroup() { throw NotServed(); }
        public bool DeleteIndexGroup(string NodeId) { throw NotServed(); }
        public bool AddIndexGroup(IndexGroup indexGroup) { throw NotServed(); }
        public bool UpdateIndexGroup(IndexGroup indexGroup) { throw NotServed(); }
        public DataTable GetSelectionResultByNodeId2(string nodeid, bool isClient) { throw NotServed(); }
        public bool UpdateStockNode(string nodeid, List<string> seccodeList) { throw NotServed(); }
        public Dictionary<string, List<KLineDataForTec>> GetAllStockData() { throw NotServed(); }
        public Dictionary<string, List<KLineDataForTec>> GetAllIndxData() { throw NotServed(); }
        public Dictionary<string, List<KLineDataForTec>> UpdateStockData(DateTime last) { throw NotServed(); }
        public Dictionary<string, List<KLineDataForTec>> UpdateIndxData(DateTime last) { throw NotServed(); }
        public bool IsVacation() { throw NotServed(); }
        public bool hasCalulation() { throw NotServed(); }
        public Dictionary<string, string> GetIndustryOfStock() { throw NotServed(); }
        public void SaveAnalyseResult(List<AnalyseResult> list) { throw NotServed(); }
        public void GetSelectFinIdx(string NodeId, string FinIdx) { throw NotServed(); }
        public void SaveAnalyseResultIndx(List<AnalyseResult> list) { throw NotServed(); }
        public void DeleteStock(string NodeId, string SelectStock) { throw NotServed(); }
        public void DeleteStock2(string NodeId, string SelectStock) { throw NotServed(); }
        public DataTable GetAnalyseResult(int type, int date) { throw NotServed(); }
        public void DeleteIndex(string nameSpace) { throw NotServed(); }
    }

    public class UserComplaint : Served, IUserCompaintPromt
    {
        /// <summary>
        /// The complaints and suggestions received: user, product, company, account, phone,
        /// e-mail, text, kind (投诉 / 建议), time.
        /// </summary>
        public readonly DataTable Received = Db.NewTable("Complaints", "用户", "应用", "公司", "帐户", "电话", "邮箱", "内容", "类别", "时间:dt");

        public UserComplaint(Db db) : base(db) { }

        public void AddToComplait(params object[] pars)
        {
            if (pars == null || pars.Length != 8)
                throw new ArgumentException("投诉内容不完整");
            lock (Received)
            {
                Received.Rows.Add(pars.Select(p => (object)Convert.ToString(p)).Concat(new object[] { DateTime.Now }).ToArray());
            }
        }
    }

    public class StockPicking : MarketServed, IStockPicking
    {
        public StockPicking(Db db) : base(db) { }

        private int LastPick
        {
            get { return db.Rows("picking").Max(r => (int)r["date"]); }
        }

        private List<Security> Picks(int date)
        {
            return db.Rows("picking").Where(r => (int)r["date"] == date).Select(r => db.Find((byte)(int)r["exchange"], (string)r["code"])).ToList();
        }

        /// <summary>
        /// The codes of the latest ten picks.
        /// </summary>
        public List<string> GetStockPicking()
        {
            return Picks(LastPick).Select(s => s.Code).ToList();
        }

        /// <summary>
        /// The CSI 300's daily change since the first pick.
        /// </summary>
        public PickingStock GetHSIndexInfo()
        {
            PickingStock list = new PickingStock();
            Security index = db.Securities.First(s => s.IsIndex && s.Code == "000300");
            int first = db.Rows("picking").Min(r => (int)r["date"]);
            foreach (int day in db.TradeDates.Where(d => d > first))
            {
                list.Add(new PickingStockInfo { StockCode = index.Code, TradeDate = Db.ToDate(day), CHNG_PCT = (float)Num(Pct(index, day, 1)) });
            }
            return list;
        }

        /// <summary>
        /// The average daily change of the picks in force each day (the picks of the last pick
        /// date before it).
        /// </summary>
        public Dictionary<string, float> GetStockPickingChng_Pct()
        {
            Dictionary<string, float> values = new Dictionary<string, float>();
            List<int> pickDates = db.Rows("picking").Select(r => (int)r["date"]).Distinct().OrderBy(d => d).ToList();
            foreach (int day in db.TradeDates.Where(d => d > pickDates[0]))
            {
                List<Security> picks = Picks(pickDates.Last(d => d < day));
                values[Db.ToDate(day).ToString("yyyy-MM-dd")] = (float)R(picks.Average(s => Num(Pct(s, day, 1))));
            }
            return values;
        }

        public List<PickingStock> GetPickingStocks(List<string> stockCodeList, DateTime beginDate, DateTime endDate) { throw NotServed(); }
        public PickingStock GetHSIndexInfoHis(DateTime date) { throw NotServed(); }
        public bool WritePickingStockInfoHis(Dictionary<string, float> dics) { throw NotServed(); }
        public bool WritePickingStockInfo(string date, float chng_pct) { throw NotServed(); }
        public bool UpdatePickingStockInfo(string date, float chng_pct) { throw NotServed(); }
    }
}
