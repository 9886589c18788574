/*
 * Turns the market data loaded in a JData into display rows for grids. Stock rows combine static,
 * financial and live quote figures, and index rows hold plain quote figures. Both initialisers
 * walk data.SecurityList and pass each key to the static row builders. The builders look the
 * security up by exchange in JData's static, finance and market-data lists. Stock rows build up in
 * the lazily created StockRows list, while index rows go into a new list returned to the caller.
 */
using System; 
using System.Collections.Generic;
using System.Reflection;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    public class ColumnValueCalculate
    {
        /// <summary>
        /// Source of the security list; when it is null, both initialisers produce nothing.
        /// </summary>
        private JData data = null;
        private IList<JStockRow> stockRows = null;

        public ColumnValueCalculate(JData data)
        {
            this.data = data;
        }


        /// <summary>
        /// Created on first read and kept for the object's lifetime; rows are only ever appended,
        /// never cleared here.
        /// </summary>
        public IList<JStockRow> StockRows
        {
            get
            {
                if (null == stockRows)
                {
                    stockRows = new List<JStockRow>();
                }
                return stockRows;
            }
        }

        private void InitJTableAttributeValue(Type type)
        {

            PropertyInfo[] propertys = type.GetProperties();

            foreach (PropertyInfo property in propertys)
            {
                object[] attributes = property.GetCustomAttributes(typeof(JTableColumnAttribute), true);
                if (attributes.Length == 1)
                {
                    JTableColumnAttribute attribute = attributes[0] as JTableColumnAttribute;

                    if (type == typeof(JStockRow))
                    {
                        JStockRow stockRow = new JStockRow();
                        stockRow.value.Add(attribute.ColumnName, null); 
                    }
                }
            }
        }

        /// <summary>
        /// 初始化表grid的值
        /// </summary>
        public void InitGridValue()
        {
            if (null == data)
            {
                return;
            }

            IList<SecurityData> listPks = data.SecurityList;

            JStockRow row;
            // Each call appends one row per security in list order, so calling InitGridValue twice
            // leaves every security listed twice.
            foreach (SecurityData pk in listPks)
            {
                row = GetJStockRow(pk, data);
                StockRows.Add(row);
            }
        }


        /// <summary>
        /// 初始化指数
        /// </summary>
        public IList<JIndexRow> InitIndexRows()
        {
            // A fresh list is built on each call, and unlike the stock rows it is not kept in this
            // object.
            IList<JIndexRow> rows = new List<JIndexRow>();
            if (null == data)
            {
                return rows;
            }

            IList<SecurityData> listSds = data.SecurityList;

            JIndexRow row;
            foreach (SecurityData sd in listSds)
            {
                row = GetJIndexRow(sd, data);
                rows.Add(row);
            }

            return rows;
        }

        /// <summary>
        /// 获取个股列表指定列的值
        /// </summary>
        /// <param name="pk">证券标识</param>
        /// <param name="jdata">所有数据</param>
        /// <returns>个股行对象</returns>
        public static JStockRow GetJStockRow(SecurityData pk, JData jdata)
        {
            // The static and finance entries are keyed by security ID within the exchange, while
            // market data is keyed by the full SecurityData key.
            SecurityStaticInfo stati = jdata[pk.SecurityExchange].StaticInfoList[pk.SecurityID];
            SecurityFinancialInfo finai = jdata[pk.SecurityExchange].FinanceInfoList[pk.SecurityID];
            MarketData mdt = jdata[pk.SecurityExchange].MarketDataList[pk];

            JStockRow stkRow = new JStockRow();

            stkRow.SecurityExchange = pk.SecurityExchange;
            stkRow.SecurityId = pk.SecurityID;

            stkRow.Symbol = stati.Symbol;
            // Both change fields drop to 0 when there is no previous close or no last price, which
            // also avoids dividing by zero; with a previous close of 10.00 and a last price of
            // 11.00, UpRange is (11.00 - 10.00) / 10.00 * 100 = 10 and DownRange is 1.00.
            stkRow.UpRange = (stati.PrevClosePx == 0 || mdt.LastPx == 0) ? 0 : (mdt.LastPx - stati.PrevClosePx) / stati.PrevClosePx * 100f;
            stkRow.DownRange = (stati.PrevClosePx == 0 || mdt.LastPx == 0) ? 0 : mdt.LastPx - stati.PrevClosePx;
            stkRow.NowPrice = mdt.LastPx;
            // Convert.ToInt32 throws OverflowException if the traded volume is outside the int
            // range; the same holds for the bid and offer totals below.
            stkRow.TotalVolumeTraded = Convert.ToInt32(mdt.TotalVolumeTraded);
            // Volume as a percentage of float shares, forced to 0 when the float share count is 0.
            stkRow.TurnOverRate = (finai.PublicFloatShareQty == 0) ? 0 : mdt.TotalVolumeTraded / (finai.PublicFloatShareQty) * 100f;
            // Convert.ToDecimal throws OverflowException if the scaled value is NaN or infinite,
            // so the calculator must return a finite number.
            decimal value = Convert.ToDecimal(jdata.Calc.GetCirculateTotalPrice(pk.SecurityExchange, pk.SecurityID) / 1000000f);
            stkRow.CirculateTotalPrice = Decimal.ToSingle(value);
            stkRow.YPrice = stati.PrevClosePx;
            stkRow.OPrice = mdt.OpenPx;
            stkRow.HPrice = mdt.HighPx;
            stkRow.LPrice = mdt.LowPx;
            stkRow.DBuyTotal = Convert.ToInt32(mdt.TotalBidQty);
            stkRow.DSellTotal = Convert.ToInt32(mdt.TotalOfferQty);
            // An empty bid or offer array yields 0 instead of indexing past its end.
            stkRow.DBuyPrice = (mdt.Bids.Length == 0) ? 0 : mdt.Bids[0].Price;
            stkRow.DSellPrice = (mdt.Offers.Length == 0) ? 0 : mdt.Offers[0].Price;
            value = Convert.ToDecimal(mdt.TotalValueTraded / 10000f);
            stkRow.TotalValueTraded = Decimal.ToSingle(value);
            stkRow.NumTrades = mdt.NumTrades;
            stkRow.TotalBuy = mdt.TotalBuy;
            stkRow.TotalSell = mdt.TotalSell;
            stkRow.QRatio = jdata.Calc.GetQRatio(pk.SecurityExchange, pk.SecurityID);
            stkRow.DRatio = jdata.Calc.GetDRatio(pk.SecurityExchange, pk.SecurityID) * 100f;
            // AM is the day's high-low spread as a percentage of the previous close, 0 when that
            // close is 0; a high of 10.50 and a low of 9.90 against 10.00 give 6.
            stkRow.AM = (stati.PrevClosePx == 0) ? 0 : (mdt.HighPx - mdt.LowPx) / (stati.PrevClosePx) * 100f;
            stkRow.Hand = mdt.TotalVolumeTraded / 100f;
            value = Convert.ToDecimal(jdata.Calc.GetTotalPrice(pk.SecurityExchange, pk.SecurityID) / 1000000f);
            stkRow.TotalPrice = Decimal.ToSingle(value);
            // Energy is buy volume minus sell volume as a percentage of total traded volume,
            // guarded against a volume of 0.
            stkRow.Energy = (mdt.TotalVolumeTraded == 0) ? 0 : (mdt.TotalBuy - mdt.TotalSell) / mdt.TotalVolumeTraded * 100f;
            stkRow.ReportDate = finai.ReportDate;
            stkRow.PERadio = jdata.Calc.GetPERadio(pk.SecurityExchange, pk.SecurityID);

            // This condition reads the instrument type from the global Custom.Data, not from
            // jdata; only STOCKB securities on ExchangeOfSHA get PERadio multiplied by 6.8.
            if (pk.SecurityExchange == Const.ExchangeOfSHA && Custom.Data[pk.SecurityExchange].StaticInfoList[pk.SecurityID].InstrumentType == InstrumentType.STOCKB)
            {
                stkRow.PERadio = stkRow.PERadio * 6.8f;
            }

            // Share counts are divided by 100 and money amounts by 10,000, the same divisors used
            // for Hand and TotalValueTraded above.
            stkRow.OutStandingShares = finai.OutStandingShares / 100f;
            stkRow.PublicFloatShareQty = finai.PublicFloatShareQty / 100f;
            stkRow.TotalProperty = finai.TotalProperty / 10000f;
            stkRow.FlowProperty = finai.FlowProperty / 10000f;
            stkRow.AvgValuePerShare = finai.AvgValuePerShare;
            stkRow.MainIncoming = finai.MainIncoming / 10000f;
            stkRow.TotalProfit = finai.TotalProfit / 10000f;
            stkRow.NetProfit = finai.NetProfit / 10000f;
            stkRow.TotalHolders = finai.TotalHolders;
            stkRow.EarningPerShare = finai.EarningPerShare;
            stkRow.CurrentRatio = finai.CurrentRatio;
            stkRow.QuickMovingRatio = finai.QuickMovingRatio;

            return stkRow;
        }

        /// <summary>
        /// 获取指数
        /// </summary>
        /// <param name="sd">证券标识</param>
        /// <param name="jdata">所有数据</param>
        /// <returns>指数行对象</returns>
        public static JIndexRow GetJIndexRow(SecurityData sd, JData jdata)
        {
            // Index rows use only static and market data, with no finance lookup, no zero guards
            // and no unit scaling; volume is widened to long via Convert.ToInt64.
            JIndexRow row = new JIndexRow();

            SecurityStaticInfo stati = jdata[sd.SecurityExchange].StaticInfoList[sd.SecurityID];

            MarketData mdt = jdata[sd.SecurityExchange].MarketDataList[sd];
            row.SecurityId = sd.SecurityID;
            row.SecurityExchange = sd.SecurityExchange;
            row.Symbol = stati.Symbol;
            row.HPrice = mdt.HighPx;
            row.LastPrice = mdt.LastPx;
            row.LPrice = mdt.LowPx;
            row.OPrice = mdt.OpenPx;
            row.TotalValueTraded = mdt.TotalValueTraded;
            row.TotalVolumeTraded = Convert.ToInt64(mdt.TotalVolumeTraded);
            row.YPrice = stati.PrevClosePx;

            return row;
        }
    }
}
