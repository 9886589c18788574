/*
 * StockCalc turns the raw quote, static and finance records held in a shared JData object into the
 * figures a quote screen shows for one security, such as price changes, turnover, market value,
 * bid/offer ratios and P/E. Every method first indexes jdata by the exchange byte and then looks
 * up the security ID in MarketDataList, StaticInfoList or FinanceInfoList, or in the
 * PublicFloatShare table. Nothing is cached, so each call reads whatever values jdata holds at
 * that moment, and one method that reads several fields can mix values if jdata changes between
 * reads. The methods do not call one another. Several formulas fall back to the previous close
 * when the last price is 0, and others return 0 instead of dividing by zero. A number of members
 * return a constant 0 and do not read jdata at all.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class StockCalc : IStockCalc
    {
        /// <summary>
        /// The one source for every lookup, shared by reference with whoever passed it in; the
        /// class never replaces it after construction.
        /// </summary>
        private JData jdata = null;

        /// <summary>
        /// The reference is stored without a null check, so a null JData only fails on the first
        /// method call, not here.
        /// </summary>
        public StockCalc(JData jdata)
            : base()
        {
            this.jdata = jdata;
        }

        #region IStockCalc 成员

        /// <summary>
        /// 涨幅
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetUpRange(byte securityExchange, string securityID)
        {
            // Returns a fraction, not a percent: with PrevClosePx 10 and LastPx 10.5 it gives
            // (10.5 - 10) / 10 = 0.05. It returns 0 when either price is 0, which covers a missing
            // previous close (no divide by zero) and a security with no trade yet.
            return (this.jdata[securityExchange].StaticInfoList[securityID].PrevClosePx == 0 || jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0) ? 0 : (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx - jdata[securityExchange].StaticInfoList[securityID].PrevClosePx) / jdata[securityExchange].StaticInfoList[securityID].PrevClosePx;
        }

        /// <summary>
        /// 跌幅
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDownRange(byte securityExchange, string securityID)
        {
            // Unlike GetUpRange this returns the price difference itself and does not divide by
            // the previous close: LastPx 9.6 against PrevClosePx 10 gives -0.4. Only LastPx is
            // checked for 0, so a zero previous close yields LastPx unchanged.
            return (jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LastPx == 0) ? 0 : (jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LastPx - jdata[securityExchange].StaticInfoList[securityID].PrevClosePx);
        }

        /// <summary>
        /// 现价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNowPrice(byte securityExchange, string securityID)
        {
            // Returned as stored, so 0 comes back when LastPx is 0; other methods here read that 0
            // as "no trade yet" and fall back to PrevClosePx.
            return jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx;
        }

        /// <summary>
        /// 总量
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalVolumeTraded(byte securityExchange, string securityID)
        {
            // Raw share count; GetHand, GetEnergy and the first GetTurnOverRate overload all
            // divide or compare against this same field.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalVolumeTraded;
        }

        /// <summary>
        /// 换手率
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTurnOverRate(byte securityExchange, string securityID)
        {
            // Each step of the float share lookup may yield null, and any null, like a zero float
            // quantity, ends in the 0 at the bottom rather than an exception.
            FloatShare fs = this.jdata.PublicFloatShare;
            if (null != fs)
            {
                FloatShareItem fsi = fs[securityExchange, securityID];
                if (null != fsi)
                {
                    // The float share entry is chosen by the OrigDate of the exchange's
                    // MarketOverview, so the share count used is the one recorded for the current
                    // market date rather than the latest one.
                    FloagShareChangedItem item = fsi[jdata[securityExchange].MarketOverview.OrigDate];
                    if (null != item)
                    {
                        float qty = item.FloatQty;
                        // Guards the division below; a float quantity of 0 makes the method return
                        // 0.
                        if (qty != 0)
                        {
                            // Gives a fraction: 2,000,000 shares traded against a FloatQty of
                            // 50,000,000 returns 0.04.
                            return jdata[securityExchange].MarketDataList[securityExchange, securityID].TotalVolumeTraded / qty;
                        }
                    }
                }
            }
            // Reached when PublicFloatShare, the security's entry, the dated change item or the
            // quantity is missing or zero.
            return 0;
        }

        /// <summary>
        /// 换手率
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <param name="volumn"></param>
        /// <returns></returns>
        public float GetTurnOverRate(byte securityExchange, string securityID, float volumn)
        {
            // Same lookup chain as the other overload, but the volume comes from the caller
            // instead of MarketDataList.
            FloatShare fs = this.jdata.PublicFloatShare;
            if (null != fs)
            {
                FloatShareItem fsi = fs[securityExchange, securityID];
                if (null != fsi)
                {
                    FloagShareChangedItem item = fsi[jdata[securityExchange].MarketOverview.OrigDate];
                    if (null != item)
                    {
                        float qty = item.FloatQty;
                        if (qty != 0)
                        {
                            // Unlike the other overload this scales to a percent: volumn 2,000,000
                            // over FloatQty 50,000,000 gives 4, not 0.04.
                            return volumn / qty * 100;
                        }
                    }
                }
            }
            // Returned whenever any link of the float share chain is null or the quantity is 0.
            return 0;
        }

        /// <summary>
        /// 流通总值
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetCirculateTotalPrice(byte securityExchange, string securityID)
        {
            // Circulating value is price times PublicFloatShareQty; when LastPx is 0 PrevClosePx
            // is used instead, so before the first trade the value is based on the previous close.
            return (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0 ? jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * jdata[securityExchange].FinanceInfoList[securityID].PublicFloatShareQty : jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx * jdata[securityExchange].FinanceInfoList[securityID].PublicFloatShareQty);
        }

        /// <summary>
        /// 昨日收价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetYPrice(byte securityExchange, string securityID)
        {
            // Read from StaticInfoList, not from live market data; GetUpRange, GetDownRange, GetAM
            // and the valuation methods all use this same field as their base or fallback.
            return jdata[securityExchange].StaticInfoList[securityID].PrevClosePx;
        }

        /// <summary>
        /// 开盘价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetOPrice(byte securityExchange, string securityID)
        {
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].OpenPx;
        }

        /// <summary>
        /// 最高价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHPrice(byte securityExchange, string securityID)
        {
            // The day's high as stored; GetAM subtracts GetLPrice's field from it.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].HighPx;
        }

        /// <summary>
        /// 最低价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetLPrice(byte securityExchange, string securityID)
        {
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LowPx;
        }

        /// <summary>
        /// 委买量
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDBuyTotal(byte securityExchange, string securityID)
        {
            // Same field GetDRatio reads as its buy side.
            return jdata[securityExchange].MarketDataList[securityExchange, securityID].TotalBidQty;
        }

        /// <summary>
        /// 委买均价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDBuyAveragePrice(byte securityExchange, string securityID)
        {
            // Passed through as supplied by the market data record; no averaging is done here.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].WeightedAvgBidPx;
        }

        /// <summary>
        /// 委卖量
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDSellTotal(byte securityExchange, string securityID)
        {
            // Same field GetDRatio reads as its sell side.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalOfferQty;
        }

        /// <summary>
        /// 委卖均价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDSellAveragePrice(byte securityExchange, string securityID)
        {
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].WeightedAvgOfferPrice;
        }

        /// <summary>
        /// 委买价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDBuyPrice(byte securityExchange, string securityID)
        {
            // Takes the price of the first entry in Bids and returns 0 when the array is empty, so
            // an empty book reads as a price of 0.
            return this.jdata[securityExchange].MarketDataList[securityExchange, securityID].Bids.Length == 0 ? 0 : this.jdata[securityExchange].MarketDataList[securityExchange, securityID].Bids[0].Price;
        }

        /// <summary>
        /// 委卖价
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDSellPrice(byte securityExchange, string securityID)
        {
            // The offer side mirror of GetDBuyPrice: the first Offers entry's price, or 0 when
            // there are no offers.
            return this.jdata[securityExchange].MarketDataList[securityExchange, securityID].Offers.Length == 0 ? 0 : this.jdata[securityExchange].MarketDataList[securityExchange, securityID].Offers[0].Price;
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalValueTraded(byte securityExchange, string securityID)
        {
            // Cumulative traded value as stored, converted to float by the return.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalValueTraded;
        }

        /// <summary>
        /// 今日笔数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNumTrades(byte securityExchange, string securityID)
        {
            // This reads NumTrades, the trade count of the day.
            return this.jdata[securityExchange].MarketDataList[securityExchange, securityID].NumTrades;
        }

        /// <summary>
        /// 买进笔数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalBuy(byte securityExchange, string securityID)
        {
            // Read as stored; GetEnergy subtracts TotalSell from this same field.
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalBuy;
        }

        /// <summary>
        /// 卖出笔数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalSell(byte securityExchange, string securityID)
        {
            return jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalSell;
        }

        /// <summary>
        /// 量比
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetQRatio(byte securityExchange, string securityID)
        {
            // QRatio arrives already computed in the market data record; this method does no
            // arithmetic.
            return jdata[securityExchange].MarketDataList[securityExchange, securityID].QRatio;
        }

        /// <summary>
        /// 测锐比
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetDRatio(byte securityExchange, string securityID)
        {
            // Both totals start at 0 and are then overwritten from the bid and offer quantities.
            float totalDBuy = 0;
            float totalDSell = 0;

            totalDBuy = jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalBidQty;
            totalDSell = jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalOfferQty;

            // Yields a value between -1 and 1 for non-negative quantities: 300 bid against 100
            // offered gives (300 - 100) / 400 = 0.5. Returns 0 only when both sides are 0.
            return (totalDBuy == 0 && totalDSell == 0) ? 0 : (totalDBuy - totalDSell) / (totalDBuy + totalDSell);
        }

        /// <summary>
        /// 振幅
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetAM(byte securityExchange, string securityID)
        {
            // Amplitude as a fraction of the previous close: HighPx 11, LowPx 9.8 and PrevClosePx
            // 10 give 1.2 / 10 = 0.12. A zero previous close returns 0 instead of dividing.
            return jdata[securityExchange].StaticInfoList[securityID].PrevClosePx == 0 ? 0 : (jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].HighPx - jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LowPx) / jdata[securityExchange].StaticInfoList[securityID].PrevClosePx;
        }

        /// <summary>
        /// 手
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHand(byte securityExchange, string securityID)
        {
            //股数/100=手数
            return jdata[securityExchange].MarketDataList[securityExchange, securityID].TotalVolumeTraded / 100;
        }

        /// <summary>
        /// 总值
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalPrice(byte securityExchange, string securityID)
        {
            // Total market value is price times OutStandingShares, using PrevClosePx when LastPx
            // is 0. With LastPx 10 and 1,000,000 shares the result is 10,000,000.
            return (this.jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LastPx == 0) ? this.jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * this.jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares : this.jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].LastPx * this.jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares;
        }

        /// <summary>
        /// 内外盘比
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetEnergy(byte securityExchange, string securityID)
        {
            // (TotalBuy - TotalSell) divided by TotalVolumeTraded, with 0 returned when the volume
            // is 0 so the division never sees a zero divisor.
            return (jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalVolumeTraded == 0) ? 0 : (jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalBuy - jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalSell) / jdata[securityExchange].MarketDataList[new SecurityData(securityExchange, securityID)].TotalVolumeTraded;
        }

        /// <summary>
        /// 最近财报日期
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public int GetReportDate(byte securityExchange, string securityID)
        {
            // Returns the stored ReportDate integer; GetPERadio parses the same field to choose
            // its annualizing factor.
            return this.jdata[securityExchange].FinanceInfoList[securityID].ReportDate;
        }

        /// <summary>
        /// 财报连续增长期数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public int GetProStore(byte securityExchange, string securityID)
        {
            // Returns 0 for any exchange or ID without touching jdata, even for securities with no
            // entries.
            return 0;
        }

        /// <summary>
        /// 每股收益
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetEarningPerShare(byte securityExchange, string securityID)
        {
            // Read directly from FinanceInfoList; it is not recomputed from NetProfit and
            // OutStandingShares.
            return jdata[securityExchange].FinanceInfoList[securityID].EarningPerShare;
        }

        /// <summary>
        /// 最新消息日期
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public int GetUpdateDate(byte securityExchange, string securityID)
        {
            // Reads ReportDate, the same field GetReportDate returns, so both methods always give
            // the same number.
            return this.jdata[securityExchange].FinanceInfoList[securityID].ReportDate;
        }

        /// <summary>
        /// 股东权益
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetStockHolderMoney(byte securityExchange, string securityID)
        {
            // Constant 0 for every security; no finance field is read.
            return 0;
        }

        /// <summary>
        /// 净利润(万)
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNetProfit(byte securityExchange, string securityID)
        {
            // Returned as stored; GetPERadio divides by this same field after annualizing it.
            return jdata[securityExchange].FinanceInfoList[securityID].NetProfit;
        }

        /// <summary>
        /// 每股净资产
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNetProperty(byte securityExchange, string securityID)
        {
            // Passed through from FinanceInfoList's AvgValuePerShare field.
            return jdata[securityExchange].FinanceInfoList[securityID].AvgValuePerShare;
        }

        /// <summary>
        /// 净资产收益率
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNetPropertyEaringRate(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 未分配利润
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetNoAssignShare(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 现金流量
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetFlowMoney(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 增值账户
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetValueAccount(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 主营业务收入
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetMainProfit(byte securityExchange, string securityID)
        {
            // Also the numerator in GetMainProfitRate.
            return jdata[securityExchange].FinanceInfoList[securityID].MainProfit;
        }

        /// <summary>
        /// 主营业务收入增长率
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetMainProfitRate(byte securityExchange, string securityID)
        {
            // Ratio of MainProfit to MainIncoming, such as 200 over 1,000 giving 0.2; a zero
            // MainIncoming returns 0.
            return jdata[securityExchange].FinanceInfoList[securityID].MainIncoming == 0 ? 0 : jdata[securityExchange].FinanceInfoList[securityID].MainProfit / jdata[securityExchange].FinanceInfoList[securityID].MainIncoming;
        }

        /// <summary>
        /// 主营利润
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetMainIncoming(byte securityExchange, string securityID)
        {
            // Also the divisor in GetMainProfitRate.
            return jdata[securityExchange].FinanceInfoList[securityID].MainIncoming;
        }

        /// <summary>
        /// 总资产(万)
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetTotalProperty(byte securityExchange, string securityID)
        {
            // Passed through as stored.
            return jdata[securityExchange].FinanceInfoList[securityID].TotalProperty;
        }

        /// <summary>
        /// P/E
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetPERadio(byte securityExchange, string securityID)
        {
            // A ReportDate of 0 means no finance report, and the method returns 0 without parsing.
            if (jdata[securityExchange].FinanceInfoList[securityID].ReportDate != 0)
            {
                // Takes the four digits after the first four as a month-day number, so 20230630
                // yields 630. ReportDate must have at least eight digits, or Substring throws
                // ArgumentOutOfRangeException.
                string Date = jdata[securityExchange].FinanceInfoList[securityID].ReportDate.ToString().Substring(4, 4);
                // Leading zeros drop out here: "0331" becomes 331, which the thresholds below
                // compare against.
                int d = Convert.ToInt32(Date);
                // Reports up to 331 cover one quarter of profit, so NetProfit is multiplied by 4
                // to get a full-year figure.
                if (d <= 331)
                {
                    // Price times OutStandingShares over annualized profit, times 100, with
                    // PrevClosePx used when LastPx is 0. For example LastPx 10, 1,000,000 shares
                    // and NetProfit 250,000 give 10,000,000 / 1,000,000 * 100 = 1000.
                    return jdata[securityExchange].FinanceInfoList[securityID].NetProfit == 0 ? 0 : (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0 ? jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 4) * 100 : jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 4) * 100);
                }
                else if (d > 331 && d <= 630)
                {
                    // Dates after 331 and up to 630 double NetProfit. With the same price and
                    // shares and NetProfit 500,000, this also gives 1000.
                    return jdata[securityExchange].FinanceInfoList[securityID].NetProfit == 0 ? 0 : (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0 ? jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 2) * 100 : jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 2) * 100);
                }
                else if (d > 630 && d <= 930)
                {
                    // Dates after 630 and up to 930 scale NetProfit by 4/3; NetProfit 750,000
                    // becomes 1,000,000 before dividing.
                    return jdata[securityExchange].FinanceInfoList[securityID].NetProfit == 0 ? 0 : (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0 ? jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 4 / 3) * 100 : jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit * 4 / 3) * 100);
                }
                else
                {
                    // Any later month-day, or a value above 930, uses NetProfit unscaled as the
                    // full-year figure.
                    return jdata[securityExchange].FinanceInfoList[securityID].NetProfit == 0 ? 0 : (jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx == 0 ? jdata[securityExchange].StaticInfoList[securityID].PrevClosePx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit) * 100 : jdata[securityExchange].MarketDataList[securityExchange, securityID].LastPx * jdata[securityExchange].FinanceInfoList[securityID].OutStandingShares / (jdata[securityExchange].FinanceInfoList[securityID].NetProfit) * 100);
                }
            }
            else
            {
                // Returned for a missing report date; a zero NetProfit is handled separately in
                // each branch above.
                return 0;
            }
        }

        /// <summary>
        /// P/C
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetPCRadio(byte securityExchange, string securityID)
        {
            // Constant 0 for every security; no price or finance data is read.
            return 0;
        }

        /// <summary>
        /// 创历史新高／新低 天数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHLandQty(byte securityExchange, string securityID)
        {
            // Constant 0 for every security; no history is kept or read here.
            return 0;
        }

        /// <summary>
        /// 创历史新高 天数
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHDayQty(byte securityExchange, string securityID)
        {
            // Constant 0 for every security; no history is kept or read here.
            return 0;
        }

        /// <summary>
        /// 创历史新高
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHPHigh(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 创历史新低
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetHPLower(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 创历史新高／新低 涨幅
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetCUpRange(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        /// <summary>
        /// 上涨/下跌5阶
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        public float GetFFiveCyle(byte securityExchange, string securityID)
        {
            // Constant 0 for every security, independent of jdata.
            return 0;
        }

        #endregion
    }
}
