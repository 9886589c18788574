// Stand-in for the quote server's market database: loads stubs/data/market (the universe, daily
// K-lines before the trading day, the day's ticks, the order queue at the close and the day's
// cancelled orders) and computes from it every figure the quote and quick-win servers send.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandInServer.Quote
{
    public struct Bar
    {
        public int Date;
        public int Time;
        public float Open, High, Low, Close, Volume, Amount;
    }

    public struct Tick
    {
        /// <summary>1-based sequence number of the trade in the day.</summary>
        public int Index;
        /// <summary>HHMMSS.</summary>
        public int Time;
        public float Price;
        /// <summary>Lots of 100 shares.</summary>
        public float Volume;
        /// <summary>Yuan.</summary>
        public float Amount;
        /// <summary>Active buy (外盘) or active sell (内盘).</summary>
        public bool Buy;
    }

    public struct Order
    {
        public int Time;
        public bool Buy;
        public float Price;
        public float Volume;
    }

    public class Security
    {
        public byte Exchange;
        public string Code, Name, Symbol, Industry, IndustryCode;
        public bool IsIndex;
        // securities.csv's kind: index, stock or fund
        public string Kind;
        public double Shares, Float;
        public List<Bar> History = new List<Bar>();
        public List<Tick> Ticks = new List<Tick>();
        public List<Order> Queue = new List<Order>();
        public List<Order> Cancels = new List<Order>();
        public string[] Finance;
        public List<string[]> Bonus = new List<string[]>();
        public List<Security> Members = new List<Security>();
        public float PrevClose;
    }

    /// <summary>Size classes of a trade by its amount (特大单, 大单, 中单, 小单).</summary>
    public enum OrderSize { Super = 0, Large = 1, Medium = 2, Small = 3 }

    public class Market
    {
        public int TradeDate;
        public int PrevTradeDate;
        public List<Security> Securities = new List<Security>();
        public List<KeyValuePair<string, string>> Users = new List<KeyValuePair<string, string>>();

        public static Market Load(string dir)
        {
            Market m = new Market();
            m.TradeDate = int.Parse(Rows(dir, "session.csv").First()[0]);
            foreach (string[] r in Rows(dir, "securities.csv"))
            {
                m.Securities.Add(new Security
                {
                    Exchange = byte.Parse(r[0]), Code = r[1], Name = r[2], Symbol = r[3], IsIndex = r[4] == "index", Kind = r[4],
                    Industry = r[5], IndustryCode = r[6],
                    Shares = r[7].Length > 0 ? double.Parse(r[7]) : 0, Float = r[8].Length > 0 ? double.Parse(r[8]) : 0
                });
            }
            foreach (string[] r in Rows(dir, "daily.csv"))
            {
                m.Find(r[0], r[1]).History.Add(new Bar
                {
                    Date = int.Parse(r[2]), Time = 1500, Open = F(r[3]), High = F(r[4]), Low = F(r[5]), Close = F(r[6]), Volume = F(r[7]), Amount = F(r[8])
                });
            }
            foreach (string[] r in Rows(dir, "ticks.csv"))
            {
                Security s = m.Find(r[0], r[1]);
                float price = F(r[3]), volume = F(r[4]);
                s.Ticks.Add(new Tick { Index = s.Ticks.Count + 1, Time = int.Parse(r[2]), Price = price, Volume = volume, Amount = price * volume * 100, Buy = r[5] == "B" });
            }
            foreach (string[] r in Rows(dir, "queue.csv"))
            {
                m.Find(r[0], r[1]).Queue.Add(new Order { Buy = r[2] == "B", Time = int.Parse(r[3]), Price = F(r[4]), Volume = F(r[5]) });
            }
            foreach (string[] r in Rows(dir, "cancels.csv"))
            {
                m.Find(r[0], r[1]).Cancels.Add(new Order { Time = int.Parse(r[2]), Buy = r[3] == "B", Price = F(r[4]), Volume = F(r[5]) });
            }
            foreach (string[] r in Rows(dir, "finance.csv"))
            {
                m.Find(r[0], r[1]).Finance = r;
            }
            foreach (string[] r in Rows(dir, "bonus.csv"))
            {
                m.Find(r[0], r[1]).Bonus.Add(r);
            }
            foreach (string[] r in Rows(dir, "users.csv"))
            {
                m.Users.Add(new KeyValuePair<string, string>(r[0], r[1]));
            }
            foreach (Security s in m.Securities.Where(s => !s.IsIndex))
            {
                s.PrevClose = s.History.Count > 0 ? s.History[s.History.Count - 1].Close : s.Ticks[0].Price;
                m.PrevTradeDate = Math.Max(m.PrevTradeDate, s.History.Count > 0 ? s.History[s.History.Count - 1].Date : 0);
            }
            foreach (Security index in m.Securities.Where(s => s.IsIndex))
            {
                m.BuildIndex(index);
            }
            return m;
        }

        public Security Find(byte exchange, string code)
        {
            code = (code ?? string.Empty).TrimEnd('\0');
            return Securities.FirstOrDefault(s => s.Exchange == exchange && s.Code == code);
        }

        private Security Find(string exchange, string code)
        {
            return Find(byte.Parse(exchange), code);
        }

        /// <summary>Stocks of one exchange, or of both when exchange is 0.</summary>
        public IEnumerable<Security> Stocks(byte exchange)
        {
            return Securities.Where(s => s.Kind == "stock" && (exchange == 0 || s.Exchange == exchange));
        }

        #region 指数：由成分股按总股本加权计算
        /// <summary>
        /// Members of an index: 000001 the Shanghai stocks, 399001 the Shenzhen stocks, every
        /// other index all stocks. Values are the members' capitalisation relative to their first
        /// daily close, scaled to the index base.
        /// </summary>
        private void BuildIndex(Security index)
        {
            index.Members = Stocks(index.Code == "000001" && index.Exchange == 1 ? (byte)1 : index.Code == "399001" ? (byte)2 : (byte)0).ToList();
            double baseCap = index.Members.Sum(s => s.History[0].Close * s.Shares);
            double scale = (index.Code == "399001" ? 9000 : index.Symbol == "HS300" ? 3500 : 3000) / baseCap;
            foreach (int date in index.Members[0].History.Select(b => b.Date))
            {
                Bar[] bars = index.Members.Select(s => s.History.First(b => b.Date == date)).ToArray();
                Func<Func<Bar, float>, float> cap = f => (float)(scale * bars.Select((b, i) => f(b) * index.Members[i].Shares).Sum());
                index.History.Add(new Bar
                {
                    Date = date, Time = 1500, Open = cap(b => b.Open), High = cap(b => b.High), Low = cap(b => b.Low), Close = cap(b => b.Close),
                    Volume = bars.Sum(b => b.Volume), Amount = bars.Sum(b => b.Amount)
                });
            }
            index.PrevClose = index.History[index.History.Count - 1].Close;
            // the index moves with every member trade
            var trades = index.Members.SelectMany(s => s.Ticks.Select(t => new { s, t })).OrderBy(x => x.t.Time).ToList();
            Dictionary<Security, float> last = index.Members.ToDictionary(s => s, s => s.PrevClose);
            foreach (var x in trades)
            {
                last[x.s] = x.t.Price;
                float value = (float)(scale * index.Members.Sum(s => last[s] * s.Shares));
                index.Ticks.Add(new Tick { Index = index.Ticks.Count + 1, Time = x.t.Time, Price = value, Volume = x.t.Volume, Amount = x.t.Amount, Buy = x.t.Buy });
            }
        }
        #endregion

        #region 由逐笔成交计算
        /// <summary>The trading day's bar from its ticks.</summary>
        public Bar Today(Security s)
        {
            return Aggregate(s.Ticks, TradeDate, 1500);
        }

        public static Bar Aggregate(IList<Tick> ticks, int date, int time)
        {
            return new Bar
            {
                Date = date, Time = time, Open = ticks[0].Price, Close = ticks[ticks.Count - 1].Price,
                High = ticks.Max(t => t.Price), Low = ticks.Min(t => t.Price),
                Volume = ticks.Sum(t => t.Volume), Amount = ticks.Sum(t => t.Amount)
            };
        }

        /// <summary>Daily K-lines: the history and the trading day's bar.</summary>
        public List<Bar> DailyBars(Security s)
        {
            List<Bar> bars = new List<Bar>(s.History);
            bars.Add(Today(s));
            return bars;
        }

        /// <summary>
        /// Minute of a trade (HHMM, the minute it falls in); the 9:25 call auction counts into
        /// 9:30 and the closing 15:00:00 trade into 14:59 unless auction is kept.
        /// </summary>
        public static int Minute(int time, bool keepAuction)
        {
            int hhmm = time / 100;
            if (keepAuction) return hhmm;
            if (hhmm < 930) return 930;
            if (hhmm >= 1500) return 1459;
            return hhmm;
        }

        /// <summary>One-minute K-lines of the trading day.</summary>
        public List<Bar> MinuteBars(Security s)
        {
            return s.Ticks.GroupBy(t => Minute(t.Time, false)).Select(g => Aggregate(g.ToList(), TradeDate, g.Key)).ToList();
        }

        /// <summary>
        /// The day's minute line, cumulative, one record a minute up to the last trade: 925 (the
        /// call auction, when there was one), 930-1129, 1300-1459 and 1500, each with the last
        /// price, the volume and amount traded up to its end and the average price (yuan per
        /// share; for an index the mean of the line so far).
        /// </summary>
        public List<float[]> MinuteLine(Security s)
        {
            List<float[]> line = new List<float[]>();
            int end = Minute(s.Ticks[s.Ticks.Count - 1].Time, true);
            float volume = 0, amount = 0, sum = 0, price = s.PrevClose;
            foreach (int slot in LineSlots(s.Ticks[0].Time < 93000).Where(t => t <= end))
            {
                foreach (Tick t in s.Ticks.Where(t => Minute(t.Time, true) == slot))
                {
                    volume += t.Volume;
                    amount += t.Amount;
                    price = t.Price;
                }
                sum += price;
                float average = s.IsIndex ? sum / (line.Count + 1) : volume > 0 ? amount / volume / 100 : price;
                line.Add(new float[] { slot, price, amount, volume, average });
            }
            return line;
        }

        private static IEnumerable<int> LineSlots(bool auction)
        {
            if (auction) yield return 925;
            for (int t = 930; t < 1130; t++) if (t % 100 < 60) yield return t;
            for (int t = 1300; t < 1500; t++) if (t % 100 < 60) yield return t;
            yield return 1500;
        }

        /// <summary>
        /// The history form of a day's minute line: 251 cumulative [price, amount, volume] slots
        /// for 915-925, 930-959, 1000-1059, 1100-1129, 1300-1359, 1400-1459, carried forward.
        /// </summary>
        public static int[] HistorySlots()
        {
            List<int> slots = new List<int>();
            for (int t = 915; t <= 925; t++) slots.Add(t);
            for (int t = 930; t < 1130; t++) if (t % 100 < 60) slots.Add(t);
            for (int t = 1300; t < 1500; t++) if (t % 100 < 60) slots.Add(t);
            return slots.ToArray();
        }

        /// <summary>Volume traded at each price: price, total, active sell (内盘), active buy (外盘); highest price first.</summary>
        public List<float[]> PriceLevels(Security s)
        {
            return s.Ticks.GroupBy(t => t.Price).OrderByDescending(g => g.Key)
                .Select(g => new float[] { g.Key, g.Sum(t => t.Volume), g.Where(t => !t.Buy).Sum(t => t.Volume), g.Where(t => t.Buy).Sum(t => t.Volume) }).ToList();
        }

        public static OrderSize SizeOf(float amount)
        {
            return amount >= 1000000 ? OrderSize.Super : amount >= 200000 ? OrderSize.Large : amount >= 40000 ? OrderSize.Medium : OrderSize.Small;
        }

        /// <summary>Buy and sell amounts of the given ticks by size class: [size, 0 = buy / 1 = sell].</summary>
        public static float[,] Flow(IEnumerable<Tick> ticks)
        {
            float[,] flow = new float[4, 2];
            foreach (Tick t in ticks)
            {
                flow[(int)SizeOf(t.Amount), t.Buy ? 0 : 1] += t.Amount;
            }
            return flow;
        }

        /// <summary>
        /// A day's flow from its bar alone (for the days before the one with ticks): the part of
        /// the amount that moved the close away from the middle of the range counts as the main
        /// (super + large) net flow, split evenly between the two classes.
        /// </summary>
        public static float[,] Flow(Bar b)
        {
            float range = b.High - b.Low;
            float pressure = range > 0 ? (2 * b.Close - b.High - b.Low) / range : 0;
            float[,] flow = new float[4, 2];
            float[] share = { 0.15f, 0.25f, 0.3f, 0.3f };
            for (int k = 0; k < 4; k++)
            {
                float tilt = k < 2 ? pressure * 0.5f : -pressure * 0.2f;
                flow[k, 0] = b.Amount * share[k] * (1 + tilt) / 2;
                flow[k, 1] = b.Amount * share[k] * (1 - tilt) / 2;
            }
            return flow;
        }

        /// <summary>Daily flows: the history's estimated from their bars, the trading day's from its ticks.</summary>
        public List<KeyValuePair<Bar, float[,]>> DailyFlows(Security s)
        {
            List<KeyValuePair<Bar, float[,]>> days = s.History.Select(b => new KeyValuePair<Bar, float[,]>(b, Flow(b))).ToList();
            days.Add(new KeyValuePair<Bar, float[,]>(Today(s), Flow(s.Ticks)));
            return days;
        }
        #endregion

        #region 分页
        /// <summary>
        /// Paging as the requests ask: offset >= 1 is the 1-based first item, count items from
        /// there; a negative offset takes the last count items.
        /// </summary>
        public static List<T> Page<T>(IList<T> items, int offset, int count)
        {
            if (count < 0) count = items.Count;
            int start = offset < 0 ? Math.Max(0, items.Count - count) : Math.Max(0, offset - 1);
            return items.Skip(start).Take(count).ToList();
        }

        /// <summary>
        /// K-line selection: count -1 all bars from index offset on, count &lt; -1 the last |count|
        /// of them, count > 0 count bars from offset.
        /// </summary>
        public static List<Bar> Slice(IList<Bar> bars, int offset, int count)
        {
            List<Bar> rest = bars.Skip(Math.Max(0, offset)).ToList();
            if (count == -1) return rest;
            if (count < 0) return rest.Skip(Math.Max(0, rest.Count + count)).ToList();
            return rest.Take(count).ToList();
        }

        /// <summary>
        /// K-lines by date: mode 1 the bars from beginDate to n (a date, inclusive); mode 2 n bars
        /// from beginDate forward, or |n| bars back to it when n &lt; 0.
        /// </summary>
        public static List<Bar> ByDate(IList<Bar> bars, byte mode, int beginDate, int n)
        {
            if (mode == 1)
            {
                return bars.Where(b => b.Date >= beginDate && b.Date <= n).ToList();
            }
            if (n < 0)
            {
                List<Bar> back = bars.Where(b => beginDate <= 0 || b.Date <= beginDate).ToList();
                return back.Skip(Math.Max(0, back.Count + n)).ToList();
            }
            return bars.Where(b => b.Date >= beginDate).Take(n).ToList();
        }
        #endregion

        public static float F(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<string[]> Rows(string dir, string file)
        {
            return File.ReadAllLines(Path.Combine(dir, file), Encoding.UTF8).Skip(1).Where(l => l.Length > 0).Select(l => l.Split(','));
        }
    }
}
