/*
 * Loads one comparison curve from a DataTable into a date-sorted list of daily closes, and looks
 * up a close by day. LoadItems takes the security identity from the first row only and adds every
 * row to the same curve. The list is exposed through a getter with no setter, but callers can
 * still change its contents.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 收益率比较里的一条曲线：一只股票或一个指数按日的收盘价。由后台的表（GetStockSet / GetIndexSet：
    /// SecurityExchange、SecurityID、Symbol、TradeDate、LClose）装入。
    /// </summary>
    public class YieldBetweenIndexesAndStocksData
    {
        private List<YieldBetweenIndexesAndStocksDataItem> items = new List<YieldBetweenIndexesAndStocksDataItem>();

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// LoadItems does not set this, so the caller decides whether the curve is an index.
        /// </summary>
        public bool IsIndex { get; set; }

        /// <summary>
        /// 按日期从早到晚
        /// </summary>
        public List<YieldBetweenIndexesAndStocksDataItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// 换成表里的日子；证券由表的第一行给出
        /// </summary>
        public void LoadItems(DataTable dt)
        {
            // Clearing first makes a reload replace the data rather than append to it. An empty
            // table leaves the list empty and keeps the previous identity fields.
            items.Clear();
            if (dt.Rows.Count == 0) return;
            DataRow first = dt.Rows[0];
            SecurityExchange = Convert.ToByte(first["SecurityExchange"]);
            SecurityID = Convert.ToString(first["SecurityID"]);
            Symbol = Convert.ToString(first["Symbol"]);
            foreach (DataRow row in dt.Rows)
            {
                // The time of day is dropped so date lookups match; for example, a 15:00 value is
                // stored at midnight of that day. A DBNull in TradeDate or LClose makes Convert
                // throw.
                items.Add(new YieldBetweenIndexesAndStocksDataItem(Convert.ToDateTime(row["TradeDate"]).Date, Convert.ToDouble(row["LClose"])));
            }
            // Sorting after loading gives earliest-first order whatever the row order in the
            // table. List.Sort is not stable, so rows with the same date may come out in either
            // order.
            items.Sort(delegate(YieldBetweenIndexesAndStocksDataItem a, YieldBetweenIndexesAndStocksDataItem b) { return a.TradeDate.CompareTo(b.TradeDate); });
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// 那一日的条目；那日没有交易时为 null
        /// </summary>
        public YieldBetweenIndexesAndStocksDataItem GetItemByDate(DateTime date)
        {
            // A linear scan that compares against date.Date, so the caller's time of day is
            // ignored. With duplicate dates, the first match in sorted order is returned.
            return items.Find(delegate(YieldBetweenIndexesAndStocksDataItem item) { return item.TradeDate == date.Date; });
        }
    }

    /// <summary>
    /// 一日的收盘价
    /// </summary>
    public class YieldBetweenIndexesAndStocksDataItem
    {
        private readonly DateTime tradeDate;
        private readonly double lClose;

        public YieldBetweenIndexesAndStocksDataItem(DateTime tradeDate, double lClose)
        {
            this.tradeDate = tradeDate;
            this.lClose = lClose;
        }

        public DateTime TradeDate
        {
            get { return tradeDate; }
        }

        public double LClose
        {
            get { return lClose; }
        }
    }
}
