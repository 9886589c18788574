// Stand-in for the back-end's market computations shared by its services: price changes,
// turnover, fund flows and account-class holdings over trade-date ranges, from the quotes,
// finance and accounts tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace StandInServer.BackEnd
{
    public abstract class MarketServed : Served
    {
        /// <summary>
        /// The account classes of the accounts table.
        /// </summary>
        protected static readonly string[] AccountTypes = { "机构", "法人", "QFII", "普通" };

        protected MarketServed(Db db) : base(db) { }

        protected static double D(DataRow row, string column)
        {
            return row == null || row[column] == DBNull.Value ? 0 : Convert.ToDouble(row[column]);
        }

        protected static double R(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) ? 0 : Math.Round(value, 2);
        }

        /// <summary>
        /// A computed value, 0 where it is DBNull.
        /// </summary>
        protected static double Num(object value)
        {
            return value is double ? (double)value : 0;
        }

        protected static object Ratio(double a, double b)
        {
            return b == 0 ? (object)DBNull.Value : R(a / b * 100);
        }

        /// <summary>
        /// The close of a security on the last trade date on or before date.
        /// </summary>
        protected double Close(Security s, int date)
        {
            DataRow row = db.QuotesOf(s).LastOrDefault(r => (int)r["date"] <= date);
            return D(row, "close");
        }

        /// <summary>
        /// Change in percent over the last days trade days up to date; DBNull when the quotes
        /// don't reach that far back.
        /// </summary>
        protected object Pct(Security s, int date, int days)
        {
            List<DataRow> rows = db.QuotesOf(s).Where(r => (int)r["date"] <= date).ToList();
            if (rows.Count <= days) return DBNull.Value;
            double before = D(rows[rows.Count - 1 - days], "close");
            return before == 0 ? (object)DBNull.Value : R((D(rows[rows.Count - 1], "close") / before - 1) * 100);
        }

        /// <summary>
        /// Change in percent from the close before the first date to the close of the last date.
        /// </summary>
        protected object Change(Security s, int begin, int end)
        {
            List<DataRow> rows = db.QuotesOf(s);
            DataRow before = rows.LastOrDefault(r => (int)r["date"] < begin) ?? rows.FirstOrDefault();
            DataRow last = rows.LastOrDefault(r => (int)r["date"] <= end);
            return before == null || last == null || D(before, "close") == 0 ? (object)DBNull.Value : R((D(last, "close") / D(before, "close") - 1) * 100);
        }

        /// <summary>
        /// The sum of a quotes column over the given trade dates.
        /// </summary>
        protected double Sum(Security s, IEnumerable<int> dates, string column)
        {
            HashSet<int> set = new HashSet<int>(dates);
            return db.QuotesOf(s).Where(r => set.Contains((int)r["date"])).Sum(r => D(r, column));
        }

        protected double FloatShares(Security s)
        {
            return D(db.FinanceOf(s), "float");
        }

        /// <summary>
        /// Turnover in percent of the float over the given trade dates.
        /// </summary>
        protected object Turnover(Security s, IEnumerable<int> dates)
        {
            return Ratio(Sum(s, dates, "volume"), FloatShares(s));
        }

        protected double PE(Security s, int date)
        {
            double eps = D(db.FinanceOf(s), "eps");
            return eps == 0 ? 0 : R(Close(s, date) / eps);
        }

        protected double PB(Security s, int date)
        {
            double bvps = D(db.FinanceOf(s), "bvps");
            return bvps == 0 ? 0 : R(Close(s, date) / bvps);
        }

        /// <summary>
        /// Market value in 亿元 (total share capital in 万股).
        /// </summary>
        protected double MarketValue(Security s, int date)
        {
            return Close(s, date) * D(db.FinanceOf(s), "total") / 10000;
        }

        /// <summary>
        /// The account-class row of a security on the last accounts date on or before date.
        /// </summary>
        protected DataRow Account(Security s, string type, int date)
        {
            return db.Rows("accounts").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (string)r["type"] == type && (int)r["date"] <= date)
                .OrderBy(r => (int)r["date"]).LastOrDefault();
        }

        /// <summary>
        /// The holding of an account class at the start of begin: the holding of the row before
        /// it, or, when the table starts later, the first row's holding before that day's trades.
        /// </summary>
        protected double HoldBefore(Security s, string type, int begin)
        {
            List<DataRow> rows = AccountRows(s, type);
            DataRow before = rows.LastOrDefault(r => (int)r["date"] < begin);
            if (before != null) return D(before, "hold");
            DataRow first = rows.FirstOrDefault();
            return D(first, "hold") - D(first, "buy") + D(first, "sell");
        }

        /// <summary>
        /// The number of accounts of a class at the start of begin (the first row's when the
        /// table starts later).
        /// </summary>
        protected int AccountsBefore(Security s, string type, int begin)
        {
            List<DataRow> rows = AccountRows(s, type);
            return (int)D(rows.LastOrDefault(r => (int)r["date"] < begin) ?? rows.FirstOrDefault(), "accounts");
        }

        private List<DataRow> AccountRows(Security s, string type)
        {
            return db.Rows("accounts").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (string)r["type"] == type).OrderBy(r => (int)r["date"]).ToList();
        }

        protected double AccountSum(Security s, string type, int begin, int end, string column)
        {
            return db.Rows("accounts").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code && (string)r["type"] == type && (int)r["date"] >= begin && (int)r["date"] <= end)
                .Sum(r => D(r, column));
        }

        /// <summary>
        /// The trade dates of the accounts table, ascending.
        /// </summary>
        protected List<int> AccountDates
        {
            get { return db.Rows("accounts").Select(r => (int)r["date"]).Distinct().OrderBy(d => d).ToList(); }
        }

        /// <summary>
        /// The trade dates of a period ending at date: the last n trade days, or from the first
        /// trade day of the year (-1), or all (0).
        /// </summary>
        protected List<int> Period(int date, int days)
        {
            if (days == 0) return db.TradeDates.Where(d => d <= date).ToList();
            if (days < 0) return db.TradeDates.Where(d => d <= date && d / 10000 == date / 10000).ToList();
            return db.LastDays(date, days);
        }

        /// <summary>
        /// A stock table whose first three columns are 股票代码, 交易所 (byte) and 股票名称.
        /// </summary>
        protected static DataTable StockTable(string name, params string[] columns)
        {
            return Db.NewTable(name, new[] { "股票代码", "交易所:y", "股票名称" }.Concat(columns).ToArray());
        }

        protected static DataRow AddStock(DataTable table, Security s, params object[] values)
        {
            return table.Rows.Add(new object[] { s.Code, s.Exchange, s.Name }.Concat(values).ToArray());
        }

        /// <summary>
        /// The rows sorted by a column, largest first, cut to count.
        /// </summary>
        protected static DataTable Top(DataTable table, string column, int count, bool largest)
        {
            DataTable result = table.Clone();
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>().Where(r => r[column] != DBNull.Value);
            rows = largest ? rows.OrderByDescending(r => Convert.ToDouble(r[column])) : rows.OrderBy(r => Convert.ToDouble(r[column]));
            foreach (DataRow row in rows.Take(count))
            {
                result.ImportRow(row);
            }
            return result;
        }
    }
}
