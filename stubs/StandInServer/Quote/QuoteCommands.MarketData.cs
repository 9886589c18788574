// Stand-in for the quote server's reference data, snapshots, K-lines, rankings and Level-2
// statistics (commands 2-6, 8, 11, 110, 12, 18, 23, 29-50), in the layouts the data model's types
// read (MarketData.Load, SecurityItemList.Load, MarketRanking.Load, ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using BRITEZA.XTrend.Data;

namespace StandInServer.Quote
{
    public static partial class QuoteCommands
    {
        private static void AddMarketData(Market m, Dictionary<int, Command> c)
        {
            c[2] = r =>
            {
                byte ex = r.ReadByte();
                var list = m.Securities.Where(s => s.Exchange == ex).ToList();
                if (list.Count == 0) return null;
                return new Wire().Byte(ex).Int(m.TradeDate).Int(m.PrevTradeDate).Int(list.Count).Items<SecurityStaticInfo>(list.Select(s => new
                {
                    SecurityID = s.Code, Symbol = s.Name, InstrumentType = s.IsIndex ? InstrumentType.CNIndex : s.Kind == "fund" ? InstrumentType.CNFund : InstrumentType.CNAEquity,
                    s.IsIndex, PrevClosePx = s.PrevClose, IndustryCode = s.IndustryCode
                })).ToArray();
            };
            c[3] = r =>
            {
                byte ex = r.ReadByte();
                var list = m.Stocks(ex).Where(s => s.Finance != null).ToList();
                if (list.Count == 0) return null;
                return new Wire().Byte(ex).Int(m.TradeDate).Int(list.Count).Items<SecurityFinancialInfo>(list.Select(s =>
                {
                    float[] f = s.Finance.Skip(2).Select(Market.F).ToArray();
                    return new
                    {
                        SecurityID = s.Code, ReportDate = (int)f[0], PublicFloatShareQty = (float)(s.Float / 100), OutStandingShares = (float)(s.Shares / 100),
                        TotalProperty = f[1], FlowProperty = f[2], AvgValuePerShare = f[3], MainIncoming = f[4], MainProfit = f[5],
                        TotalProfit = f[6], NetProfit = f[7], TotalHolders = f[8], EarningPerShare = f[9], CurrentRatio = f[10], QuickMovingRatio = f[11]
                    };
                })).ToArray();
            };
            c[4] = r =>
            {
                byte ex = r.ReadByte();
                var list = m.Stocks(ex).Where(s => s.Bonus.Count > 0).ToList();
                if (list.Count == 0) return null;
                Wire w = new Wire().Byte(ex).Int(m.TradeDate).Int(list.Count);
                foreach (Security s in list)
                {
                    w.Id(s.Code).Int(s.Bonus.Count).Items<BonusAndDividendItem>(s.Bonus.OrderBy(b => int.Parse(b[2])).Select(b => new
                    {
                        ExDate = int.Parse(b[2]), HandselRatio = Market.F(b[3]), ConvertRatio = Market.F(b[4]), Bonus = Market.F(b[5]), MixRatio = Market.F(b[6]), MixPrice = Market.F(b[7])
                    }));
                }
                return w.ToArray();
            };
            c[5] = r =>
            {
                Security s = m.Find(r.ReadByte(), Id(r));
                if (s == null || !s.IsIndex) return null;
                Bar day = m.Today(s);
                return Wire.Record<IndexNowData>(new
                {
                    SecurityExchange = s.Exchange, SecurityID = s.Code, CloseIndex = day.Close, OpenIndex = day.Open, HighIndex = day.High, LowIndex = day.Low,
                    TotalVolumeTraded = day.Volume, Turnover = day.Amount
                });
            };
            c[6] = r =>
            {
                Security s = m.Find(r.ReadByte(), Id(r));
                return s == null ? null : Snapshot(new Wire(), m, s).ToArray();
            };
            c[8] = r => Overview(m, r);
            c[11] = r => KLines(m, r, false);
            c[110] = r => KLines(m, r, true);
            c[12] = r => Ranking(m, r);
            c[18] = r => MultiSnapshot(m, r);
            c[23] = r => Items<MinuteBuySellItem>(m, r, false, s =>
            {
                // 委比委量: the volume still waiting to buy and to sell at each minute, by the minute the orders came in
                return s.Queue.GroupBy(o => Market.Minute(o.Time, false)).OrderBy(g => g.Key).Select(g => new
                {
                    TimeStamp = g.Key,
                    BuyValue = s.Queue.Where(o => o.Buy && Market.Minute(o.Time, false) <= g.Key).Sum(o => o.Volume),
                    SellValue = s.Queue.Where(o => !o.Buy && Market.Minute(o.Time, false) <= g.Key).Sum(o => o.Volume)
                });
            });
            c[29] = r => SpecialRank(m, r);
            c[30] = r => Shares(m, r, s => { float[,] f = Market.Flow(s.Ticks); return f[0, 0] + f[1, 0] - f[0, 1] - f[1, 1]; });
            c[31] = r => Shares(m, r, s => m.Today(s).Amount);
            c[32] = r => Items<MinuteValueItem>(m, r, false, s =>
            {
                float volume = 0, amount = 0;
                return s.Ticks.Where(t => t.Buy).GroupBy(t => Market.Minute(t.Time, false)).Select(g =>
                {
                    volume += g.Sum(t => t.Volume);
                    amount += g.Sum(t => t.Amount);
                    return new { TimeStamp = g.Key, Value = amount / volume / 100 };
                }).ToList();
            });
            c[34] = r => Items<MinuteBuySellItem>(m, r, true, s => s.Queue.GroupBy(o => Market.Minute(o.Time, false)).OrderBy(g => g.Key).Select(g => new
            {
                TimeStamp = g.Key, BuyValue = g.Where(o => o.Buy).Sum(o => o.Price * o.Volume * 100), SellValue = g.Where(o => !o.Buy).Sum(o => o.Price * o.Volume * 100)
            }));
            c[40] = r => Items<PriceVolumeItem>(m, r, false, s => s.History.Skip(Math.Max(0, s.History.Count - 20)).Select(b => new { Price = (float)Math.Round((b.High + b.Low + b.Close) / 3, 2), b.Volume })
                .Concat(s.Ticks.Select(t => new { t.Price, t.Volume })).GroupBy(x => x.Price).OrderBy(g => g.Key).Select(g => new { Price = g.Key, Volume = g.Sum(x => x.Volume) }));
            c[41] = r => DayStatistics(m, r, true, (s, f) => new
            {
                SecurityExchange = s.Exchange, SecurityID = s.Code, BuyVolume = s.Ticks.Where(t => t.Buy && Market.SizeOf(t.Amount) == OrderSize.Small).Sum(t => t.Volume),
                SellVolume = s.Ticks.Where(t => !t.Buy && Market.SizeOf(t.Amount) == OrderSize.Small).Sum(t => t.Volume), BuyValue = f[3, 0], SellValue = f[3, 1]
            }, typeof(CurrentDayShareStatistics));
            c[42] = r => DayStatistics(m, r, true, (s, f) => new
            {
                SecurityExchange = s.Exchange, SecurityID = s.Code,
                BigBidSize = s.Ticks.Where(t => t.Buy && Market.SizeOf(t.Amount) <= OrderSize.Large).Sum(t => t.Volume),
                BigOfferSize = s.Ticks.Where(t => !t.Buy && Market.SizeOf(t.Amount) <= OrderSize.Large).Sum(t => t.Volume)
            }, typeof(CurrentDayShareLargeOrder));
            c[43] = r => DayStatistics(m, r, false, (s, f) => new
            {
                SecurityExchange = s.Exchange, SecurityID = s.Code, CancelBuySize = s.Cancels.Where(o => o.Buy).Sum(o => o.Volume), CancelSellSize = s.Cancels.Where(o => !o.Buy).Sum(o => o.Volume)
            }, typeof(CurrentDayShareCanceledStatistics));
            c[44] = r => Items<DateBuySellItem>(m, r, false, s => LastDays(m, s, 5).Select(d => new { TradeDate = d.Key.Date, BuyValue = d.Value[0, 0] + d.Value[1, 0], SellValue = d.Value[0, 1] + d.Value[1, 1] }));
            c[45] = r => Items<DateBuySellItem>(m, r, false, s => LastDays(m, s, 5).Select(d => new { TradeDate = d.Key.Date, BuyValue = d.Value[0, 0], SellValue = d.Value[0, 1] }));
            c[46] = r => ValueRank(m, r, (s, days) => LastDays(m, s, days).Sum(d => d.Value[0, 0] + d.Value[1, 0] - d.Value[0, 1] - d.Value[1, 1]));
            c[47] = r => ValueRank(m, r, (s, days) => LastDays(m, s, days).Sum(d => d.Value[0, 1] + d.Value[1, 1] - d.Value[0, 0] - d.Value[1, 0]));
            c[48] = r => ValueRank(m, r, (s, days) => s.Cancels.Where(o => o.Buy && o.Price * o.Volume * 100 >= 200000).Sum(o => o.Price * o.Volume * 100));
            c[49] = r => ValueRank(m, r, (s, days) => s.Cancels.Where(o => !o.Buy && o.Price * o.Volume * 100 >= 200000).Sum(o => o.Price * o.Volume * 100));
            c[50] = r => ValueRank(m, r, (s, days) => LastDays(m, s, days).Sum(d => d.Value[0, 0] - d.Value[0, 1]));
        }

        #region 6, 18 行情快照
        /// <summary>The MarketData record of a security at the close (ten levels of the book).</summary>
        private static Wire Snapshot(Wire w, Market m, Security s)
        {
            Bar day = m.Today(s);
            var offers = Book(s, false).Take(10).ToList();
            var bids = Book(s, true).Take(10).ToList();
            float offerQty = s.Queue.Where(o => !o.Buy).Sum(o => o.Volume), bidQty = s.Queue.Where(o => o.Buy).Sum(o => o.Volume);
            w.Byte(s.Exchange).Id(s.Code).Int(s.Ticks[s.Ticks.Count - 1].Time)
                .Float(offerQty).Float(offerQty > 0 ? s.Queue.Where(o => !o.Buy).Sum(o => o.Price * o.Volume) / offerQty : 0);
            w.Int(offers.Count);
            foreach (var l in offers) w.Float(l.Key).Float(l.Sum(o => o.Volume));
            w.Int(bids.Count);
            foreach (var l in bids) w.Float(l.Key).Float(l.Sum(o => o.Volume));
            return w.Float(bidQty).Float(bidQty > 0 ? s.Queue.Where(o => o.Buy).Sum(o => o.Price * o.Volume) / bidQty : 0)
                .Float(day.High).Float(day.Low).Float(day.Close).Float(day.Open).Float(day.Volume).Float(day.Amount).Int(s.Ticks.Count)
                .Float(s.Ticks.Where(t => t.Buy).Sum(t => t.Volume)).Float(s.Ticks.Where(t => !t.Buy).Sum(t => t.Volume)).Float(QRatio(s, day));
        }

        /// <summary>量比: the day's volume per minute against that of the five days before.</summary>
        private static float QRatio(Security s, Bar day)
        {
            float before = s.History.Skip(Math.Max(0, s.History.Count - 5)).Average(b => b.Volume);
            return before > 0 ? day.Volume / before : 0;
        }

        /// <summary>A security's figure for a MarketDataField (the fields the list can be sorted by).</summary>
        private static float Field(Market m, Security s, int field)
        {
            Bar day = m.Today(s);
            float bid = s.Queue.Where(o => o.Buy).Sum(o => o.Volume), ask = s.Queue.Where(o => !o.Buy).Sum(o => o.Volume);
            float outer = s.Ticks.Where(t => t.Buy).Sum(t => t.Volume), inner = day.Volume - outer;
            int five = s.Ticks[s.Ticks.Count - 1].Time / 100 - 5;
            float before5 = s.Ticks.LastOrDefault(t => t.Time / 100 <= five).Price;
            switch (field)
            {
                case 2: return day.Close;
                case 3: return day.Open;
                case 4: return day.High;
                case 5: return day.Low;
                case 6: return day.Volume;
                case 7: return day.Amount;
                case 8: return bid + ask > 0 ? (bid - ask) / (bid + ask) * 100 : 0;
                case 9: return s.Ticks.Count;
                case 10: return inner;
                case 11: return outer;
                case 12: return bid;
                case 13: return bid > 0 ? s.Queue.Where(o => o.Buy).Sum(o => o.Price * o.Volume) / bid : 0;
                case 14: return ask;
                case 15: return ask > 0 ? s.Queue.Where(o => !o.Buy).Sum(o => o.Price * o.Volume) / ask : 0;
                case 16: return Book(s, true).Select(l => l.Key).FirstOrDefault();
                case 17: return Book(s, false).Select(l => l.Key).FirstOrDefault();
                case 18: return (day.Close - s.PrevClose) / s.PrevClose * 100;
                case 19: return day.Close - s.PrevClose;
                case 20: return (float)(day.Close * s.Float);
                case 21: return QRatio(s, day);
                case 22: return (day.High - day.Low) / s.PrevClose * 100;
                case 23: return day.Volume / s.Ticks.Count;
                case 24: return (float)(day.Close * s.Shares);
                case 25: return s.Float > 0 ? (float)(day.Volume * 100 / s.Float * 100) : 0;
                case 26: return day.Volume > 0 ? (outer - inner) / day.Volume * 100 : 0;
                case 27: return before5 > 0 ? (day.Close - before5) / before5 * 100 : 0;
                default: return 0;
            }
        }

        /// <summary>
        /// 18: field(1) offset(i32) count(i32) ex(1) category(1) value(i32) [n(i32) n x (ex, ID)].
        /// The securities are the list sent, else the category's (0 all of the exchange, 2 an
        /// industry); field PREV keeps their order, any other field sorts by it, descending when
        /// the offset is negative; |offset| is the 1-based first row.
        /// </summary>
        private static byte[] MultiSnapshot(Market m, BinaryReader r)
        {
            byte field = r.ReadByte();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            byte ex = r.ReadByte(), category = r.ReadByte();
            int value = r.ReadInt32();
            List<Security> list = new List<Security>();
            int n = r.BaseStream.Position + 4 <= r.BaseStream.Length ? r.ReadInt32() : 0;
            for (int i = 0; i < n; i++)
            {
                Security s = m.Find(r.ReadByte(), Id(r));
                if (s != null) list.Add(s);
            }
            if (n == 0)
            {
                list = category == (byte)CategoryType.INDUSTRY ? m.Stocks(ex).Where(s => s.IndustryCode == value.ToString("00")).ToList()
                    : m.Securities.Where(s => ex == 0 || s.Exchange == ex).ToList();
            }
            bool descending = offset < 0;
            if (field != (byte)MarketDataField.PREV)
            {
                list = (descending ? list.OrderByDescending(s => Field(m, s, field)) : list.OrderBy(s => Field(m, s, field))).ToList();
            }
            List<Security> page = field == (byte)MarketDataField.PREV ? list.Take(count).ToList() : list.Skip(Math.Max(0, Math.Abs(offset) - 1)).Take(count).ToList();
            if (page.Count == 0) return null;
            // the request's tag (field, offset, count, ex, category, value) as the client matches its reply to the request it sent
            Wire w = new Wire().Byte(field).Int(offset).Int(count).Byte(ex).Byte(category).Int(value).Int(page.Count);
            foreach (Security s in page) Snapshot(w, m, s);
            return w.ToArray();
        }
        #endregion

        #region 11, 110 K 线
        /// <summary>
        /// ex ID type(1) mode(1) a(i32) b(i32). Types 1 and 3 daily bars (the trading day's from
        /// its ticks), 2 and 4 one-minute bars of the trading day. 11: mode 1 the dates a to b,
        /// mode 2 b bars from date a (|b| back to it when b &lt; 0); 110: from index a, b bars
        /// (-1 all, &lt; -1 the last |b|).
        /// </summary>
        private static byte[] KLines(Market m, BinaryReader r, bool byOffset)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, Id(r));
            byte type = r.ReadByte(), mode = r.ReadByte();
            int a = r.ReadInt32(), b = r.ReadInt32();
            if (s == null || type < 1 || type > 4) return null;
            bool daily = type == 1 || type == 3;
            List<Bar> all = daily ? m.DailyBars(s) : m.MinuteBars(s);
            List<Bar> bars = byOffset ? Market.Slice(all, a, b) : Market.ByDate(all, mode, a, b);
            return new Wire().Byte(s.Exchange).Id(s.Code).Byte(type).Byte(mode).Int(a).Int(bars.Count).Items<KLineDataItem>(bars.Select(k => new
            {
                TradeDate = k.Date, TradeTime = daily ? 0 : k.Time, OpenPx = k.Open, HighPx = k.High, LowPx = k.Low, LastPx = k.Close, TradeQty = k.Volume, TradeValue = k.Amount
            })).ToArray();
        }
        #endregion

        #region 12, 29 排行
        /// <summary>
        /// 12: ex subType n, then for each RankingType its top ten: type(1) count(i32) items. Each
        /// ranks by the snapshot field it names (a negative field number lowest first) and sends
        /// that field's value with its sign.
        /// </summary>
        private static byte[] Ranking(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte(), sub = r.ReadByte();
            var stocks = m.Stocks(ex).ToList();
            if (stocks.Count == 0) return null;
            var ranks = new Dictionary<RankingType, int>
            {
                { RankingType.TopRise, 18 }, { RankingType.TopFall, -18 }, { RankingType.TopCapital, 7 }, { RankingType.TopVolChange, 21 },
                { RankingType.TopSwing, 22 }, { RankingType.TopHandRate, 25 }, { RankingType.Top5MinRise, 27 }, { RankingType.Top5MinFall, -27 },
                { RankingType.LastDeal, -2 }, { RankingType.TopDealPrice, 2 }, { RankingType.TopOrderDiff, 8 }, { RankingType.LastOrderDiff, -8 }
            };
            Wire w = new Wire().Byte(ex).Byte(sub).Int(ranks.Count);
            foreach (var rank in ranks)
            {
                var top = stocks.OrderByDescending(s => Math.Sign(rank.Value) * Field(m, s, Math.Abs(rank.Value))).Take(10).ToList();
                w.Byte((byte)rank.Key).Int(top.Count).Items<SingleRankingItem>(top.Select(s => new { SecurityID = s.Code, LastPx = m.Today(s).Close, Value = Field(m, s, Math.Abs(rank.Value)) }));
            }
            return w.ToArray();
        }

        /// <summary>29: ex type(1); the stocks by the special figure of the type, largest first: ex type count items.</summary>
        private static byte[] SpecialRank(Market m, BinaryReader r)
        {
            byte ex = r.ReadByte();
            SpecialRankType type = (SpecialRankType)r.ReadByte();
            Func<Security, Tick> single = s => s.Ticks.OrderByDescending(t => t.Amount).First();
            Func<Security, float[]> figure = s =>
            {
                float[,] f = Market.Flow(s.Ticks);
                switch (type)
                {
                    case SpecialRankType.SpecialVolume: return new[] { single(s).Price, single(s).Volume };
                    case SpecialRankType.SpecialValue: return new[] { single(s).Price, single(s).Amount };
                    case SpecialRankType.SpecialNumber: return new[] { m.Today(s).Close, (float)s.Ticks.Count(t => Market.SizeOf(t.Amount) == OrderSize.Super) };
                    case SpecialRankType.SpecialBuyTotal: return new[] { m.Today(s).Close, f[0, 0] };
                    case SpecialRankType.SpecialSellTotal: return new[] { m.Today(s).Close, f[0, 1] };
                    case SpecialRankType.SpecialCancelBuyTotal: return new[] { m.Today(s).Close, s.Cancels.Where(o => o.Buy).Sum(o => o.Price * o.Volume * 100) };
                    case SpecialRankType.SpecialCancelSellTotal: return new[] { m.Today(s).Close, s.Cancels.Where(o => !o.Buy).Sum(o => o.Price * o.Volume * 100) };
                    case SpecialRankType.SpecialSingleBuy: { Tick t = s.Ticks.Where(k => k.Buy).OrderByDescending(k => k.Amount).First(); return new[] { t.Price, t.Amount }; }
                    case SpecialRankType.SpecialSingleSell: { Tick t = s.Ticks.Where(k => !k.Buy).OrderByDescending(k => k.Amount).First(); return new[] { t.Price, t.Amount }; }
                    default: return null;
                }
            };
            var stocks = m.Stocks(ex).ToList();
            if (stocks.Count == 0 || figure(stocks[0]) == null) return null;
            var rows = stocks.Select(s => new { s, f = figure(s) }).OrderByDescending(x => x.f[1]).ToList();
            return new Wire().Byte(ex).Byte((byte)type).Int(rows.Count).Items<SingleSpecialRankItem>(rows.Select(x => new
            {
                SecurityExchange = x.s.Exchange, SecurityID = x.s.Code, Price = x.f[0], Value = x.f[1]
            })).ToArray();
        }

        /// <summary>30, 31: offset(i32) count(i32); offset n, then n x [ex ID volume(f32) value(f32)], largest value first.</summary>
        private static byte[] Shares(Market m, BinaryReader r, Func<Security, float> value)
        {
            int offset = r.ReadInt32(), count = r.ReadInt32();
            var rows = Market.Page(m.Stocks(0).OrderByDescending(value).ToList(), Math.Max(1, offset), count);
            Wire w = new Wire().Int(offset).Int(rows.Count);
            foreach (Security s in rows)
            {
                float v = value(s);
                w.Byte(s.Exchange).Id(s.Code).Float(v / m.Today(s).Close / 100).Float(v);
            }
            return w.ToArray();
        }

        /// <summary>46-50: dayCount(i32); dayCount count items (ex, ID, value), largest first.</summary>
        private static byte[] ValueRank(Market m, BinaryReader r, Func<Security, int, float> value)
        {
            int days = r.ReadInt32();
            var rows = m.Stocks(0).Select(s => new { SecurityExchange = s.Exchange, SecurityID = s.Code, Value = value(s, Math.Max(1, days)) }).OrderByDescending(x => x.Value).ToList();
            return new Wire().Int(days).Int(rows.Count).Items<SecurityValueItem>(rows).ToArray();
        }
        #endregion

        #region 23, 32, 34, 40-45 个股统计
        /// <summary>
        /// SD or R requests of one stock answered as SecurityItemList.Load reads them: ex ID
        /// offset(i32) count(i32) items.
        /// </summary>
        private static byte[] Items<T>(Market m, BinaryReader r, bool paged, Func<Security, System.Collections.IEnumerable> items)
        {
            Security s = m.Find(r.ReadByte(), Id(r));
            int offset = paged ? r.ReadInt32() : 0, count = paged ? r.ReadInt32() : -1;
            if (s == null || s.IsIndex) return null;
            List<object> all = items(s).Cast<object>().ToList();
            List<object> page = paged ? Market.Page(all, offset, count) : all;
            return new Wire().Byte(s.Exchange).Id(s.Code).Int(offset).Int(page.Count).Items<T>(page).ToArray();
        }

        /// <summary>41, 42 (ID then ex) and 43 (SD): one struct of the day's figures.</summary>
        private static byte[] DayStatistics(Market m, BinaryReader r, bool idFirst, Func<Security, float[,], object> figures, Type type)
        {
            string id = idFirst ? Id(r) : null;
            byte ex = r.ReadByte();
            Security s = m.Find(ex, idFirst ? id : Id(r));
            if (s == null || s.IsIndex) return null;
            return (byte[])typeof(Wire).GetMethod("Record").MakeGenericMethod(type).Invoke(null, new[] { figures(s, Market.Flow(s.Ticks)) });
        }

        private static List<KeyValuePair<Bar, float[,]>> LastDays(Market m, Security s, int days)
        {
            var all = m.DailyFlows(s);
            return all.Skip(Math.Max(0, all.Count - days)).ToList();
        }
        #endregion
    }
}
