// Stand-in for the quick-win server's commands (the ones QuickWinService sends): fund flows split
// by order size from the day's ticks and, for the days before, from the daily bars; sorts and
// rankings ordered and paged as the requests ask. null = 204 (no data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using BRITEZA.XTrend.Data;

namespace StandInServer.Quote
{
    public static class QuickWinCommands
    {
        private static readonly string[] Teams = { "主力流入", "大单抢筹", "持续吸筹" };

        public static Dictionary<int, Command> Create(Market m)
        {
            Dictionary<int, Command> c = new Dictionary<int, Command>();
            c[8] = r => QuoteCommands.Overview(m, r);
            c[54] = r => QuoteCommands.DelegateInTime(m, r);
            c[55] = r => QuoteCommands.DelegateInPrice(m, r);
            c[10001] = r =>
            {
                byte ex = r.ReadByte(), sortcol = r.ReadByte();
                short sort = r.ReadInt16();
                var items = Sorted(m.Stocks(ex).Select(s => SortRow(m, s, Main(m.Today(s), Market.Flow(s.Ticks)).Net)), sortcol, sort).ToList();
                return new Wire().Byte(ex).Byte(sortcol).Short(sort).Int(items.Count).Items<DJCStockSortItem>(items).ToArray();
            };

            // 50001: the day's main (特大单 + 大单) and subsidiary (中单 + 小单) funds of a stock
            c[50001] = r =>
            {
                Security s = m.Find(r.ReadByte(), QuoteCommands.Id(r));
                if (s == null) return null;
                List<Tick> ticks = Trades(s);
                Bar day = m.Today(s);
                float[,] f = Market.Flow(ticks);
                Func<int, bool, IEnumerable<Tick>> of = (k, buy) => ticks.Where(t => t.Buy == buy && (k == 0 ? Market.SizeOf(t.Amount) <= OrderSize.Large : Market.SizeOf(t.Amount) > OrderSize.Large));
                float mainBuy = f[0, 0] + f[1, 0], mainSell = f[0, 1] + f[1, 1], subBuy = f[2, 0] + f[3, 0], subSell = f[2, 1] + f[3, 1];
                float all = mainBuy + mainSell + subBuy + subSell;
                return Wire.Record<KMinedRealTimeData>(new
                {
                    SecurityExchange = s.Exchange, SecurityID = s.Code,
                    MainBuyRate = mainBuy / all, MainBoughtRate = of(0, true).Count() / (float)ticks.Count, MainSellRate = mainSell / all, MainSoldRate = of(0, false).Count() / (float)ticks.Count,
                    SubsidiaryBuyRate = subBuy / all, SubsidiaryBoughtRate = of(1, true).Count() / (float)ticks.Count, SubsidiarySellRate = subSell / all, SubsidiarySoldRate = of(1, false).Count() / (float)ticks.Count,
                    MainBuyValue = mainBuy, MainSellValue = mainSell, MainBuyMoney = mainBuy, MainSellMoney = mainSell,
                    SubsidiaryBuyValue = subBuy, SubsidiarySellValue = subSell, SubsidiaryBuyMoney = subBuy, SubsidiarySellMoney = subSell,
                    MainBuyVolume = of(0, true).Sum(t => t.Volume), MainSellVolume = of(0, false).Sum(t => t.Volume),
                    SubsidiaryBuyVolume = of(1, true).Sum(t => t.Volume), SubsidiarySellVolume = of(1, false).Sum(t => t.Volume),
                    TradeValue = day.Amount, TradedNumbers = (float)ticks.Count, Hand = day.Volume, FlowInValue = mainBuy + subBuy, FlowOutValue = mainSell + subSell,
                    MoneyFlow1 = f[0, 0] - f[0, 1], MoneyFlow2 = f[1, 0] - f[1, 1], MoneyFlow3 = f[2, 0] - f[2, 1], MoneyFlow4 = f[3, 0] - f[3, 1],
                    MoneyFlow5 = mainBuy - mainSell, MoneyFlow6 = subBuy - subSell, MoneyFlow7 = mainBuy + subBuy - mainSell - subSell,
                    BiggestBuyTradeValue = f[0, 0], BigBuyTradeValue = f[1, 0], MiddleBuyTradeValue = f[2, 0], SmallBuyTradeValue = f[3, 0],
                    BiggestSellTradeValue = f[0, 1], BigSellTradeValue = f[1, 1], MiddleSellTradeValue = f[2, 1], SmallSellTradeValue = f[3, 1]
                });
            };
            // 50003: R16; the day's minutes from the 1-based offset on: main and subsidiary buy and sell amounts
            c[50003] = r =>
            {
                Security s = m.Find(r.ReadByte(), QuoteCommands.Id(r));
                int date = r.ReadInt32();
                short offset = r.ReadInt16();
                if (s == null || (date != 0 && date != m.TradeDate)) return null;
                List<Tick> ticks = Trades(s);
                var rows = ticks.GroupBy(t => Market.Minute(t.Time, false)).Skip(Math.Max(0, offset - 1)).Select(g => { float[,] f = Market.Flow(g); return new
                {
                    TimeStamp = g.Key, MainBuyValue = f[0, 0] + f[1, 0], MainSellValue = f[0, 1] + f[1, 1], SubsidiaryBuyValue = f[2, 0] + f[3, 0], SubsidiarySellValue = f[2, 1] + f[3, 1]
                }; }).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Int(offset).Int(rows.Count).Items<MinuteMinedItem>(rows).ToArray();
            };
            // 50050: R (start time in the offset slot); the day's large trades of a stock, or of all ("000000")
            c[50050] = r =>
            {
                byte ex = r.ReadByte();
                string id = QuoteCommands.Id(r);
                int start = r.ReadInt32(), count = r.ReadInt32();
                var stocks = id == "000000" ? m.Stocks(ex).ToList() : m.Stocks(ex).Where(s => s.Code == id).ToList();
                if (stocks.Count == 0) return null;
                var rows = stocks.SelectMany(s => s.Ticks.Where(t => t.Time >= start && Market.SizeOf(t.Amount) <= OrderSize.Large)
                    .Select(t => new { t.Time, SecurityExchange = s.Exchange, SecurityID = s.Code, t.Price, t.Volume })).OrderBy(x => x.Time)
                    .Take(count < 0 ? int.MaxValue : count).ToList();
                return new Wire().Byte(ex).Id(id).Int(rows.Count).Items<NewTransactionSharesItem>(rows).ToArray();
            };

            // 50011, 50013: the day's minutes from the 1-based offset on
            c[50011] = r => Minutes(m, r, (s, ticks, time) => new { TimeStamp = time, BuyValue = Main(ticks, true), SellValue = Main(ticks, false) }, typeof(MainBillDateItem));
            c[50013] = r => Minutes(m, r, (s, ticks, time) => new { TimeStamp = time, NetAmount = Net(s.Ticks.Where(t => Market.Minute(t.Time, false) <= time)) }, typeof(AllFundInDateItem));

            // 50012-50018, 50023, 50024: a stock's daily history
            c[50012] = r => History(m, r, typeof(MainBillDateHisItem), (s, d, i) => Flow(d.Key.Date, Main(d.Key, d.Value)));
            c[50014] = r => History(m, r, typeof(AllFundInDateHisItem), (s, d, i) => Flow(d.Key.Date, All(d.Value)));
            c[50015] = r => History(m, r, typeof(MainFundHistoryDataItem), (s, d, i) =>
                new { TradeDate = d.Key.Date, NetAmount = Main(d.Key, d.Value).Net, Ratio = Main(d.Key, d.Value).Net / d.Key.Amount });
            c[50016] = r => History(m, r, typeof(DDXDataItem), (s, d, i) =>
                new { TradeDate = d.Key.Date, DDX = (float)(Main(d.Key, d.Value).Net / d.Key.Close / s.Float * 100) });
            c[50017] = r => History(m, r, typeof(DDYDataItem), (s, d, i) =>
                new { TradeDate = d.Key.Date, DDY = (d.Value[3, 1] - d.Value[3, 0]) / d.Key.Amount * 100 });
            c[50018] = r => History(m, r, typeof(DDZDataItem), (s, d, i) =>
                new { TradeDate = d.Key.Date, DDZ = (d.Value[0, 0] - d.Value[0, 1]) / d.Key.Amount * 100 });
            c[50023] = r => History(m, r, typeof(OrgFundCompareHistoryDataItem), (s, d, i) =>
                new { TradeDate = d.Key.Date, SuperNet = d.Value[0, 0] - d.Value[0, 1], LargeNet = d.Value[1, 0] - d.Value[1, 1] });
            c[50024] = r => History(m, r, typeof(FundUnusualHistoryDataItem), (s, d, i) =>
            {
                var days = m.DailyFlows(s);
                float before = days.Skip(Math.Max(0, i - 5)).Take(Math.Min(5, i)).Select(x => Main(x.Key, x.Value).Buy + Main(x.Key, x.Value).Sell).DefaultIfEmpty(0).Average();
                float net = Main(d.Key, d.Value).Net;
                return new { TradeDate = d.Key.Date, NetAmount = net, Unusual = before > 0 ? net / before : 0 };
            });
            c[50019] = r =>
            {
                byte ex = r.ReadByte();
                IndexFundType type = (IndexFundType)r.ReadByte();
                int offset = r.ReadInt32(), count = r.ReadInt32();
                IEnumerable<Security> members = type == IndexFundType.SHAIndex ? m.Stocks(1) : type == IndexFundType.SZAIndex ? m.Stocks(2)
                    : type == IndexFundType.BigIndex ? m.Stocks(0) : type == IndexFundType.SMEIndex ? m.Stocks(2).Where(s => s.Code.StartsWith("002")) : null;
                if (members == null) return null;
                var days = Market.Page(Summed(m, members), offset, count);
                return new Wire().Byte(ex).Byte((byte)type).Int(offset).Int(days.Count).Items<IndexFundHistoryDataItem>(days).ToArray();
            };
            c[50020] = r =>
            {
                byte ex = r.ReadByte();
                string industry = QuoteCommands.Id(r);
                int offset = r.ReadInt32(), count = r.ReadInt32();
                var members = m.Stocks(0).Where(s => s.IndustryCode == industry).ToList();
                if (members.Count == 0) return null;
                var days = Market.Page(Summed(m, members), offset, count);
                return new Wire().Byte(ex).Id(industry).Int(offset).Int(days.Count).Items<IndustryFundHistoryDataItem>(days).ToArray();
            };
            c[50021] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                byte type = r.ReadByte();
                int offset = r.ReadInt32(), count = r.ReadInt32();
                if (s == null || type < 1 || type > 3) return null;
                // Big = 特大单 and 大单, Middle = 中单, Small = 小单
                var days = Market.Page(m.DailyFlows(s), offset, count).Select(d => type == 1 ? Flow(d.Key.Date, Main(d.Key, d.Value))
                    : Flow(d.Key.Date, new Sum(d.Value[type, 0], d.Value[type, 1]))).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Byte(type).Int(offset).Int(days.Count).Items<StockFundHistoryDataItem>(days).ToArray();
            };
            c[50022] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                string industry = QuoteCommands.Id(r);
                int offset = r.ReadInt32(), count = r.ReadInt32();
                if (s == null) return null;
                var peers = m.Stocks(0).Where(p => p.IndustryCode == (industry.Length > 0 ? industry : s.IndustryCode)).ToList();
                var all = Summed(m, peers);
                var days = Market.Page(m.DailyFlows(s).Select((d, i) => new { TradeDate = d.Key.Date, StockNet = Main(d.Key, d.Value).Net, IndustryNet = all[i].NetAmount }).ToList(), offset, count);
                return new Wire().Byte(s.Exchange).Id(s.Code).Int(offset).Int(days.Count).Items<FundCompareHistoryDataItem>(days).ToArray();
            };
            c[50046] = r =>
            {
                int offset = r.ReadInt32(), count = r.ReadInt32();
                var days = Market.Page(Summed(m, m.Stocks(0)), offset, count);
                return new Wire().Int(offset).Int(days.Count).Items<OrgTotalFundDataItem>(days).ToArray();
            };

            // 50025-50039: sorts; Stock* carry a market type (an industry code, or empty for all)
            c[50025] = r => Sort(m, r, true, false, typeof(StockSortItem), (s, days) => Main(m.Today(s), Market.Flow(s.Ticks)).Net);
            c[50026] = r => Sort(m, r, true, true, typeof(StockSortItem), (s, days) => Last(m, s, days).Sum(d => Main(d.Key, d.Value).Net));
            c[50027] = r => Sort(m, r, false, false, typeof(MarketSortItem), (s, days) => Main(m.Today(s), Market.Flow(s.Ticks)).Net);
            c[50028] = r => Sort(m, r, false, true, typeof(MarketSortItem), (s, days) => Last(m, s, days).Sum(d => Main(d.Key, d.Value).Net));
            c[50029] = r => Sort(m, r, true, false, typeof(ZLDStockSortItem), (s, days) => Ratio(m.Today(s), Market.Flow(s.Ticks)));
            c[50030] = r => Sort(m, r, true, true, typeof(ZLDStockSortItem), (s, days) => Last(m, s, days).Average(d => Ratio(d.Key, d.Value)));
            c[50031] = r => Sort(m, r, false, false, typeof(ZLDMarketSortItem), (s, days) => Ratio(m.Today(s), Market.Flow(s.Ticks)));
            c[50032] = r => Sort(m, r, false, true, typeof(ZLDMarketSortItem), (s, days) => Last(m, s, days).Average(d => Ratio(d.Key, d.Value)));
            c[50034] = r => Sort(m, r, true, true, typeof(ZZJStockSortItem), (s, days) => Last(m, s, days).Sum(d => Ratio(d.Key, d.Value)));
            c[50036] = r => Sort(m, r, false, true, typeof(ZZJMarketSortItem), (s, days) => Last(m, s, days).Sum(d => Ratio(d.Key, d.Value)));
            c[50037] = r => Sort(m, r, false, false, typeof(ZLZJStockSortItem), (s, days) => Main(m.Today(s), Market.Flow(s.Ticks)).Net);
            c[50039] = r => Sort(m, r, false, false, typeof(ZZJJCSortItem), (s, days) => (float)(Main(m.Today(s), Market.Flow(s.Ticks)).Net / m.Today(s).Close / s.Float * 100));

            // 50041-50045: the day's lists of QWFYB
            c[50041] = r => Board(m, r, typeof(JJFYItems), true, (s, day, flow) =>
            {
                Tick open = s.Ticks[0];
                float perMinute = s.History.Skip(Math.Max(0, s.History.Count - 5)).Average(b => b.Volume) / 240;
                return new object[] { open.Volume / perMinute, new { JJNL = open.Volume / perMinute, NewPrice = day.Close, OpenPrice = open.Price, TradeDate = open.Time } };
            });
            c[50042] = r => Board(m, r, typeof(QLGItems), true, (s, day, flow) => new object[] { Main(day, flow).Turnover / day.Amount,
                new { ZLHYD = Main(day, flow).Turnover / day.Amount, ZLCJE = Main(day, flow).Turnover, NewPrice = day.Close, ZDF = Change(s, day) / 100, CJL = day.Volume * 100, TradeDate = s.Ticks[s.Ticks.Count - 1].Time } });
            c[50043] = r => Board(m, r, typeof(SGDZItems), true, (s, day, flow) =>
            {
                float outer = s.Ticks.Where(t => t.Buy).Sum(t => t.Volume) / day.Volume;
                return new object[] { outer, new { WPHYD = outer, ZLCJE = Main(day, flow).Turnover, ZLZC = Main(day, flow).Net / day.Amount, NewPrice = day.Close, ZDF = Change(s, day) / 100, CJL = day.Volume * 100, TradeDate = s.Ticks[s.Ticks.Count - 1].Time } };
            });
            c[50044] = r => Board(m, r, typeof(YJDItems), true, (s, day, flow) =>
            {
                float energy = Main(day, flow).Sell > 0 ? Main(day, flow).Buy / Main(day, flow).Sell : 0;
                return new object[] { energy, new { YZNL = energy, YZCJE = Main(day, flow).Buy, NewPrice = day.Close, ZDF = Change(s, day) / 100, CJL = day.Volume * 100, TradeDate = s.Ticks[s.Ticks.Count - 1].Time } };
            });
            c[50045] = r => Board(m, r, typeof(JGCDItems), false, (s, day, flow) =>
            {
                var low = s.Ticks.Where(t => t.Price < s.PrevClose && Market.SizeOf(t.Amount) <= OrderSize.Large).ToList();
                float bottom = low.Where(t => t.Buy).Sum(t => t.Amount) - low.Where(t => !t.Buy).Sum(t => t.Amount);
                return new object[] { bottom, new { ZLCD = bottom, ZLCDC = (float)low.Count(t => t.Buy), ZLCJE = Main(day, flow).Turnover, NewPrice = day.Close, ZDF = Change(s, day) / 100, CJL = day.Volume * 100 } };
            });

            c[50047] = r =>
            {
                int offset = r.ReadInt32(), count = r.ReadInt32();
                byte sorttype = r.ReadByte();
                short sortfield = r.ReadInt16();
                byte ex = r.ReadByte();
                var rows = m.Stocks(ex).Select(s => new { SecurityExchange = s.Exchange, SecurityID = s.Code, NewPrice = m.Today(s).Close, ZDF = Change(s, m.Today(s)), NetAmount = Main(m.Today(s), Market.Flow(s.Ticks)).Net });
                var sorted = Order(rows, x => sortfield == 1 ? x.NewPrice : sortfield == 2 ? x.ZDF : x.NetAmount, sorttype == 1).ToList();
                var page = Market.Page(sorted, Math.Max(1, offset), count);
                return new Wire().Int(offset).Int(page.Count).Items<ZLSDItem>(page).ToArray();
            };
            c[50051] = r =>
            {
                byte ex = r.ReadByte();
                string id = QuoteCommands.Id(r);
                int start = r.ReadInt32(), count = r.ReadInt32();
                var pool = Pool(m, ex, id, start, count);
                return pool == null ? null : new Wire().Byte(ex).Id(id).Int(pool.Count).Items<StockPoolItem>(pool).ToArray();
            };
            c[50052] = r =>
            {
                byte product = r.ReadByte(), ex = r.ReadByte();
                string id = QuoteCommands.Id(r);
                int start = r.ReadInt32(), count = r.ReadInt32();
                var pool = Pool(m, ex, id, start, count);
                return pool == null ? null : new Wire().Byte(ex).Id(id).Int(pool.Count).Items<StockPoolItem2>(pool).ToArray();
            };
            c[50053] = r =>
            {
                byte ex = r.ReadByte();
                int count = r.ReadInt32();
                var rows = m.Stocks(ex).Select(s => new { SecurityExchange = s.Exchange, SecurityID = s.Code, ZDF = Change(s, m.Today(s)), NetAmount = Main(m.Today(s), Market.Flow(s.Ticks)).Net })
                    .OrderByDescending(x => x.ZDF).Take(count <= 0 ? int.MaxValue : count).ToList();
                return new Wire().Byte(ex).Int(rows.Count).Items<ZTLSFundDataItem>(rows).ToArray();
            };
            c[50054] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                int start = r.ReadInt32();
                if (s == null) return null;
                var big = s.Ticks.Where(t => t.Time >= start && Market.SizeOf(t.Amount) == OrderSize.Super)
                    .Select(t => new { TradeTime = t.Time, t.Price, t.Volume, Flag = t.Buy ? 0 : 1 }).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Int(big.Count).Items<FSYDItems>(big).ToArray();
            };
            c[50055] = r =>
            {
                byte ex = r.ReadByte(), style = r.ReadByte();
                var rows = m.Stocks(ex).Select(s => new { SecurityExchange = s.Exchange, SecurityID = s.Code, NetAmount = Main(m.Today(s), Market.Flow(s.Ticks)).Net, ZDF = Change(s, m.Today(s)) });
                var sorted = (style == 1 ? rows.OrderBy(x => x.NetAmount) : rows.OrderByDescending(x => x.NetAmount)).ToList();
                return new Wire().Byte(ex).Byte(style).Int(sorted.Count).Items<JHJJJDItems>(sorted).ToArray();
            };
            c[50056] = r =>
            {
                byte ex = r.ReadByte(), type = r.ReadByte();
                if (type > 3) return null;
                var rows = m.Stocks(ex).Select(s => { float[,] f = Market.Flow(s.Ticks); return new { SecurityExchange = s.Exchange, SecurityID = s.Code, NetAmount = f[type, 0] - f[type, 1], NewPrice = m.Today(s).Close }; })
                    .OrderByDescending(x => x.NetAmount).ToList();
                return new Wire().Byte(ex).Byte(type).Int(rows.Count).Items<LSFundDataItem>(rows).ToArray();
            };
            c[50057] = r =>
            {
                byte ex = r.ReadByte(), days = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                if (s == null) return null;
                var last = Last(m, s, Math.Max(1, (int)days));
                var sizes = Enumerable.Range(0, 4).Select(k => new { OrderSize = k, BuyAmount = last.Sum(d => d.Value[k, 0]), SellAmount = last.Sum(d => d.Value[k, 1]) }).ToList();
                return new Wire().Byte(s.Exchange).Byte(days).Id(s.Code).Int(sizes.Count).Items<YPDataItem>(sizes).ToArray();
            };
            c[50058] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                if (s == null) return null;
                var days = m.DailyFlows(s).Select(d => new { TradeDate = d.Key.Date, NetAmount = Main(d.Key, d.Value).Net }).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Int(days.Count).Items<ZLSDDataItem>(days).ToArray();
            };
            c[50059] = r =>
            {
                var big = m.Stocks(0).SelectMany(s => s.Ticks.Where(t => Market.SizeOf(t.Amount) == OrderSize.Super)
                    .Select(t => new { SecurityExchange = s.Exchange, SecurityID = s.Code, TradeTime = t.Time, t.Price, t.Volume }))
                    .OrderByDescending(x => x.TradeTime).ToList();
                return new Wire().Int(big.Count).Items<YDJKDataItems>(big).ToArray();
            };
            c[50060] = r =>
            {
                int n = r.BaseStream.Length >= 4 ? r.ReadInt32() : 0;
                var rows = new List<object>();
                for (int i = 0; i < n; i++)
                {
                    byte ex = r.ReadByte();
                    string id = QuoteCommands.Id(r);
                    Security s = m.Find(ex, id);
                    Bar day = s == null ? new Bar() : m.Today(s);
                    rows.Add(new { MarketType = ex, SecurityID = id, NewPrice = day.Close, Amount = day.Volume * 100 });
                }
                return new Wire().Int(rows.Count).Items<StockPickItem>(rows).ToArray();
            };
            c[50061] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                byte type = r.ReadByte(), mode = r.ReadByte();
                int beginDate = r.ReadInt32(), offset = r.ReadInt32();
                if (s == null) return null;
                // PSO: 1 (buy) when the close crosses above its 5-day average, 2 (sell) when it crosses below
                List<Bar> bars = m.DailyBars(s);
                var signals = bars.Select((b, i) => new { TradeDate = b.Date, Signal = i < 5 ? 0 : Cross(bars, i) }).ToList();
                var page = Market.ByDate(signals.Select((x, i) => new Bar { Date = x.TradeDate, Time = i }).ToList(), 2, beginDate, offset == 0 ? -1000000 : offset)
                    .Select(b => signals[b.Time]).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Byte(type).Byte(mode).Int(beginDate).Int(page.Count).Items<PSOItem>(page).ToArray();
            };
            c[50062] = r =>
            {
                byte ex = r.ReadByte();
                Security s = m.Find(ex, QuoteCommands.Id(r));
                byte flag = r.ReadByte();
                int beginDate = r.ReadInt32(), offset = r.ReadInt32();
                if (s == null || s.IsIndex) return null;
                // 仓位: the main funds' net buying of the last 20 days as a share of their turnover, mapped to 0-1
                var days = m.DailyFlows(s);
                var cw = days.Select((d, i) =>
                {
                    var w = days.Skip(Math.Max(0, i - 19)).Take(Math.Min(20, i + 1)).ToList();
                    float turnover = w.Sum(x => Main(x.Key, x.Value).Turnover);
                    return new Bar { Date = d.Key.Date, Time = i, Close = turnover > 0 ? 0.5f + w.Sum(x => Main(x.Key, x.Value).Net) / turnover / 2 : 0.5f };
                }).ToList();
                var page = Market.ByDate(cw, 2, beginDate, offset);
                var items = page.Select(b => new { TradeDate = b.Date, CWValue = b.Close, CWStyle = b.Time == 0 ? 2 : b.Close > cw[b.Time - 1].Close ? 0 : b.Close < cw[b.Time - 1].Close ? 1 : 2 }).ToList();
                return new Wire().Byte(s.Exchange).Id(s.Code).Byte(flag).Int(items.Count).Items<CWDataItem>(items).ToArray();
            };
            return c;
        }

        #region 资金
        /// <summary>Buy and sell amounts of one class of orders.</summary>
        private struct Sum
        {
            public float Buy, Sell;
            public Sum(float buy, float sell) { Buy = buy; Sell = sell; }
            public float Net { get { return Buy - Sell; } }
            public float Turnover { get { return Buy + Sell; } }
        }

        /// <summary>
        /// The day's trades of a stock; of an index, those of its member shares, in time order.
        /// </summary>
        private static List<Tick> Trades(Security s)
        {
            return s.IsIndex ? s.Members.SelectMany(x => x.Ticks).OrderBy(t => t.Time).ToList() : s.Ticks;
        }

        /// <summary>主力 = 特大单 + 大单.</summary>
        private static Sum Main(Bar day, float[,] f)
        {
            return new Sum(f[0, 0] + f[1, 0], f[0, 1] + f[1, 1]);
        }

        private static float Main(IEnumerable<Tick> ticks, bool buy)
        {
            return ticks.Where(t => t.Buy == buy && Market.SizeOf(t.Amount) <= OrderSize.Large).Sum(t => t.Amount);
        }

        private static Sum All(float[,] f)
        {
            float buy = 0, sell = 0;
            for (int k = 0; k < 4; k++) { buy += f[k, 0]; sell += f[k, 1]; }
            return new Sum(buy, sell);
        }

        private static float Net(IEnumerable<Tick> ticks)
        {
            return ticks.Sum(t => t.Buy ? t.Amount : -t.Amount);
        }

        private static float Ratio(Bar day, float[,] f)
        {
            return day.Amount > 0 ? Main(day, f).Net / day.Amount * 100 : 0;
        }

        private class FlowRow
        {
            public int TradeDate { get; set; }
            public float BuyAmount { get; set; }
            public float SellAmount { get; set; }
            public float NetAmount { get; set; }
        }

        private static FlowRow Flow(int date, Sum s)
        {
            return new FlowRow { TradeDate = date, BuyAmount = s.Buy, SellAmount = s.Sell, NetAmount = s.Net };
        }

        private static float Change(Security s, Bar day)
        {
            return (day.Close - s.PrevClose) / s.PrevClose * 100;
        }

        /// <summary>The last days of a stock's flows (the trading day included).</summary>
        private static List<KeyValuePair<Bar, float[,]>> Last(Market m, Security s, int days)
        {
            var all = m.DailyFlows(s);
            return all.Skip(Math.Max(0, all.Count - Math.Max(1, days))).ToList();
        }

        /// <summary>The main flows of several stocks added up day by day.</summary>
        private static List<FlowRow> Summed(Market m, IEnumerable<Security> stocks)
        {
            var flows = stocks.Select(s => m.DailyFlows(s)).ToList();
            return flows[0].Select((d, i) => Flow(d.Key.Date, new Sum(flows.Sum(f => Main(f[i].Key, f[i].Value).Buy), flows.Sum(f => Main(f[i].Key, f[i].Value).Sell)))).ToList();
        }
        #endregion

        /// <summary>50011, 50013: R16 (ex, ID, date, offset i16); reply ex ID date offset(i16) n(i16) items.</summary>
        private static byte[] Minutes(Market m, BinaryReader r, Func<Security, IEnumerable<Tick>, int, object> minute, Type itemType)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, QuoteCommands.Id(r));
            int date = r.ReadInt32();
            short offset = r.ReadInt16();
            if (s == null || (date != 0 && date != m.TradeDate)) return null;
            int last = Market.Minute(s.Ticks[s.Ticks.Count - 1].Time, false);
            var minutes = m.MinuteLine(s).Select(l => (int)l[0]).Where(t => t != 925 && t != 1500 && t <= last).ToList();
            var rows = minutes.Skip(Math.Max(0, offset - 1)).Select(t => minute(s, s.Ticks.Where(k => Market.Minute(k.Time, false) == t), t)).ToList();
            Wire w = new Wire().Byte(s.Exchange).Id(s.Code).Int(date).Short(offset).Short(rows.Count);
            return Items(w, itemType, rows);
        }

        /// <summary>R (ex, ID, offset, count): reply ex ID offset n items, one a day.</summary>
        private static byte[] History(Market m, BinaryReader r, Type itemType, Func<Security, KeyValuePair<Bar, float[,]>, int, object> day)
        {
            byte ex = r.ReadByte();
            Security s = m.Find(ex, QuoteCommands.Id(r));
            int offset = r.ReadInt32(), count = r.ReadInt32();
            if (s == null || s.IsIndex) return null;
            var days = m.DailyFlows(s).Select((d, i) => new { d, i }).ToList();
            var rows = Market.Page(days, offset, count).Select(x => day(s, x.d, x.i)).ToList();
            return Items(new Wire().Byte(s.Exchange).Id(s.Code).Int(offset).Int(rows.Count), itemType, rows);
        }

        private class SortRowData
        {
            public byte SecurityExchange { get; set; }
            public string SecurityID { get; set; }
            public float NewPrice { get; set; }
            public float ZDF { get; set; }
            public float Value { get; set; }
        }

        private static SortRowData SortRow(Market m, Security s, float value)
        {
            Bar day = m.Today(s);
            return new SortRowData { SecurityExchange = s.Exchange, SecurityID = s.Code, NewPrice = day.Close, ZDF = Change(s, day), Value = value };
        }

        /// <summary>Sort column 0 the value, 1 the price, 2 the change; order 0 descending, 1 ascending.</summary>
        private static IEnumerable<SortRowData> Sorted(IEnumerable<SortRowData> rows, int sortcol, int sort)
        {
            return Order(rows, x => sortcol == 1 ? x.NewPrice : sortcol == 2 ? x.ZDF : x.Value, sort == 1);
        }

        private static IEnumerable<T> Order<T>(IEnumerable<T> rows, Func<T, float> key, bool ascending)
        {
            return ascending ? rows.OrderBy(key) : rows.OrderByDescending(key);
        }

        /// <summary>
        /// 50025-50039: ex [marketTypeID(12)] sortcol(2) sort(1) | daycount(1), offset, count; the
        /// reply repeats that header with the number of rows, then the rows.
        /// </summary>
        private static byte[] Sort(Market m, BinaryReader r, bool market, bool history, Type itemType, Func<Security, int, float> value)
        {
            byte ex = r.ReadByte();
            string type = market ? QuoteCommands.Id(r) : null;
            short sortcol = 0;
            byte sort = 0, days = 1;
            if (history) days = r.ReadByte(); else { sortcol = r.ReadInt16(); sort = r.ReadByte(); }
            int offset = r.ReadInt32(), count = r.ReadInt32();
            var stocks = m.Stocks(ex).Where(s => string.IsNullOrEmpty(type) || type.Trim('0').Length == 0 || s.IndustryCode == type);
            var rows = Sorted(stocks.Select(s => SortRow(m, s, value(s, days))), sortcol, sort).ToList();
            var page = Market.Page(rows, Math.Max(1, offset), count);
            Wire w = new Wire().Byte(ex);
            if (market) w.Id(type);
            if (history) w.Byte(days); else w.Short(sortcol).Byte(sort);
            return Items(w.Int(offset).Int(page.Count), itemType, page);
        }

        /// <summary>
        /// 50041-50045: ex tradeDate sortcol(1) sort(1) offset count; rows sorted by the list's own
        /// figure (column 0), the price (1), the change (2) or the volume (3); count 0 = all.
        /// </summary>
        private static byte[] Board(Market m, BinaryReader r, Type itemType, bool timed, Func<Security, Bar, float[,], object[]> row)
        {
            byte ex = r.ReadByte();
            int date = r.ReadInt32();
            byte sortcol = r.ReadByte(), sort = r.ReadByte();
            int offset = r.ReadInt32(), count = r.ReadInt32();
            if (date != m.TradeDate) return null;
            var rows = m.Stocks(ex).Select(s =>
            {
                Bar day = m.Today(s);
                object[] x = row(s, day, Market.Flow(s.Ticks));
                float key = sortcol == 1 ? day.Close : sortcol == 2 ? Change(s, day) : sortcol == 3 ? day.Volume : (float)x[0];
                return new { key, item = Merge(new { SecurityExchange = s.Exchange, SecurityID = s.Code, SecurityName = s.Name }, x[1]) };
            });
            var sorted = (sort == 1 ? rows.OrderBy(x => x.key) : rows.OrderByDescending(x => x.key)).Select(x => x.item).ToList();
            var page = Market.Page(sorted, Math.Max(1, offset), count <= 0 ? -1 : count);
            return Items(new Wire().Byte(ex).Int(date).Byte(sortcol).Byte(sort).Int(offset).Int(page.Count), itemType, page);
        }

        /// <summary>The members of both objects as one dictionary-backed record.</summary>
        private static object Merge(object a, object b)
        {
            var all = new Dictionary<string, object>();
            foreach (object o in new[] { a, b })
                foreach (var p in o.GetType().GetProperties()) all[p.Name] = p.GetValue(o, null);
            return new Wire.Values(all);
        }

        /// <summary>
        /// 50051, 50052: the pool of the day: a stock joins when its cumulative main net inflow
        /// first turns positive (策略 主力流入), its level by the inflow's share of the amount.
        /// ID "000000" asks for the whole pool; start is the earliest time (HHMMSS).
        /// </summary>
        private static List<object> Pool(Market m, byte ex, string id, int start, int count)
        {
            var pool = new List<object>();
            foreach (Security s in m.Stocks(ex))
            {
                float net = 0, amount = 0;
                foreach (Tick t in s.Ticks)
                {
                    amount += t.Amount;
                    if (Market.SizeOf(t.Amount) <= OrderSize.Large) net += t.Buy ? t.Amount : -t.Amount;
                    if (net > 0 && t.Time >= start)
                    {
                        int level = net / amount > 0.1 ? 3 : net / amount > 0.03 ? 2 : 1;
                        pool.Add(new Wire.Values(new Dictionary<string, object>
                        {
                            { "TradeTime", t.Time }, { "TeamName", Teams[0] }, { "SecurityExchange", s.Exchange }, { "Index", 0 },
                            { "securityID", s.Code }, { "price", t.Price }, { "operlevel", level }, { "flag", "买入" }
                        }));
                        break;
                    }
                }
            }
            pool = pool.OrderBy(p => (int)((Wire.Values)p)["TradeTime"]).ToList();
            for (int i = 0; i < pool.Count; i++) ((Wire.Values)pool[i])["Index"] = i + 1;
            if (id != "000000")
            {
                pool = pool.Where(p => (string)((Wire.Values)p)["securityID"] == id).ToList();
                if (m.Find(ex, id) == null) return null;
            }
            return pool.Take(count < 0 ? int.MaxValue : count).ToList();
        }

        private static int Cross(List<Bar> bars, int i)
        {
            float ma = bars.Skip(i - 5).Take(5).Average(b => b.Close), prev = bars.Skip(i - 6).Take(5).Average(b => b.Close);
            if (bars[i - 1].Close <= prev && bars[i].Close > ma) return 1;
            if (bars[i - 1].Close >= prev && bars[i].Close < ma) return 2;
            return 0;
        }

        private static byte[] Items(Wire w, Type itemType, System.Collections.IList rows)
        {
            typeof(Wire).GetMethod("Items").MakeGenericMethod(itemType).Invoke(w, new object[] { rows });
            return w.ToArray();
        }
    }
}
