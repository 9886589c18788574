// Stand-in for the back-end's IStatisticsAnalysis, continued: 股东监测 (the QFII holders of the
// holders table, one row per report of a holder and a share) and 席位分析 (the seats table of the
// seat list: a buy above the sell is a long trade, succeeding when the next trade day rises; a
// sell above the buy is a short one, succeeding when it falls).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace StandInServer.BackEnd
{
    public partial class StatisticsAnalysis
    {
        #region 股东监测
        /// <summary>
        /// One record per report of a holder and a share it holds or has just left (持股 0, 退出),
        /// for the (holder, share, report date) that where takes. The holder's first report has no
        /// change (持有).
        /// </summary>
        private DataTable HolderRecords(Func<string, Security, int, bool> where)
        {
            DataTable table = Db.NewTable("HolderRecords", "股东名称", "股票代码", "交易所:y", "股票名称", "报告期:i", "持股数（万股）:d", "持股变动（万股）:d", "占流通股比例（%）:d", "变动类型");
            foreach (IGrouping<string, DataRow> holder in db.Rows("holders").GroupBy(r => (string)r["holder"]))
            {
                List<int> dates = holder.Select(r => (int)r["date"]).Distinct().OrderBy(d => d).ToList();
                foreach (IGrouping<string, DataRow> share in holder.GroupBy(r => Db.Key((byte)(int)r["exchange"], (string)r["code"])))
                {
                    Security s = db.Find((byte)(int)share.First()["exchange"], (string)share.First()["code"]);
                    double before = 0;
                    for (int i = 0; i < dates.Count; i++)
                    {
                        double hold = D(share.FirstOrDefault(r => (int)r["date"] == dates[i]), "hold");
                        if ((hold > 0 || before > 0) && where(holder.Key, s, dates[i]))
                        {
                            string type = i == 0 ? "持有" : before == 0 ? "新进" : hold == 0 ? "退出" : hold > before ? "增持" : hold < before ? "减持" : "不变";
                            table.Rows.Add(holder.Key, s.Code, s.Exchange, s.Name, dates[i], R(hold), i == 0 ? (object)DBNull.Value : R(hold - before), Ratio(hold, FloatShares(s)), type);
                        }
                        before = hold;
                    }
                }
            }
            table.DefaultView.Sort = "报告期 DESC, 股东名称";
            return table.DefaultView.ToTable();
        }

        private static Func<DataRow, bool> Between(int begin, int end)
        {
            return r => (int)r["date"] >= begin && (int)r["date"] <= end;
        }

        public DataTable GetWholeHoldersInformationList()
        {
            DataTable table = Db.NewTable("WholeHolders", "股东名称", "持股只数:i", "持股总数（万股）:d", "持股市值（万元）:d", "最新报告期:i");
            foreach (IGrouping<string, DataRow> holder in db.Rows("holders").GroupBy(r => (string)r["holder"]))
            {
                int last = holder.Max(r => (int)r["date"]);
                List<DataRow> held = holder.Where(r => (int)r["date"] == last).ToList();
                double value = held.Sum(r => D(r, "hold") * Close(db.Find((byte)(int)r["exchange"], (string)r["code"]), last));
                table.Rows.Add(holder.Key, held.Count, R(held.Sum(r => D(r, "hold"))), R(value), last);
            }
            table.DefaultView.Sort = "持股市值（万元） DESC";
            return table.DefaultView.ToTable();
        }

        public DataTable GetLatestHoldersInformationList(int begin, int end)
        {
            return HolderRecords((holder, s, date) => date >= begin && date <= end);
        }

        public IList<string> GetHoldersList()
        {
            return db.Rows("holders").Select(r => (string)r["holder"]).Distinct().ToList();
        }

        public DataTable GetStocksListByHolder(string holderName, int begin, int end)
        {
            return HolderRecords((holder, s, date) => holder == holderName && date >= begin && date <= end);
        }

        public IList<string> GetStocksList()
        {
            return db.Rows("holders").Select(r => db.Find((byte)(int)r["exchange"], (string)r["code"]).Name).Distinct().ToList();
        }

        /// <summary>
        /// The holders' records of the share named (or coded) name in [begin, end]: all of them
        /// when record is set, else the last one of each holder.
        /// </summary>
        public DataTable GetRecordsListByStockName(string name, int begin, int end, bool record)
        {
            DataTable table = HolderRecords((holder, s, date) => (s.Name == name || s.Code == name) && date >= begin && date <= end);
            if (record) return table;
            DataTable last = table.Clone();
            foreach (DataRow row in table.Rows.Cast<DataRow>().GroupBy(r => (string)r["股东名称"]).Select(g => g.First()))
            {
                last.ImportRow(row);
            }
            return last;
        }
        #endregion

        #region 席位分析
        /// <summary>
        /// The seat's rows: the seat named exactly, else the first whose name contains seatName.
        /// </summary>
        private List<DataRow> SeatRows(string seatName)
        {
            List<DataRow> rows = db.Rows("seats").ToList();
            string seat = rows.Select(r => (string)r["seat"]).FirstOrDefault(n => n == seatName)
                ?? rows.Select(r => (string)r["seat"]).FirstOrDefault(n => !string.IsNullOrEmpty(seatName) && n.Contains(seatName));
            return rows.Where(r => (string)r["seat"] == seat).ToList();
        }

        private static bool IsLong(DataRow r)
        {
            return D(r, "buy") > D(r, "sell");
        }

        private static bool IsShort(DataRow r)
        {
            return D(r, "sell") > D(r, "buy");
        }

        private Security SeatStock(DataRow r)
        {
            return db.Find((byte)(int)r["exchange"], (string)r["code"]);
        }

        /// <summary>
        /// The change of the listed share on the next trade day; DBNull when there is none yet.
        /// </summary>
        private object NextPct(DataRow r)
        {
            int next = db.TradeDates.FirstOrDefault(d => d > (int)r["date"]);
            return next == 0 ? DBNull.Value : Pct(SeatStock(r), next, 1);
        }

        /// <summary>
        /// 做多次数, 做多成功率, 做空次数, 做空成功率 of some rows.
        /// </summary>
        private object[] LongShort(List<DataRow> rows)
        {
            List<DataRow> longs = rows.Where(IsLong).ToList(), shorts = rows.Where(IsShort).ToList();
            return new object[] { longs.Count, Ratio(longs.Count(r => Num(NextPct(r)) > 0), longs.Count), shorts.Count, Ratio(shorts.Count(r => Num(NextPct(r)) < 0), shorts.Count) };
        }

        public DataTable GetSeatsList()
        {
            DataTable table = Db.NewTable("Seats", "席位代码", "营业部名称", "上榜次数:i");
            foreach (IGrouping<string, DataRow> seat in db.Rows("seats").GroupBy(r => (string)r["seat"]).OrderByDescending(g => g.Count()))
            {
                table.Rows.Add(seat.First()["seatid"], seat.Key, seat.Count());
            }
            return table;
        }

        public DataTable GetIndexBuySellSetBySeat(string seatName)
        {
            DataTable table = Db.NewTable("SeatIndex", "席位代码", "营业部名称", "累计操作次数:i", "做多次数:i", "做多成功率:d", "做空次数:i", "做空成功率:d");
            List<DataRow> rows = SeatRows(seatName);
            if (rows.Count > 0)
            {
                object[] ls = LongShort(rows);
                table.Rows.Add(rows[0]["seatid"], rows[0]["seat"], rows.Count, ls[0], ls[1], ls[2], ls[3]);
            }
            return table;
        }

        /// <summary>
        /// The shares of the seat: 股票代码, 股票名称, 操作次数, 累计操作金额（元）, 做多次数, 做多成功率.
        /// </summary>
        private DataTable SeatStocks(string seatName)
        {
            DataTable table = Db.NewTable("SeatStocks", "股票代码", "股票名称", "操作次数:i", "累计操作金额（元）:d", "做多次数:i", "做多成功率:d");
            foreach (IGrouping<string, DataRow> share in SeatRows(seatName).GroupBy(r => Db.Key((byte)(int)r["exchange"], (string)r["code"])))
            {
                Security s = SeatStock(share.First());
                object[] ls = LongShort(share.ToList());
                table.Rows.Add(s.Code, s.Name, share.Count(), R(share.Sum(r => D(r, "buy") + D(r, "sell")) * 10000), ls[0], ls[1]);
            }
            return table;
        }

        public DataTable GetMostStocksBySeat(string seatName)
        {
            DataTable table = SeatStocks(seatName);
            table.DefaultView.Sort = "操作次数 DESC, 累计操作金额（元） DESC";
            return table.DefaultView.ToTable();
        }

        public DataTable GetSuccessStocksBySeat(string seatName)
        {
            DataTable table = SeatStocks(seatName);
            table.DefaultView.RowFilter = "做多次数 > 0";
            table.DefaultView.Sort = "做多成功率 DESC, 做多次数 DESC";
            return table.DefaultView.ToTable();
        }

        public DataTable GetLatestStocksBySeat(string seatName, int begin, int end)
        {
            DataTable table = Db.NewTable("SeatLatest", "股票代码", "股票名称", "操作次数:i", "做多次数:i", "做空次数:i", "累计净买入金额（万元）:d");
            foreach (IGrouping<string, DataRow> share in SeatRows(seatName).Where(Between(begin, end)).OrderByDescending(r => (int)r["date"])
                .GroupBy(r => Db.Key((byte)(int)r["exchange"], (string)r["code"])))
            {
                Security s = SeatStock(share.First());
                table.Rows.Add(s.Code, s.Name, share.Count(), share.Count(IsLong), share.Count(IsShort), R(share.Sum(r => D(r, "buy") - D(r, "sell"))));
            }
            return table;
        }

        public DataTable GetStocksBySeat(string seatName, int begin, int end)
        {
            DataTable table = Db.NewTable("SeatStocksByDate", "日期:i", "股票代码", "股票名称", "买入金额（万元）:d", "卖出金额（万元）:d", "净买入（万元）:d", "次日涨跌幅（%）:d");
            foreach (DataRow r in SeatRows(seatName).Where(Between(begin, end)).OrderByDescending(r => (int)r["date"]))
            {
                Security s = SeatStock(r);
                table.Rows.Add(r["date"], s.Code, s.Name, D(r, "buy"), D(r, "sell"), R(D(r, "buy") - D(r, "sell")), NextPct(r));
            }
            return table;
        }

        /// <summary>
        /// The ten seats with two long trades or more, by long success rate, then net buy.
        /// </summary>
        private List<IGrouping<string, DataRow>> StarSeats()
        {
            return db.Rows("seats").GroupBy(r => (string)r["seat"]).Where(g => g.Count(IsLong) >= 2)
                .OrderByDescending(g => Num(LongShort(g.ToList())[1])).ThenByDescending(g => g.Sum(r => D(r, "buy") - D(r, "sell"))).Take(10).ToList();
        }

        public DataTable GetStartSeatsList()
        {
            DataTable table = Db.NewTable("StarSeats", "序号:i", "席位代码", "营业部名称", "上榜次数:i", "做多次数:i", "做多成功率:d", "净买入（万元）:d");
            int rank = 0;
            foreach (IGrouping<string, DataRow> seat in StarSeats())
            {
                object[] ls = LongShort(seat.ToList());
                table.Rows.Add(++rank, seat.First()["seatid"], seat.Key, seat.Count(), ls[0], ls[1], R(seat.Sum(r => D(r, "buy") - D(r, "sell"))));
            }
            return table;
        }

        /// <summary>
        /// The shares the star seats traded on their latest day on the list.
        /// </summary>
        public DataTable GetStartStocksList()
        {
            DataTable table = Db.NewTable("StarStocks", "日期:i", "营业部名称", "股票代码", "股票名称", "买入金额（万元）:d", "卖出金额（万元）:d");
            foreach (IGrouping<string, DataRow> seat in StarSeats())
            {
                int last = seat.Max(r => (int)r["date"]);
                foreach (DataRow r in seat.Where(r => (int)r["date"] == last))
                {
                    Security s = SeatStock(r);
                    table.Rows.Add(last, seat.Key, s.Code, s.Name, D(r, "buy"), D(r, "sell"));
                }
            }
            table.DefaultView.Sort = "日期 DESC";
            return table.DefaultView.ToTable();
        }
        #endregion
    }
}
