// Stand-in for the back-end's Level-2 services: ILevel2DeepToDig (fund-flow rankings, A-share
// net inflow, industry and heavyweight fund flows, the sector wheel, institutions' picks) and
// ILevel2History (five-day large and tractor orders), computed from the quotes, accounts and
// reports tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class Level2DeepToDig : MarketServed, ILevel2DeepToDig
    {
        public Level2DeepToDig(Db db) : base(db) { }

        private double NetIn(Security s, IEnumerable<int> dates)
        {
            return Sum(s, dates, "mainbuy") - Sum(s, dates, "mainsell");
        }

        private double MainHold(Security s, int date)
        {
            return new[] { "机构", "法人", "QFII" }.Sum(t => D(Account(s, t, date), "hold"));
        }

        /// <summary>
        /// The shares of a market: 1 Shanghai, 2 Shenzhen, 0 both.
        /// </summary>
        private List<Security> Market(int marketType)
        {
            return db.Stocks.Where(s => marketType == 0 || s.Exchange == marketType).ToList();
        }

        /// <summary>
        /// The trade date a request names: 0 (or none) is the latest.
        /// </summary>
        private int Day(int tradeDate)
        {
            return tradeDate <= 0 ? db.LastTradeDate : db.TradeDateOnOrBefore(tradeDate);
        }

        /// <summary>
        /// 资金排序 over the last dayCount days (1, 5, 10, 20).
        /// </summary>
        public DataTable GetZJPX(byte securityExchange, int dayCount)
        {
            int day = db.LastTradeDate;
            List<int> days = db.LastDays(day, dayCount);
            DataTable table = Db.NewTable("ZJPX", "交易所:y", "股票代码", "股票名称", "至今涨幅:d", "内外盘资金比例:d", "动力能量:d", "主力占盘比变化（%）:d", "主力占盘比增速（%）:d", "市盈率:d", "市净率:d", "每股收益:d");
            foreach (Security s in Market(securityExchange))
            {
                double now = MainHold(s, day), before = new[] { "机构", "法人", "QFII" }.Sum(t => HoldBefore(s, t, days[0]));
                table.Rows.Add(s.Exchange, s.Code, s.Name, Change(s, days[0], day), R(Sum(s, days, "buy") / Sum(s, days, "sell")), R(NetIn(s, days)),
                    R((now - before) / FloatShares(s) * 100), Ratio(now - before, before), PE(s, day), PB(s, day), D(db.FinanceOf(s), "eps"));
            }
            return table;
        }

        /// <summary>
        /// Per trade date up to tradeDate, newest first: tradedate, the market's index (IndexA) and
        /// the shares' main net inflow in yuan (CurrNetIn); dayCount -1 takes every date.
        /// </summary>
        public DataTable GetAccNetInA(byte marketType, int tradeDate, int dayCount)
        {
            DataTable table = Db.NewTable("AccNetInA", "tradedate:i", "IndexA:d", "CurrNetIn:d");
            Security index = db.Securities.First(s => s.IsIndex && s.Code == (marketType == 2 ? "399001" : "000001"));
            List<Security> shares = Market(marketType);
            List<int> days = db.TradeDates.Where(d => d <= Day(tradeDate)).ToList();
            if (dayCount > 0) days = days.Skip(Math.Max(0, days.Count - dayCount)).ToList();
            foreach (int day in days.OrderByDescending(d => d))
            {
                table.Rows.Add(day, Close(index, day), R(shares.Sum(s => NetIn(s, new[] { day })) * 10000));
            }
            return table;
        }

        private static readonly int[] FlowDays = { 1, 5, 10, 20 };

        /// <summary>
        /// The day's average change (a fraction), net inflows in yuan (previous day, the day, 5, 10
        /// and 20 days) and the same against the turnover (Opp, fractions), sorted by the chosen
        /// period's value, relative or absolute.
        /// </summary>
        private DataTable Flows(string name, string nameColumn, IEnumerable<KeyValuePair<string, List<Security>>> groups, int tradeDate, int dayCount, bool relative)
        {
            int day = Day(tradeDate);
            int previous = db.TradeDates.LastOrDefault(d => d < day);
            DataTable table = Db.NewTable(name, nameColumn, "CurrUpDownRatio:d", "PreNetIn:d", "CurrNetIn:d", "NetIn5:d", "NetIn10:d", "NetIn20:d", "PreNetInOpp:d", "CurrNetInOpp:d", "NetIn5Opp:d", "NetIn10Opp:d", "NetIn20Opp:d", "TradeDate:i");
            foreach (KeyValuePair<string, List<Security>> g in groups)
            {
                List<object> row = new List<object> { g.Key, Math.Round(g.Value.Average(s => Num(Pct(s, day, 1))) / 100, 4) };
                List<List<int>> periods = new List<List<int>> { new List<int> { previous } };
                periods.AddRange(FlowDays.Select(n => db.LastDays(day, n)));
                row.AddRange(periods.Select(p => (object)R(g.Value.Sum(s => NetIn(s, p)) * 10000)));
                row.AddRange(periods.Select(p => (object)Math.Round(g.Value.Sum(s => NetIn(s, p)) / g.Value.Sum(s => Sum(s, p, "amount")), 4)));
                row.Add(day);
                table.Rows.Add(row.ToArray());
            }
            int index = Array.IndexOf(FlowDays, dayCount);
            string column = new[] { "CurrNetIn", "NetIn5", "NetIn10", "NetIn20" }[Math.Max(0, index)] + (relative ? "Opp" : "");
            return Top(table, column, int.MaxValue, true);
        }

        public DataTable GetFundsIndustryLX(byte marketType, int tradeDate, int dayCount, bool relative)
        {
            return Flows("FundsIndustryLX", "BKName", Market(marketType).GroupBy(s => s.Industry).Select(g => new KeyValuePair<string, List<Security>>(g.Key, g.ToList())), tradeDate, dayCount, relative);
        }

        /// <summary>
        /// The heavyweights: the shares with the largest market value, two in each exchange.
        /// </summary>
        public DataTable GetStockWeightLX(byte marketType, int tradeDate, int dayCount, bool relative)
        {
            int day = Day(tradeDate);
            IEnumerable<Security> weights = Market(marketType).GroupBy(s => s.Exchange).SelectMany(g => g.OrderByDescending(s => MarketValue(s, day)).Take(2));
            return Flows("StockWeightLX", "StockName", weights.Select(s => new KeyValuePair<string, List<Security>>(s.Name, new List<Security> { s })), tradeDate, dayCount, relative);
        }

        /// <summary>
        /// 板块轮盘: per industry the main net inflow against the turnover over 1, 5, 10 and 20
        /// days (fractions).
        /// </summary>
        public DataTable GetBKData(byte marketType, int tradeDate, int dayCount)
        {
            int day = Day(tradeDate);
            DataTable table = Db.NewTable("BKData", "BKCode", "BKName", "TradeDate:i", "CurrZLZCRatio:d", "CurrZLZCRatio5:d", "CurrZLZCRatio10:d", "CurrZLZCRatio20:d");
            int code = 0;
            foreach (IGrouping<string, Security> g in Market(marketType).GroupBy(s => s.Industry))
            {
                List<object> row = new List<object> { "BK" + (++code).ToString("000"), g.Key, day };
                row.AddRange(FlowDays.Select(n => db.LastDays(day, n)).Select(p => (object)Math.Round(g.Sum(s => NetIn(s, p)) / g.Sum(s => Sum(s, p, "amount")), 4)));
                table.Rows.Add(row.ToArray());
            }
            return table;
        }

        /// <summary>
        /// 机构研究与资金: the buy and overweight ratings of the last dayCount trade days (of the
        /// market, 0 for both), with the shares' fund flow since.
        /// </summary>
        public DataTable GetOrgAnaly(int marketType, int dayCount)
        {
            int day = db.LastTradeDate;
            List<int> days = db.LastDays(day, dayCount);
            DataTable table = Db.NewTable("OrgAnaly", "TradeDate:i", "StockCode", "StockName", "LastestPrice:d", "UpDownRatio:d", "NetInRatio:d", "CurrNetInRatio:d", "DateRecom", "OrgRecom", "Recommended", "IsStar");
            HashSet<string> stars = new HashSet<string>(db.Rows("analysts").Where(r => (int)r["rank"] <= 3).Select(r => (string)r["name"]));
            foreach (DataRow r in db.Rows("reports").Where(r => Db.ToInt((DateTime)r["date"]) >= days[0] && Db.ToInt((DateTime)r["date"]) <= day && StatisticsAnalysis.Score((string)r["rating"]) >= 4)
                .OrderByDescending(r => (DateTime)r["date"]))
            {
                Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                if (marketType != 0 && s.Exchange != marketType) continue;
                List<int> since = db.TradeDates.Where(d => d >= Db.ToInt((DateTime)r["date"]) && d <= day).ToList();
                table.Rows.Add(day, s.Code, s.Name, Close(s, day), Pct(s, day, 1), Math.Round(NetIn(s, since) / Sum(s, since, "amount"), 4),
                    Math.Round(NetIn(s, new[] { day }) / Sum(s, new[] { day }, "amount"), 4), ((DateTime)r["date"]).ToString("yyyy-MM-dd"), r["org"], r["analyst"], stars.Contains((string)r["analyst"]) ? "是" : "否");
            }
            return table;
        }

        /// <summary>
        /// The shares an institution rated buy or overweight, with their fund flow over the five
        /// trade days from the report.
        /// </summary>
        public DataTable GetOrgAnalyStock(string organization)
        {
            DataTable table = Db.NewTable("OrgAnalyStock", "StockCode", "StockName", "DECLAREDATE", "ZJNetIn:d", "ZJNetInCmp:d", "InOutValueRatio:d", "DLNL:d", "ZLZPBBH:d", "ZLZPBZS:d");
            foreach (DataRow r in db.Rows("reports").Where(r => (string)r["org"] == organization && StatisticsAnalysis.Score((string)r["rating"]) >= 4 && (DateTime)r["date"] <= Db.ToDate(db.LastTradeDate)).OrderByDescending(r => (DateTime)r["date"]))
            {
                Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                List<int> days = db.TradeDates.Where(d => d >= Db.ToInt((DateTime)r["date"])).Take(5).ToList();
                if (days.Count == 0) continue;
                double netIn = NetIn(s, days), before = MainHold(s, db.TradeDates.LastOrDefault(d => d < days[0])), after = MainHold(s, days.Last());
                table.Rows.Add(s.Code, s.Name, ((DateTime)r["date"]).ToString("yyyy-MM-dd"), R(netIn * 10000), Math.Round(netIn / Sum(s, days, "amount"), 4),
                    Math.Round(Sum(s, days, "buy") / Sum(s, days, "sell"), 4), R(netIn), Math.Round((after - before) / FloatShares(s), 4), before == 0 ? 0 : Math.Round((after - before) / before, 4));
            }
            return table;
        }

        #region 二进制应答
        /// <summary>
        /// The GZip of a reply built by write (its trailer holds the raw length).
        /// </summary>
        internal static byte[] Zip(Action<BinaryWriter> write)
        {
            MemoryStream raw = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(raw, Encoding.Unicode);
            write(writer);
            writer.Flush();
            MemoryStream zipped = new MemoryStream();
            using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress, true))
            {
                raw.WriteTo(zip);
            }
            return zipped.ToArray();
        }

        /// <summary>
        /// A text of a fixed number of UTF-16 characters, padded with \0.
        /// </summary>
        internal static void WriteText(BinaryWriter writer, string text, int chars)
        {
            writer.Write(Encoding.Unicode.GetBytes((text ?? "").PadRight(chars, '\0').Substring(0, chars)));
        }

        /// <summary>
        /// 热点板块: per industry and concept plate of the exchange the main net inflow of the last
        /// trade day (万元), largest first. Body: exchange, TradeDate, count, items of GroupID,
        /// GroupName (16 characters), Value.
        /// </summary>
        public byte[] GetRDBK(byte securityExchange)
        {
            int day = db.LastTradeDate;
            List<KeyValuePair<string, List<Security>>> plates = Market(securityExchange).GroupBy(s => s.Industry).Select(g => new KeyValuePair<string, List<Security>>(g.Key, g.ToList()))
                .Concat(db.Rows("plates").Where(r => (string)r["kind"] == "概念").GroupBy(r => (string)r["plate"]).Select(g => new KeyValuePair<string, List<Security>>(g.Key, db.Select(securityExchange, CategoryType.Board, g.Key))))
                .Where(p => p.Value.Count > 0).ToList();
            List<double> values = plates.Select(p => R(p.Value.Sum(s => NetIn(s, new[] { day })))).ToList();
            List<int> order = Enumerable.Range(0, plates.Count).OrderByDescending(i => values[i]).ToList();
            return Zip(w =>
            {
                w.Write(securityExchange);
                w.Write(day);
                w.Write(plates.Count);
                foreach (int i in order)
                {
                    w.Write(i + 1);
                    WriteText(w, plates[i].Key, 16);
                    w.Write((float)values[i]);
                }
            });
        }

        /// <summary>
        /// A share's daily items, oldest first: the days before the last offset ones, the last
        /// count of them (all for -1). Body: exchange, the code (6 UTF-16 characters), offset,
        /// count, the items, each dated in the quote server's calendar (not moved on): the client
        /// sets them beside its K-lines.
        /// </summary>
        private byte[] History(byte securityExchange, string securityID, int offset, int count, Action<BinaryWriter, DataRow> item)
        {
            Security s = db.Find(securityExchange, securityID);
            List<DataRow> rows = s == null ? new List<DataRow>() : db.QuotesOf(s);
            rows = rows.Take(Math.Max(0, rows.Count - Math.Max(0, offset))).ToList();
            if (count >= 0) rows = rows.Skip(Math.Max(0, rows.Count - count)).ToList();
            return Zip(w =>
            {
                w.Write(securityExchange);
                WriteText(w, securityID, 6);
                w.Write(offset);
                w.Write(rows.Count);
                foreach (DataRow r in rows)
                {
                    w.Write(db.MarketDate((int)r["date"]));
                    item(w, r);
                }
            });
        }

        private static void WriteFloats(BinaryWriter writer, params double[] values)
        {
            foreach (double value in values) writer.Write((float)value);
        }

        /// <summary>
        /// Buying and selling by order size in yuan: 特大 (huge), 大 (main less huge), 中 (the rest),
        /// 小 (small).
        /// </summary>
        public byte[] GetL2DeepHistoryVolumeData(byte securityExchange, string securityID, int offset, int count)
        {
            return History(securityExchange, securityID, offset, count, (w, r) => WriteFloats(w,
                D(r, "hugebuy") * 1e4, (D(r, "mainbuy") - D(r, "hugebuy")) * 1e4, (D(r, "buy") - D(r, "mainbuy") - D(r, "smallbuy")) * 1e4, D(r, "smallbuy") * 1e4,
                D(r, "hugesell") * 1e4, (D(r, "mainsell") - D(r, "hugesell")) * 1e4, (D(r, "sell") - D(r, "mainsell") - D(r, "smallsell")) * 1e4, D(r, "smallsell") * 1e4));
        }

        /// <summary>
        /// The net money flow (yuan) in seven price bands from the day's low to its high.
        /// </summary>
        public byte[] GetL2DeepHistoryVolumeIntervalData(byte securityExchange, string securityID, int offset, int count)
        {
            return History(securityExchange, securityID, offset, count, (w, r) => WriteFloats(w, Enumerable.Range(1, 7).Select(i => D(r, "flow" + i) * 1e4).ToArray()));
        }

        /// <summary>
        /// Main force (large orders) and subsidiary (the rest) trading: the Rate fields are shares
        /// of the turnover, active (Buy, Sell) and passive (Bought, Sold) in the proportion of the
        /// day's 外盘 and 内盘; Value and Money in yuan (Money the active part), Volume in shares,
        /// then turnover, trades, hands, 外盘 and 内盘.
        /// </summary>
        public byte[] GetL2DeepHistoryValueData(byte securityExchange, string securityID, int offset, int count)
        {
            return History(securityExchange, securityID, offset, count, (w, r) =>
            {
                double amount = D(r, "amount"), buy = D(r, "buy"), sell = D(r, "sell"), active = buy / (buy + sell), price = amount / D(r, "volume");
                double mainBuy = D(r, "mainbuy"), mainSell = D(r, "mainsell"), subBuy = buy - mainBuy, subSell = sell - mainSell;
                WriteFloats(w, mainBuy * active / amount, mainBuy * (1 - active) / amount, mainSell * (1 - active) / amount, mainSell * active / amount,
                    subBuy * active / amount, subBuy * (1 - active) / amount, subSell * (1 - active) / amount, subSell * active / amount,
                    mainBuy * 1e4, mainSell * 1e4, mainBuy * active * 1e4, mainSell * active * 1e4,
                    subBuy * 1e4, subSell * 1e4, subBuy * active * 1e4, subSell * active * 1e4,
                    mainBuy / price * 1e4, mainSell / price * 1e4, subBuy / price * 1e4, subSell / price * 1e4,
                    amount * 1e4, D(r, "trades"), D(r, "volume") * 100, buy * 1e4, sell * 1e4);
            });
        }
        #endregion

        public byte[] GetL2DeepHistoryData(byte securityExchange, string securityID, int offset, int count) { throw NotServed(); }
        public byte[] GetL2DeepMinuteData(byte securityExchange, string securityID, int offset, int date) { throw NotServed(); }
        public byte[] GetL2PKFXB(int tradeDate, byte securityExchange, string securityID) { throw NotServed(); }
        public byte[] GetZJPX(byte securityExchange, int dayCount, byte sortField, bool order, int offset, int count) { throw NotServed(); }
        public DataTable GetLastDayRDBK(byte securityExchange) { throw NotServed(); }
    }

    public class Level2History : MarketServed, ILevel2History
    {
        public Level2History(Db db) : base(db) { }

        private List<DataRow> FiveDays(byte securityExchange, string securityId)
        {
            Security s = db.Find(securityExchange, securityId);
            return s == null ? new List<DataRow>() : db.QuotesOf(s).Skip(Math.Max(0, db.QuotesOf(s).Count - 5)).Reverse().ToList();
        }

        /// <summary>
        /// The main force's (large orders') buying and selling of the last five trade days.
        /// </summary>
        public DataTable GetFiveDayShareLargeOrder(byte securityExchange, string securityId)
        {
            DataTable table = Db.NewTable("LargeOrder", "日期:dt", "收盘价:d", "大单买入（万元）:d", "大单卖出（万元）:d", "大单净额（万元）:d", "大单占成交（%）:d");
            foreach (DataRow r in FiveDays(securityExchange, securityId))
            {
                table.Rows.Add(Db.ToDate((int)r["date"]), r["close"], r["mainbuy"], r["mainsell"], R(D(r, "mainbuy") - D(r, "mainsell")), Ratio(D(r, "mainbuy") + D(r, "mainsell"), 2 * D(r, "amount")));
            }
            return table;
        }

        /// <summary>
        /// The tractor orders (series of equal program orders) of the last five trade days.
        /// </summary>
        public DataTable GetFiveDayShareTLJOrder(byte securityExchange, string securityId)
        {
            DataTable table = Db.NewTable("TLJOrder", "日期:dt", "收盘价:d", "拖拉机单次数:i", "委买撤单比（%）:d", "委卖撤单比（%）:d");
            foreach (DataRow r in FiveDays(securityExchange, securityId))
            {
                table.Rows.Add(Db.ToDate((int)r["date"]), r["close"], r["autocount"], r["cancelbuy"], r["cancelsell"]);
            }
            return table;
        }

        public byte[] GetHistoryHandRate(byte securityExchange, string securityId, int startDate, int endDate) { throw NotServed(); }
        public byte[] GetHistoryBuySell(byte securityExchange, string securityId, int startDate, int endDate) { throw NotServed(); }
        public byte[] GetHistroyTLJOrder(byte securityExchange, string securityId, int startDate, int endDate) { throw NotServed(); }
        public byte[] GetHistoryLargeOrder(byte securityExchange, string securityId, int startDate, int endDate) { throw NotServed(); }
    }
}
