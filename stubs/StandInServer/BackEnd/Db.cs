// Stand-in for the back-end's database: the tables in stubs/data/backend (CSV) and the market
// universe in stubs/data/market/securities.csv, loaded once into DataTables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    /// <summary>
    /// A security of the market universe.
    /// </summary>
    public class Security
    {
        public byte Exchange;
        public string Code;
        public string Name;
        public string Symbol;
        public string Kind;
        public string Industry;

        public bool IsIndex { get { return Kind == "index"; } }

        /// <summary>
        /// 上海证券交易所 / 深圳证券交易所
        /// </summary>
        public string ExchangeName { get { return Exchange == 1 ? "上海证券交易所" : "深圳证券交易所"; } }
    }

    /// <summary>
    /// The back-end's tables. A CSV header names each column as name:type, where the type is s
    /// (text, the default), i (int), d (double), b (bool), date (int yyyymmdd), dt (DateTime) or
    /// ym (int yyyymm, yyyy00 for a whole year). The data describe a few weeks of the quote
    /// server's market (the quotes are its trading days and bars, stubs/data/market); every
    /// date column is moved forward by whole weeks so that the last trade date falls within the
    /// week before today and weekdays stay weekdays. A ym column is moved by whole years so that
    /// its last month falls within the year before this month.
    /// </summary>
    public class Db
    {
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
        private readonly int shiftDays;

        public readonly List<Security> Securities = new List<Security>();

        /// <summary>
        /// The folder of the back-end's tables (stubs/data/backend).
        /// </summary>
        public readonly string Backend;

        /// <summary>
        /// The trade dates of the quotes table, ascending (yyyymmdd).
        /// </summary>
        public readonly List<int> TradeDates;

        public Db(string data)
        {
            // the back-end's tables cover shares and indices (funds are the quote server's only)
            foreach (string[] row in ReadCsv(Path.Combine(Path.Combine(data, "market"), "securities.csv")).Skip(1).Where(r => r[4] == "stock" || r[4] == "index"))
            {
                Securities.Add(new Security { Exchange = byte.Parse(row[0]), Code = row[1], Name = row[2], Symbol = row[3], Kind = row[4], Industry = row.Length > 5 ? row[5] : "" });
            }
            string backend = Backend = Path.Combine(data, "backend");
            int last = ReadCsv(Path.Combine(backend, "quotes.csv")).Skip(1).Max(r => int.Parse(r[0]));
            int weeks = (int)Math.Floor((DateTime.Today - ToDate(last)).TotalDays / 7);
            shiftDays = Math.Max(0, weeks) * 7;
            foreach (string file in Directory.GetFiles(backend, "*.csv"))
            {
                tables[Path.GetFileNameWithoutExtension(file)] = Load(file);
            }
            TradeDates = this["quotes"].Rows.Cast<DataRow>().Select(r => (int)r["date"]).Distinct().OrderBy(d => d).ToList();
        }

        public DataTable this[string name]
        {
            get { return tables[name]; }
        }

        public IEnumerable<DataRow> Rows(string table)
        {
            return tables[table].Rows.Cast<DataRow>();
        }

        public Security Find(byte exchange, string code)
        {
            return Securities.FirstOrDefault(s => s.Code == code && (exchange == 0 || s.Exchange == exchange));
        }

        /// <summary>
        /// A share (not an index) by code alone.
        /// </summary>
        public Security FindStock(string code)
        {
            return Securities.FirstOrDefault(s => s.Code == code && !s.IsIndex);
        }

        public IEnumerable<Security> Stocks
        {
            get { return Securities.Where(s => !s.IsIndex); }
        }

        public int LastTradeDate
        {
            get { return TradeDates[TradeDates.Count - 1]; }
        }

        /// <summary>
        /// The days the tables' dates are moved on by, so that their last trade date is recent.
        /// </summary>
        public int ShiftDays
        {
            get { return shiftDays; }
        }

        /// <summary>
        /// A table's date (yyyymmdd) in the quote server's calendar, where it stood before it was
        /// moved on: the dates the client sets beside the quote server's K-lines.
        /// </summary>
        public int MarketDate(int date)
        {
            return ToInt(ToDate(date).AddDays(-shiftDays));
        }

        /// <summary>
        /// The last trade date on or before the given date (yyyymmdd); the first one when none is.
        /// </summary>
        public int TradeDateOnOrBefore(int date)
        {
            int found = TradeDates[0];
            foreach (int d in TradeDates)
            {
                if (d <= date) found = d;
            }
            return found;
        }

        /// <summary>
        /// The trade dates of the last dayCount days up to the given date, ascending.
        /// </summary>
        public List<int> LastDays(int date, int dayCount)
        {
            List<int> days = TradeDates.Where(d => d <= date).ToList();
            return days.Skip(Math.Max(0, days.Count - Math.Max(1, dayCount))).ToList();
        }

        /// <summary>
        /// The securities a category request names: value is a list of SecurityShare, or a text
        /// naming an industry, a concept plate, an instrument type (CNAEquity / STOCKA are the A
        /// shares, INDEX the indices) or a code. Exchange 0 takes both exchanges.
        /// </summary>
        public List<Security> Select(byte exchange, CategoryType category, object value)
        {
            IEnumerable<SecurityShare> list = value as IEnumerable<SecurityShare>;
            if (list != null)
            {
                return list.Select(s => Find(s.Exchange, s.SecurityID)).Where(s => s != null).ToList();
            }
            string text = Convert.ToString(value) ?? "";
            IEnumerable<Security> found;
            if (Securities.Any(s => s.Industry == text))
            {
                found = Securities.Where(s => s.Industry == text);
            }
            else if (Rows("plates").Any(r => (string)r["plate"] == text))
            {
                found = Rows("plates").Where(r => (string)r["plate"] == text).Select(r => Find((byte)(int)r["exchange"], (string)r["code"]));
            }
            else
            {
                switch (text)
                {
                    case "CNAEquity":
                    case "STOCKA":
                        found = Stocks;
                        break;
                    case "INDEX":
                        found = Securities.Where(s => s.IsIndex);
                        break;
                    default:
                        found = Securities.Where(s => s.Code == text);
                        break;
                }
            }
            return found.Where(s => s != null && (exchange == 0 || s.Exchange == exchange)).ToList();
        }

        /// <summary>
        /// The quote rows of one date, keyed by exchange and code.
        /// </summary>
        public Dictionary<string, DataRow> QuotesOn(int date)
        {
            return Rows("quotes").Where(r => (int)r["date"] == date).ToDictionary(r => Key((byte)(int)r["exchange"], (string)r["code"]));
        }

        /// <summary>
        /// The quote rows of one security, ascending by date; an index listed on both exchanges
        /// under one symbol (沪深300: 1/000300 and 2/399300) has the rows of its first listing.
        /// </summary>
        public List<DataRow> QuotesOf(Security s)
        {
            if (s.IsIndex) s = Securities.First(i => i.IsIndex && i.Symbol == s.Symbol);
            return Rows("quotes").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code).OrderBy(r => (int)r["date"]).ToList();
        }

        public DataRow FinanceOf(Security s)
        {
            return Rows("finance").FirstOrDefault(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code);
        }

        public static string Key(byte exchange, string code)
        {
            return exchange + ":" + code;
        }

        public static DateTime ToDate(int yyyymmdd)
        {
            return new DateTime(yyyymmdd / 10000, yyyymmdd / 100 % 100, yyyymmdd % 100);
        }

        public static int ToInt(DateTime date)
        {
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// A new table; each column is name or name:type as in the CSV headers.
        /// </summary>
        public static DataTable NewTable(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                int colon = column.LastIndexOf(':');
                string type = colon > 0 ? column.Substring(colon + 1) : "s";
                table.Columns.Add(colon > 0 ? column.Substring(0, colon) : column, TypeOf(type));
            }
            return table;
        }

        private static Type TypeOf(string type)
        {
            switch (type)
            {
                case "i":
                case "date":
                case "ym":
                    return typeof(int);
                case "d":
                    return typeof(double);
                case "b":
                    return typeof(bool);
                case "dt":
                    return typeof(DateTime);
                case "y":
                    return typeof(byte);
                default:
                    return typeof(string);
            }
        }

        private DataTable Load(string file)
        {
            List<string[]> lines = ReadCsv(file).ToList();
            DataTable table = NewTable(Path.GetFileNameWithoutExtension(file), lines[0]);
            string[] types = lines[0].Select(h => h.LastIndexOf(':') > 0 ? h.Substring(h.LastIndexOf(':') + 1) : "s").ToArray();
            int ym = Array.IndexOf(types, "ym"), shiftYears = 0;
            if (ym >= 0)
            {
                int last = lines.Skip(1).Max(l => int.Parse(l[ym]));
                int lastMonth = last / 100 * 12 + Math.Max(1, last % 100);
                shiftYears = Math.Max(0, (DateTime.Today.Year * 12 + DateTime.Today.Month - lastMonth) / 12);
            }
            foreach (string[] line in lines.Skip(1))
            {
                object[] values = new object[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    string v = i < line.Length ? line[i] : "";
                    if (v == "" && types[i] != "s")
                    {
                        values[i] = DBNull.Value;
                        continue;
                    }
                    switch (types[i])
                    {
                        case "i": values[i] = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "d": values[i] = double.Parse(v, CultureInfo.InvariantCulture); break;
                        case "b": values[i] = v == "1" || v == "true"; break;
                        case "y": values[i] = byte.Parse(v); break;
                        case "date": values[i] = ToInt(ToDate(int.Parse(v)).AddDays(shiftDays)); break;
                        case "ym": values[i] = int.Parse(v) + shiftYears * 100; break;
                        case "dt": values[i] = DateTime.ParseExact(v, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(shiftDays); break;
                        default: values[i] = v; break;
                    }
                }
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>
        /// Comma-separated lines; a field in double quotes may hold commas and doubled quotes.
        /// </summary>
        private static IEnumerable<string[]> ReadCsv(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Length == 0) continue;
                List<string> fields = new List<string>();
                int i = 0;
                while (i <= line.Length)
                {
                    if (i < line.Length && line[i] == '"')
                    {
                        int end = i + 1;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        while (end < line.Length)
                        {
                            if (line[end] == '"' && end + 1 < line.Length && line[end + 1] == '"') { sb.Append('"'); end += 2; continue; }
                            if (line[end] == '"') break;
                            sb.Append(line[end++]);
                        }
                        fields.Add(sb.ToString());
                        i = end + 2;
                    }
                    else
                    {
                        int comma = line.IndexOf(',', i);
                        if (comma < 0) comma = line.Length;
                        fields.Add(line.Substring(i, comma - i));
                        i = comma + 1;
                    }
                }
                yield return fields.ToArray();
            }
        }
    }
}
