// Stand-in for the back-end's IIntelligencePrompt (情报提示): restricted-share unlocks and the
// new-share centre, from limitshares.csv, newshares.csv, newshare_forecasts.csv and profits.csv.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class IntelligencePrompt : MarketServed, IIntelligencePrompt
    {
        public IntelligencePrompt(Db db) : base(db) { }

        public IList<ReportNode> GetAllNodes(int productId, int appTypeId)
        {
            return Menus.Nodes<ReportNode>(db, "Report");
        }

        #region 大小非解禁
        public DataTable GetLimitShareList(DateTime begindate, DateTime enddate)
        {
            return GetLimitShareList(null, begindate, enddate);
        }

        /// <summary>
        /// The unlocks between the dates (of one stock when securityId is given), by date.
        /// </summary>
        public DataTable GetLimitShareList(string securityId, DateTime begindate, DateTime enddate)
        {
            int begin = Db.ToInt(begindate), end = Db.ToInt(enddate);
            DataTable table = Db.NewTable("LimitShare", "解禁日期:dt", "股票代码", "股票名称", "解禁数量（万股）:d", "占流通股比例（%）:d", "股份类型", "最新收盘价:d", "解禁市值（万元）:d");
            foreach (DataRow row in db.Rows("limitshares").Where(r => (int)r["date"] >= begin && (int)r["date"] <= end && (securityId == null || (string)r["code"] == securityId)).OrderBy(r => (int)r["date"]))
            {
                Security s = db.Find((byte)(int)row["exchange"], (string)row["code"]);
                double shares = D(row, "shares"), close = Close(s, db.LastTradeDate);
                table.Rows.Add(Db.ToDate((int)row["date"]), s.Code, s.Name, shares, Ratio(shares, FloatShares(s)), row["kind"], close, R(shares * close));
            }
            return table;
        }
        #endregion

        #region 新股
        private DateTime Today
        {
            get { return Db.ToDate(db.LastTradeDate); }
        }

        private IEnumerable<DataRow> NewShares
        {
            get { return db.Rows("newshares"); }
        }

        private static bool Listed(DataRow row, DateTime today)
        {
            return row["listing"] != DBNull.Value && (DateTime)row["listing"] <= today;
        }

        /// <summary>
        /// 新股日历: code, name, then one column per event named after it.
        /// </summary>
        public DataTable GetNoticeNewStocks()
        {
            DataTable table = Db.NewTable("NoticeNewStocks", "股票代码", "股票名称", "申购:dt", "中签公布:dt", "上市:dt");
            foreach (DataRow row in NewShares.Where(r => !Listed(r, Today.AddDays(-7))))
            {
                table.Rows.Add(row["code"], row["name"], row["subscribe"], row["lottery"], row["listing"]);
            }
            return table;
        }

        /// <summary>
        /// 已上市新股追踪: the shares listed in the last 90 days and their first trading day.
        /// </summary>
        public DataTable GetTraceNewStocks()
        {
            DataTable table = Db.NewTable("TraceNewStocks", "股票代码", "股票名称", "发行价（元）:d", "上市日期:dt", "首日开盘价:d", "首日收盘价:d", "首日涨幅（%）:d", "首日换手率（%）:d", "发行市盈率:d");
            foreach (DataRow row in NewShares.Where(r => Listed(r, Today) && (DateTime)r["listing"] > Today.AddDays(-90)).OrderByDescending(r => (DateTime)r["listing"]))
            {
                table.Rows.Add(row["code"], row["name"], row["price"], row["listing"], row["open"], row["close"], Ratio(D(row, "close") - D(row, "price"), D(row, "price")), row["turnover"], row["pe"]);
            }
            return table;
        }

        /// <summary>
        /// 等待上市新股: subscribed but not yet listed.
        /// </summary>
        public DataTable GetWaitingNewStocks()
        {
            DataTable table = Db.NewTable("WaitingNewStocks", "股票代码", "股票名称", "发行价（元）:d", "发行数量（万股）:d", "发行市盈率:d", "申购日期:dt", "中签公布日:dt", "所属行业");
            foreach (DataRow row in NewShares.Where(r => !Listed(r, Today) && (DateTime)r["subscribe"] <= Today))
            {
                table.Rows.Add(row["code"], row["name"], row["price"], row["shares"], row["pe"], row["subscribe"], row["lottery"], row["industry"]);
            }
            return table;
        }

        /// <summary>
        /// 新股定价预测: the shares listing in the coming week or listed in the last one.
        /// </summary>
        public DataTable GetNewShareList()
        {
            DataTable table = Db.NewTable("NewShareList", "股票代码", "股票名称", "发行价（元）:d", "发行数量（万股）:d", "上市日期:dt");
            foreach (DataRow row in NewShares.Where(r => r["listing"] != DBNull.Value && Math.Abs(((DateTime)r["listing"] - Today).TotalDays) <= 7))
            {
                table.Rows.Add(row["code"], row["name"], row["price"], row["shares"], row["listing"]);
            }
            return table;
        }

        public DataTable GetOrgForecastNewShare(string securityId)
        {
            DataTable table = Db.NewTable("OrgForecastNewShare", "预测机构", "预测价下限（元）:d", "预测价上限（元）:d", "预测均价（元）:d", "预测溢价（%）:d", "预测日期:dt");
            DataRow share = NewShares.FirstOrDefault(r => (string)r["code"] == securityId);
            foreach (DataRow row in db.Rows("newshare_forecasts").Where(r => (string)r["code"] == securityId))
            {
                double mean = (D(row, "low") + D(row, "high")) / 2;
                table.Rows.Add(row["org"], row["low"], row["high"], R(mean), Ratio(mean - D(share, "price"), D(share, "price")), row["date"]);
            }
            return table;
        }

        public DataTable GetNewShareDataList()
        {
            DataTable table = Db.NewTable("NewShareData", "股票代码", "股票名称", "发行价（元）:d", "发行数量（万股）:d", "发行市盈率:d", "申购日期:dt", "上市日期:dt", "所属行业");
            foreach (DataRow row in NewShares.OrderByDescending(r => (DateTime)r["subscribe"]))
            {
                table.Rows.Add(row["code"], row["name"], row["price"], row["shares"], row["pe"], row["subscribe"], row["listing"], row["industry"]);
            }
            return table;
        }

        private DataTable Text(string name, string column, string securityId, Func<DataRow, IEnumerable<string>> values)
        {
            DataTable table = Db.NewTable(name, column);
            DataRow share = NewShares.FirstOrDefault(r => (string)r["code"] == securityId);
            if (share != null)
            {
                foreach (string value in values(share)) table.Rows.Add(value);
            }
            return table;
        }

        public DataTable GetNewShareDataCompanyIntroduce(string securityId)
        {
            return Text("CompanyIntroduce", "公司介绍", securityId, r => new[] { (string)r["intro"] });
        }

        public DataTable GetNewShareDataSection(string securityId)
        {
            return Text("Section", "所属板块", securityId, r => ((string)r["plates"]).Split(';'));
        }

        public DataTable GetRunAnalysy(string securityId)
        {
            return Text("RunAnalysy", "经营分析", securityId, r => new[] { (string)r["analysis"] });
        }

        /// <summary>
        /// The last three reported years.
        /// </summary>
        public DataTable Get3YeatFinacialData(string securityId)
        {
            DataTable table = Db.NewTable("FinacialData", "年度:i", "营业收入（百万元）:d", "净利润（百万元）:d", "每股收益（元）:d", "净资产收益率（%）:d", "销售净利率（%）:d");
            foreach (DataRow row in db.Rows("profits").Where(r => (string)r["code"] == securityId && !(bool)r["forecast"]).OrderByDescending(r => (int)r["year"]).Take(3))
            {
                table.Rows.Add(row["year"], row["revenue"], row["profit"], row["eps"], row["roe"], row["margin"]);
            }
            return table;
        }
        #endregion

        #region 不服务的成员
        public IList<ReportNode> GetAllNodes() { throw NotServed(); }
        public ReportNode GetIntelligencePromptNode(string nodeId) { throw NotServed(); }
        public DataTable GetTraceNewStocks_JGZD() { throw NotServed(); }
        public DataTable GetNoticeNewStocks_JGZD() { throw NotServed(); }
        public DataTable GetBondPublish(int days) { throw NotServed(); }
        public DataTable GetBondOnMarket(int days) { throw NotServed(); }
        public DataTable GetBondPayIntrest(int days) { throw NotServed(); }
        public DataTable GetBondExpire(int days) { throw NotServed(); }
        public DataTable GetBondPutCall(int days) { throw NotServed(); }
        public DataTable GetBondConPriceChanged(int days) { throw NotServed(); }
        public DataTable GetMarketRate() { throw NotServed(); }
        public DataTable GetRMBRate() { throw NotServed(); }
        public DataTable GetFloatRate() { throw NotServed(); }
        public DataTable GetBankRelateBank_Save() { throw NotServed(); }
        public DataTable GetBankRelateBank_Loan() { throw NotServed(); }
        public DataTable GetBankRelateBank_ZBJ() { throw NotServed(); }
        public DataTable GetBankRelateBank_ZBJ_Bank() { throw NotServed(); }
        public DataTable GetBankBaseRate() { throw NotServed(); }
        public DataTable GetSaveZBJRate() { throw NotServed(); }
        public DataTable GetBankBaseRate_Save_JRJG() { throw NotServed(); }
        public DataTable GetBankBaseRate_Loan_JRJG() { throw NotServed(); }
        public DataTable GetRePurchase(int markettype) { throw NotServed(); }
        public DataTable GetRePurchase_Bank(int sytle) { throw NotServed(); }
        public DataTable GetBankOpenOperate_HG() { throw NotServed(); }
        public DataTable GetBankOpenOperate_YP() { throw NotServed(); }
        public DataTable GetSHIBORByLimit(int limit) { throw NotServed(); }
        public DataTable GetFloatRateByLimit(string limit) { throw NotServed(); }
        public DataTable GetHiborHistryData(int days) { throw NotServed(); }
        public DataTable ExecAnySql(string sql) { throw NotServed(); }
        public DataTable ExecAnySql_IF(string sql, string server) { throw NotServed(); }
        #endregion
    }
}
