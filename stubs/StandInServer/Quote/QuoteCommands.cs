// Stand-in for the quote server's commands (the ones StockQuoteService sends): each request is
// read as the client writes it and answered from the Market, in the layout the client parses,
// with the client's own item structs. null = 204 (no data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using BRITEZA.XTrend.Data;

namespace StandInServer.Quote
{
    public static partial class QuoteCommands
    {
        public static Dictionary<int, Command> Create(Market m)
        {
            Dictionary<int, Command> c = new Dictionary<int, Command>();
            c[7] = r => Minutes(m, r);
            c[9] = r => Paged(m, r, (s, w, off, cnt) =>
            {
                List<Tick> page = Market.Page(s.Ticks, off, cnt);
                w.Int(s.Ticks.Count).Int(page.Count).Items<TransactionItem>(page.Select(t => new
                {
                    t.Index, TradeTime = t.Time, TradePrice = t.Price, TradeQty = t.Volume, TradeType = t.Buy ? 'B' : 'S'
                }));
            });
            c[16] = r => Paged(m, r, (s, w, off, cnt) =>
            {
                List<float[]> levels = m.PriceLevels(s);
                List<float[]> page = Market.Page(levels, off, cnt);
                w.Int(levels.Count).Int(page.Count).Items<PriceDetailItem>(page.Select(l => new { Price = l[0], Volumn = l[1], InnerVolume = l[2], OuterVolume = l[3] }));
            });
            c[19] = r => new Wire().Items<RemoteStaticRecord>(m.Securities.Select(s => new { Text = string.Join(",", s.Exchange, s.Code, s.Name, s.Symbol) })).ToArray();
            c[21] = r => Paged(m, r, (s, w, off, cnt) =>
            {
                List<Order> page = Market.Page(s.Cancels, off, cnt);
                w.Int(s.Cancels.Count).Int(page.Count).Items<MarketCancelDetailItem>(page.Select(o => new
                {
                    o.Time, Flag = o.Buy ? 0 : 1, OrderPrice = o.Price, CancelSize = o.Volume
                }));
            });
            c[22] = r => Paged(m, r, (s, w, off, cnt) =>
            {
                var minutes = s.Ticks.GroupBy(t => Market.Minute(t.Time, false)).Select(g => new
                {
                    TimeStamp = g.Key, BuyValue = g.Where(t => t.Buy).Sum(t => t.Amount), SellValue = g.Where(t => !t.Buy).Sum(t => t.Amount)
                }).ToList();
                var page = Market.Page(minutes, off, cnt);
                w.Int(minutes.Count).Int(page.Count).Items<NewBuySellDetailItem>(page);
            });
            c[24] = r => IndustryRank(m, r);
            c[25] = r => IndustryShareRank(m, r);
            c[26] = r => TickRanking(m, r, false, (s, t, threshold) => t.Volume >= threshold, (s, t) => new
            {
                t.Time, t.Index, s.Exchange, s.Code, LastPrice = t.Price, Number = (int)t.Volume
            }, x => new { x.Time, x.Index, SecurityExchange = x.Exchange, SecurityID = x.Code, x.LastPrice, x.Number }, typeof(MarketActiveShareItem));
            c[27] = r => TickRanking(m, r, true, (s, t, threshold) => t.Volume >= threshold, (s, t) => new
            {
                t.Time, t.Index, s.Exchange, s.Code, t.Price, t.Volume
            }, x => new { x.Time, x.Index, SecurityExchange = x.Exchange, SecurityID = x.Code, x.Price, x.Volume }, typeof(LargeOrderItem));
            c[28] = r => HighRate(m, r);
            c[54] = r => DelegateInTime(m, r);
            c[55] = r => DelegateInPrice(m, r);
            c[56] = r => IndexOverview(m, m.Securities.Where(s => s.IsIndex));
            c[57] = r =>
            {
                int n = r.ReadInt32();
                List<Security> list = new List<Security>();
                for (int i = 0; i < n; i++)
                {
                    Security s = m.Find(r.ReadByte(), Id(r));
                    if (s != null) list.Add(s);
                }
                return IndexOverview(m, list);
            };
            AddMarketData(m, c);
            return c;
        }

        public static string Id(BinaryReader r, int bytes = 12)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(bytes)).TrimEnd('\0');
        }

        /// <summary>Requests R(cmd, ex, id, offset, count): the reply starts with ex and ID.</summary>
        private static byte[] Paged(Market m, BinaryReader r, Action<Security, Wire, int, int> body)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, Id(r));
            int offset = r.ReadInt32(), count = r.ReadInt32();
            if (s == null) return null;
            Wire w = new Wire().Byte(s.Exchange).Id(s.Code);
            body(s, w, offset, count);
            return w.ToArray();
        }

        #region 7 分时
        private static byte[] Minutes(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, Id(r));
            int tradeDate = r.ReadInt32();
            int since = r.BaseStream.Position + 4 <= r.BaseStream.Length ? r.ReadInt32() : 0;
            if (s == null || (tradeDate != 0 && tradeDate != m.TradeDate)) return null;
            Wire w = new Wire().Byte(s.Exchange).Id(s.Code);
            List<float[]> line = m.MinuteLine(s);
            if (tradeDate == 0)
            {
                // today: A = 0, B = the number of cumulative minute records
                List<float[]> from = line.Where(l => l[0] >= since).ToList();
                w.Int(0).Int(from.Count).Items<MinuteDataItem>(from.Select(l => new
                {
                    TimeStamp = (int)l[0], LastPx = l[1], Amount = l[2], Volume = l[3], AveragePx = l[4]
                }));
                return w.ToArray();
            }
            // a day by date: A = 251 slots, B = the date, 12 bytes (prev close, open, close), 251 x [price, amount, volume]
            Bar day = m.Today(s);
            w.Int(251).Int(tradeDate).Float(s.PrevClose).Float(day.Open).Float(day.Close);
            float[] last = { 0, s.PrevClose, 0, 0 };
            foreach (int slot in Market.HistorySlots())
            {
                foreach (float[] l in line.Where(l => Market.Minute((int)l[0] * 100, false) == slot || (slot == 925 && l[0] == 925)))
                {
                    last = l;
                }
                w.Float(last[1]).Float(last[2]).Float(last[3]);
            }
            return w.ToArray();
        }
        #endregion

        #region 24-28 排行
        private static IEnumerable<IGrouping<string, Security>> Industries(Market m, byte exchange)
        {
            return m.Stocks(exchange).GroupBy(s => s.IndustryCode).OrderBy(g => g.Key);
        }

        private static float HandRate(Market m, IEnumerable<Security> stocks)
        {
            return (float)(stocks.Sum(s => m.Today(s).Volume * 100) / stocks.Sum(s => s.Float) * 100);
        }

        /// <summary>24: the industries by turnover (成交量 / 流通股本, in percent), highest first.</summary>
        private static byte[] IndustryRank(Market m, BinaryReader r)
        {
            byte ex = r.BaseStream.Length == 1 ? r.ReadByte() : (byte)0;
            var ranks = Industries(m, ex).Select(g => new { IndustryCode = g.Key, IndustryHandRate = HandRate(m, g) })
                .OrderByDescending(x => x.IndustryHandRate).ToList();
            return new Wire().Byte(ex).Int(ranks.Count).Items<IndustryRankItem>(ranks).ToArray();
        }

        /// <summary>25: the stocks of an industry by change, highest first.</summary>
        private static byte[] IndustryShareRank(Market m, BinaryReader r)
        {
            string code = Id(r, 4);
            byte ex = r.BaseStream.Length > 4 ? r.ReadByte() : (byte)0;
            var stocks = m.Stocks(ex).Where(s => s.IndustryCode == code)
                .OrderByDescending(s => m.Today(s).Close / s.PrevClose).ToList();
            if (stocks.Count == 0) return null;
            return new Wire().Id(code, 4).Int(stocks.Count).Items<IndustryShareRankItem>(stocks.Select(s => new
            {
                SecurityExchange = s.Exchange, SecurityID = s.Code, LastPrice = m.Today(s).Close
            })).ToArray();
        }

        /// <summary>
        /// 26, 27: the day's trades of one exchange (0 = both) that pass the request's threshold,
        /// latest first; offset is the 0-based first row, count -1 = all.
        /// </summary>
        private static byte[] TickRanking<T, U>(Market m, BinaryReader r, bool floatThreshold, Func<Security, Tick, float, bool> pass,
            Func<Security, Tick, T> row, Func<T, U> item, Type itemType)
        {
            byte ex = r.ReadByte();
            float threshold = floatThreshold ? r.ReadSingle() : r.ReadInt32();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            var rows = m.Stocks(ex).SelectMany(s => s.Ticks.Where(t => pass(s, t, threshold)).Select(t => new { t.Time, Row = row(s, t) }))
                .OrderByDescending(x => x.Time).Select(x => item(x.Row)).ToList();
            var page = rows.Skip(Math.Max(0, offset)).Take(count < 0 ? rows.Count : count).ToList();
            Wire w = floatThreshold ? new Wire().Float(threshold) : new Wire().Int((int)threshold);
            w.Int(offset).Int(page.Count);
            typeof(Wire).GetMethod("Items").MakeGenericMethod(itemType).Invoke(w, new object[] { page });
            return w.ToArray();
        }

        /// <summary>
        /// 28: for each stock of the exchange, the trade with which its turnover of the day
        /// (volume traded / float shares) first reached the request's rate.
        /// </summary>
        private static byte[] HighRate(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte();
            float rate = r.ReadSingle();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            var rows = new List<object>();
            foreach (Security s in m.Stocks(ex))
            {
                double volume = 0;
                foreach (Tick t in s.Ticks)
                {
                    volume += t.Volume * 100;
                    if (volume / s.Float >= rate)
                    {
                        rows.Add(new { t.Time, t.Index, SecurityExchange = s.Exchange, SecurityID = s.Code, HandRate = (float)(volume / s.Float), t.Price, t.Volume });
                        break;
                    }
                }
            }
            var page = rows.Skip(Math.Max(0, offset)).Take(count < 0 ? rows.Count : count).ToList();
            return new Wire().Float(rate).Int(offset).Int(page.Count).Items<HighRatePromptItem>(page).ToArray();
        }
        #endregion

        #region 8 市场概况
        /// <summary>8: the trading day and the exchange's stocks up, flat and down against their previous close.</summary>
        public static byte[] Overview(Market m, BinaryReader r)
        {
            List<int> signs = m.Stocks(r.ReadByte()).Select(s => Math.Sign(m.Today(s).Close - s.PrevClose)).ToList();
            return Wire.Record<MarketOverview>(new
            {
                OrigDate = m.TradeDate, OrigTime = 1500, Closed = true,
                StockUpCount = signs.Count(x => x > 0), StockEqualCount = signs.Count(x => x == 0), StockDownCount = signs.Count(x => x < 0)
            });
        }
        #endregion

        #region 54, 55 逐笔委托、分价委托
        /// <summary>
        /// 54: the resting orders of one side (flag 0 buy, 1 sell) by time, at one price or at
        /// any (-1); offset is the 1-based first order, the reply's offset the next page's.
        /// </summary>
        public static byte[] DelegateInTime(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, Id(r));
            byte flag = r.ReadByte();
            float price = r.ReadSingle();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            if (s == null) return null;
            List<Order> orders = s.Queue.Where(o => o.Buy == (flag == 0) && (price < 0 || Math.Abs(o.Price - price) < 0.0001)).OrderBy(o => o.Time).ToList();
            List<Order> page = Market.Page(orders, Math.Max(1, offset), count);
            return new Wire().Byte(s.Exchange).Id(s.Code).Byte(flag).Float(price).Int(Math.Max(1, offset) + page.Count).Int(page.Count)
                .Items<DeleDetailInTimeItem>(page.Select(o => new { DTime = o.Time, DPrice = o.Price, DVolume = o.Volume * 100 })).ToArray();
        }

        /// <summary>55: the price levels of one side's resting orders, best first: price, orders, shares.</summary>
        public static byte[] DelegateInPrice(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, Id(r));
            byte flag = r.ReadByte();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            if (s == null) return null;
            var levels = Book(s, flag == 0).Take(count < 0 ? int.MaxValue : count).ToList();
            return new Wire().Byte(s.Exchange).Id(s.Code).Byte(flag).Int(offset).Int(levels.Count)
                .Items<DeleDetailInPriceItem>(levels.Select(l => new { DPrice = l.Key, DNum = l.Count(), DVolume = l.Sum(o => o.Volume) * 100 })).ToArray();
        }

        /// <summary>The resting orders of one side grouped by price, best price first.</summary>
        public static IEnumerable<IGrouping<float, Order>> Book(Security s, bool buy)
        {
            var levels = s.Queue.Where(o => o.Buy == buy).GroupBy(o => o.Price);
            return buy ? levels.OrderByDescending(l => l.Key) : levels.OrderBy(l => l.Key);
        }
        #endregion

        #region 56, 57 指数概览
        private static byte[] IndexOverview(Market m, IEnumerable<Security> indices)
        {
            List<Security> list = indices.ToList();
            if (list.Count == 0) return null;
            Wire w = new Wire().Int(list.Count);
            foreach (Security s in list)
            {
                Bar day = m.Today(s);
                w.Byte(s.Exchange).Id(s.Code).Float(day.Close).Float(day.Amount);
            }
            return w.ToArray();
        }
        #endregion
    }

    /// <summary>A record of the 19 reply: 100 bytes of UTF-16 text.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    public struct RemoteStaticRecord
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 50)]
        public string Text;
    }
}
