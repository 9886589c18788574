/*
 * Serves a formula engine with per-bar series and a bar count taken from the K-line data of the
 * chart currently shown, and answers the rest of the IFinanceScript interface by throwing. Each
 * series getter walks the same path: Custom.Data is indexed by its own SecurityExchange, that
 * entry's CurrentKData.KLineData is taken, and each item of its Items is cast to double and
 * appended to the caller's list. GetTotalday reads its count from that same object. The class has
 * no fields, so the only state it depends on is that shared chart data, read fresh on every call.
 * Series from separate calls line up by index only when each list starts empty and the chart stays
 * the same between calls, and GetBPS alone answers with a random value.
 */
namespace BRITEZA.XTrend.FS.ClientData
{
    using System;
    using System.Collections.Generic;
    using BRITEZA.XTrend.FS.DataInterface;
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Data;
    using KLineDatePeriods = BRITEZA.XTrend.FS.DataInterface.KLineDatePeriods;


    /// <summary>
    /// Formula-engine data source tied to the chart on screen. Only the price, volume, turnover and
    /// bar-count queries and GetBPS return data. Every other member throws.
    /// </summary>
    public class ClientDataControl : IFinanceScript
    {

        #region IFinanceScript 成员

        /// <summary>
        /// Fills lstAmount with the traded value of each bar shown on the chart.
        /// </summary>
        public void GetAmount(string StockID, KLineDatePeriods kldp, ref List<double> lstAmount)
        {
            // StockID and kldp are ignored. The series always comes from the K-line data of the
            // chart currently shown for the current exchange, whatever stock or period the formula
            // asked for.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // Values are appended and the list is never cleared. The caller must pass an empty
            // list, or bars from an earlier call stay in front and shift every index. An empty
            // chart leaves the list unchanged, and a null list throws when the first bar is added.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // Turnover of each bar, in the same order as the chart's bars, so index i here
                // matches index i of the open, high, low, close and volume series.
                lstAmount.Add((double)objKdata.Items[i].TradeValue);
            }

        }

        /// <summary>
        /// Fills lstPrice with the closing price of each bar shown on the chart.
        /// </summary>
        public void GetClose(string StockID, KLineDatePeriods kldp, ref List<double> lstPrice)
        {

            // Like the other series getters, this reads the shown chart and not StockID or kldp.
            // The series lines up bar for bar with the others only while the shown chart stays the
            // same between calls.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // Worked example: with an empty list and a chart of three bars whose closes are 10.5,
            // 10.8 and 10.6, the loop runs for i = 0, 1 and 2, and the list ends as [10.5, 10.8,
            // 10.6]. Calling again without clearing the list gives six entries, and the second
            // copy starts at index 3.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // LastPx of a completed bar is its close. The value is converted to double because
                // the formula engine works only in double.
                lstPrice.Add((double)objKdata.Items[i].LastPx);
            }
        }


        /// <summary>
        /// Fills lstPrice with the high of each bar shown on the chart.
        /// </summary>
        public void GetHigh(string StockID, KLineDatePeriods kldp, ref List<double> lstPrice)
        {

            // The whole lookup chain is evaluated again on every call. The exchange key is read
            // from Custom.Data itself and used to index Custom.Data, and then that entry's current
            // K-data is read. If the indexed entry or its CurrentKData is null, the member access
            // throws a NullReferenceException before any value is added to the list.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // The loop bound and every item come from the objKdata reference captured above. All
            // highs added in one call therefore come from a single KLineData object, even if the
            // shown chart is switched after the lookup.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // If the shown chart switches from 250 bars to 120 bars between a GetHigh call and
                // a GetLow call, the two lists hold 250 and 120 values. Index i then no longer
                // names the same bar in both lists.
                lstPrice.Add((double)objKdata.Items[i].HighPx);
            }

        }

        /// <summary>
        /// Fills lstPrice with the low of each bar shown on the chart.
        /// </summary>
        public void GetLow(string StockID, KLineDatePeriods kldp, ref List<double> lstPrice)
        {
            // GetLow shares no cached state with GetHigh. A formula that compares high and low at
            // the same index relies on both calls resolving this chain to the same chart.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // An empty Items collection skips the loop entirely. The list comes back exactly as
            // passed, and no exception is raised.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // With lows of 9.8 and 9.6, the list gains [9.8, 9.6] after whatever entries it
                // already held.
                lstPrice.Add((double)objKdata.Items[i].LowPx);
            }
        }

        /// <summary>
        /// Fills lstPrice with the open of each bar shown on the chart.
        /// </summary>
        public void GetOpen(string StockID, KLineDatePeriods kldp, ref List<double> lstPrice)
        {

            // This is the same chart lookup as in the other getters. StockID and kldp play no part
            // in choosing which bars are read.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // OpenPx of bar i lands at position i only when the list started empty. Worked
            // example: a list already holding 5 entries receives the open of bar 0 at index 5 and
            // the open of bar 1 at index 6.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // Each value is converted separately, so the order of the list follows the order
                // of Items and nothing is sorted or filtered.
                lstPrice.Add((double)objKdata.Items[i].OpenPx);
            }
        }

        /// <summary>
        /// Fills lstVol with the traded quantity of each bar shown on the chart.
        /// </summary>
        public void GetVol(string StockID, KLineDatePeriods kldp, ref List<double> lstVol)
        {

            // GetVol resolves the chart through the same chain as GetAmount, so the two series
            // come from one chart only if nothing changes the shown chart between the two calls.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // The loop covers every item from index 0 to Items.Count - 1. No bars are skipped, and
            // no partial or trailing bar is treated differently from the others.
            for (int i = 0; i < objKdata.Items.Count; i++)
            {
                // TradeQty, not TradeValue, fills this series, so GetVol and GetAmount differ bar
                // by bar. For a bar with TradeQty 1000 and TradeValue 10500, GetVol adds 1000 and
                // GetAmount adds 10500.
                lstVol.Add((double)objKdata.Items[i].TradeQty);
            }
        }

        /// <summary>
        /// GetDataItem has the same shape as the series getters, with a ref List&lt;string&gt;. Its
        /// first statement is the throw, so the caller's list is left exactly as passed, with
        /// nothing appended or removed.
        /// </summary>
        public void GetDataItem(string StockID, KLineDatePeriods kldp, ref List<string> lstItem)
        {
            // The unsupported members throw a plain Exception, not NotImplementedException, so a
            // caller has to catch Exception to get past them.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// No trade dates are produced here, so the bar series above cannot be paired with dates
        /// through this class. lstDate is left as the caller passed it.
        /// </summary>
        public void GetTradeDate(string StockID, KLineDatePeriods kldp, ref List<DateTime> lstDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The market-wide and order-book queries below have no data source in this class.
        /// </summary>
        public void GetAdvance(KLineDatePeriods kldp, ref double bdlSC)
        {
            // GetAdvance and GetDecline take only a period and a ref double, with no stock code.
            // Because the throw comes first, bdlSC keeps whatever value the caller put in it.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetBShares(int, string, int) in the share-structure group is an overload of this method.
        /// A call with a string and a KLineDatePeriods binds here, and both forms throw, so neither
        /// signature yields a value.
        /// </summary>
        public double GetBShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// iGrade, like StockID and kldp, is never read. bdlSC is not assigned before the exception
        /// leaves the method.
        /// </summary>
        public void GetBidprice(string StockID, KLineDatePeriods kldp, int iGrade, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetBidvol has the same parameter shape as GetBidprice, including iGrade, and the same
        /// outcome: the exception leaves bdlSC unchanged.
        /// </summary>
        public void GetBidvol(string StockID, KLineDatePeriods kldp, int iGrade, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetBuyvol and GetSellvol have identical signatures, and neither writes its ref double.
        /// </summary>
        public void GetBuyvol(string StockID, KLineDatePeriods kldp, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// A second GetCorporateShares, keyed by report type, stock code and order, appears in the
        /// share-structure group. This stock-and-period form throws just the same.
        /// </summary>
        public double GetCorporateShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// tradedate is an int here rather than a DateTime, and it goes unread because the method
        /// throws at once.
        /// </summary>
        public double GetCurrCapital(string StockID, int tradedate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetDecline mirrors GetAdvance: it takes only a period and a ref double, and bdlSC stays
        /// as passed.
        /// </summary>
        public void GetDecline(KLineDatePeriods kldp, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetEPS uses the same (rt, StockID, order) parameter order as GetBPS, yet unlike GetBPS
        /// it returns no number of any kind.
        /// </summary>
        public double GetEPS(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the stock-and-period form of GetFLShares. GetFLShares(int, string, int) below is
        /// the report-type form, and both throw.
        /// </summary>
        public double GetFLShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// As with GetFLShares, a report-type overload of GetHShares follows in the share-structure
        /// group.
        /// </summary>
        public double GetHShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetInnerEmplShares also has a report-type overload further down. This form reads none of
        /// its arguments.
        /// </summary>
        public double GetInnerEmplShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetIsbuyorder and GetIssellorder share one signature, and neither writes its ref double.
        /// </summary>
        public void GetIsbuyorder(string StockID, KLineDatePeriods kldp, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetIssellorder throws the same plain Exception with the same message as every other
        /// unsupported member, so the message alone does not tell a caller which query failed.
        /// </summary>
        public void GetIssellorder(string StockID, KLineDatePeriods kldp, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The parameter is a List&lt;string&gt; named lstPrice. Nothing is added to it, so the
        /// caller's list keeps its earlier contents.
        /// </summary>
        public void GetSecruityCodeList(ref List<string> lstPrice)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetSecruityName returns no string. The caller gets the exception rather than a name, an
        /// empty string or null.
        /// </summary>
        public string GetSecruityName(string secruityID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetSellvol is the counterpart of GetBuyvol, and its ref double likewise stays unwritten.
        /// </summary>
        public void GetSellvol(string StockID, KLineDatePeriods kldp, ref double bdlSC)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The report-type GetShareCapital overload is in the share-structure group, and both forms
        /// throw.
        /// </summary>
        public double GetShareCapital(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetSponsorsCorporateShares likewise has an (int, string, int) overload below.
        /// </summary>
        public double GetSponsorsCorporateShares(string StockID, KLineDatePeriods kldp)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Number of bars in the shown chart's K-line data; StockID is ignored.
        /// </summary>
        public int GetTotalday(string StockID)
        {
            // Unlike the series getters, this method appends nothing, so the contents of the
            // caller's lists do not affect it. Its result matches the length of a series only when
            // that series' list started empty.
            KLineData objKdata = Custom.Data[Custom.Data.SecurityExchange].CurrentKData.KLineData;

            // This uses KLineData.Count, while the series getters loop over Items.Count. Any code
            // that mixes the two should keep them consistent.
            return objKdata.Count;
        }

        /// <summary>
        /// This overload takes the report type as a string. GetYearAdjustment(string, int, int)
        /// further down takes it as an int, and C# picks between them by the type of the second
        /// argument. Both throw.
        /// </summary>
        public double GetYearAdjustment(string AComCode, string ARpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// InitData also throws, so a host that calls it before use must catch the exception.
        /// </summary>
        public void InitData()
        {
            // The class has no fields, and every data getter fetches the chart when it is called.
            // The getters above therefore work whether or not InitData has been called, and
            // InitData itself throws before doing anything.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        /// <summary>
        /// Financial-report queries keyed by company code, report type and order. None of them has
        /// a data source here.
        /// </summary>
        public double GetAdjustedNetAssets(string AComCode, int iRpt_type, int Order)
        {
            // Each method in this group ignores AComCode, iRpt_type and Order. The throw is the
            // first and only statement.
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetAffiliate(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetAssetsPerShare is separate from GetBPS. It throws, while GetBPS just below returns a
        /// number.
        /// </summary>
        public double GetAssetsPerShare(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Book value per share for formula testing. Every call gives an independent random value,
        /// so a formula that reads it twice may see two different numbers.
        /// </summary>
        public double GetBPS(int rt, string StockID, int order)
        {
            // Returns a pseudo-random number in the range [0.2, 1.2) rather than a stored book
            // value per share; rt, StockID and order are all ignored. A new Random is seeded from
            // the system clock on every call, so calls made very close together can return the
            // same value.
            Random ran = new Random();
            // NextDouble lies in [0, 1), so a draw of 0.35 gives 0.55, a draw of 0 gives exactly
            // 0.2, and the largest result stays just under 1.2.
            return ran.NextDouble() + 0.2;
        }

        /// <summary>
        /// GetCirculation is keyed by company code like the rest of this group. GetBPS just above
        /// is keyed instead by rt, StockID and order.
        /// </summary>
        public double GetCirculation(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCurrentAssets(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCurrentLiabilities(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetEarningsPerShare is separate from both GetEPS and GetBPS. It throws like its
        /// neighbours and does not return a random number as GetBPS does.
        /// </summary>
        public double GetEarningsPerShare(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetExpenses(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetFixedAssets(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetGrossProfit(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetIncomeFromOperations(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetIncomeTaxes(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetIntangibleAssets(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLongtermInvestment(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetMarketCap takes the company-code key. No price from the shown chart is read to
        /// produce a value.
        /// </summary>
        public double GetMarketCap(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetNetIncome reads none of its arguments, so any company code, report type or order
        /// gives the same exception.
        /// </summary>
        public double GetNetIncome(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetNewData throws as well, so nothing here reloads data; the series always reflect
        /// whatever the chart currently holds.
        /// </summary>
        public void GetNewData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOtherIncome(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPerShare(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetProvisionIncome(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRetainedEarnings(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRevenues(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetShareHolders(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetSubsidyIncome(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTotalAssets(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This GetTotalCapital takes a stock and an order. The three-argument form with a report
        /// type is in the share-structure group.
        /// </summary>
        public double GetTotalCapital(string StockID, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the int report-type overload of GetYearAdjustment. A call whose second argument
        /// is an integer lands here instead of the string form above.
        /// </summary>
        public double GetYearAdjustment(string AComCode, int iRpt_type, int Order)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// GetDownnday and GetUpnday return bool from a stock and an int M, and neither reads M.
        /// The three-argument GetDownnday that adds a Date string also throws.
        /// </summary>
        public bool GetDownnday(string StockID, int M)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// GetUpnday has no Date overload in this class, unlike GetDownnday.
        /// </summary>
        public bool GetUpnday(string StockID, int M)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region IFinanceScript 成员


        /// <summary>
        /// Report-item queries keyed by report type, stock and order. Only GetBPS in this interface
        /// returns a value, and that value is random.
        /// </summary>
        public double GetBALA(int rt, string StockID, int order)
        {
            // Every GetBAL query from A through P shares this parameter list and the same single
            // throw.
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALB(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALD(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALG(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALH(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALJ(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALK(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALL(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALM(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetBALP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetBPSNED is distinct from GetBPS: it throws and does not return a random value.
        /// </summary>
        public double GetBPSNED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetCAP queries that follow differ only in name. Each throws before reading rt,
        /// StockID or order.
        /// </summary>
        public double GetCAPFLO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPFLOF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPFLON(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPILAB(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPLAB(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPMSH(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPNFL(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPRIG(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetCAPSA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetDU queries in this run follow the same pattern: each takes rt, StockID and order
        /// and throws at once.
        /// </summary>
        public double GetDUEBITOR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUMNP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUNPTP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUROE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDURS(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUTAC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUTPEBIT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetDUTRNP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// These GetEPS variants also throw. Among the (rt, StockID, order) queries in this region,
        /// only GetBPS yields a number.
        /// </summary>
        public double GetEPSEED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSEEDDED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSFD(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSFDDED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSNED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetEPSPDED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetINC queries from A through J take the same parameters and throw the same
        /// exception.
        /// </summary>
        public double GetINCA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCB(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCD(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCG(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCH(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetINCJ(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetLAB queries that follow all throw, so no value from this run reaches a formula.
        /// </summary>
        public double GetLABAPR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABEBIT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABFLO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABFOC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABIEBIT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABIOC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABISRV(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABITAN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABLO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABLOC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABNIAN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABNSO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABOC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABOPR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABPR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABSLO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABSRV(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetLABTAN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetOPE queries read none of their arguments and throw.
        /// </summary>
        public double GetOPEACI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPEARC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPEFAI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPEFCI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPEPER(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPESTC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPESTCI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOPETAI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetORCO and the other GetOR queries after it throw in the same way.
        /// </summary>
        public double GetORCO(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOROC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetOROCN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetORONF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetORSEL(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetPS queries in this run throw before reading rt, StockID or order.
        /// </summary>
        public double GetPSCN(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSCOMCF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSCR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSEBIT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSLR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSNETVAL(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSOR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSOTR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSRE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSSHCF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetPSUP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetRIS queries that follow each throw the same plain Exception.
        /// </summary>
        public double GetRISBPF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISEPS(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISEPSD(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISMNP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISMNPC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISMSHR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISNA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISNC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISOP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISOR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISROE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISTA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISTP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetRISTR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetROA and GetROE queries take the same three parameters and throw.
        /// </summary>
        public double GetROA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROANP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROANYEAR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROAYEAR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROEA(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROEADED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROEAIC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROEDDED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROER(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROERDED(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetROEYEAR(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetROIC ignores its arguments and throws.
        /// </summary>
        public double GetROIC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetSEL queries throw in the same way.
        /// </summary>
        public double GetSELCOST(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetSELFEE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetSELNINT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetSELRINT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetTP queries take rt, StockID and order and throw.
        /// </summary>
        public double GetTPDNP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTPONI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTPOON(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTPTAX(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTPVNI(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The GetTR queries that close this region throw before reading any argument.
        /// </summary>
        public double GetTRAE(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTREBIT(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTRFF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTRMF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTRNP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTROF(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTRTC(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTRTP(int rt, string StockID, int order)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Unlike the (rt, StockID, order) queries, GetTestDB adds an iDataType selector and a
        /// free-form Param string. None of its arguments is read.
        /// </summary>
        public double GetTestDB(int iDataType, string StockID, int order, string Param)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        //股本结构－Begin
        public double GetBShares(int iRptType, string StockCode, int iOrder)
        {
            // This is the report-type form of GetBShares. The stock-and-period form is near the
            // top of the class, and both throw.
            throw new Exception("The method or operation is not implemented.");
        }
        public double GetCorporateShares(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This GetDownnday adds a Date string between the stock code and M. The date is never
        /// parsed, since the throw comes first, so a malformed date string causes no different
        /// error.
        /// </summary>
        public bool GetDownnday(string StockCode, string Date, int M)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the report-type counterpart of GetFLShares(string, KLineDatePeriods).
        /// </summary>
        public double GetFLShares(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the report-type counterpart of GetHShares(string, KLineDatePeriods).
        /// </summary>
        public double GetHShares(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the report-type counterpart of GetInnerEmplShares(string, KLineDatePeriods).
        /// </summary>
        public double GetInnerEmplShares(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This is the report-type counterpart of GetShareCapital(string, KLineDatePeriods).
        /// </summary>
        public double GetShareCapital(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// This is the report-type counterpart of GetSponsorsCorporateShares(string,
        /// KLineDatePeriods).
        /// </summary>
        public double GetSponsorsCorporateShares(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This GetTotalCapital adds a report type in front of the stock code and order used by the
        /// two-argument form above.
        /// </summary>
        public double GetTotalCapital(int iRptType, string StockCode, int iOrder)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        //股本结构－End

        #endregion

        #region IFinanceScript 成员


        public void ClearPools()
        {
            // The class keeps no fields, so there is no pool or cache here to clear. The call
            // throws whatever was called before it.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        /// <summary>
        /// The offering date, investment-rate and share-structure queries below also throw.
        /// </summary>
        public DateTime GetOfferingDate(string StockCode)
        {
            // No default DateTime reaches the caller, because the exception takes the place of a
            // return value.
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTestDB_Income(int iDataType, string StockCode, int iOrder, string Param)
        {
            // GetTestDB_Income and GetTestDB_bala take the same four parameters as GetTestDB and
            // throw in the same way.
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetTestDB_bala(int iDataType, string StockCode, int iOrder, string Param)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        public int GetInvestRate(string StockCode, int period, int num)
        {
            // GetInvestRate returns an int from a stock code, a period and a count, and none of
            // them is read.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        public int GetInvestRateCHG(string StockCode)
        {
            // GetInvestRateCHG takes only a stock code and throws.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IFinanceScript 成员


        public double GetNewFLSHR(string stockcode)
        {
            // The GetNew share queries take a stock code alone, with no report type or order, and
            // all three throw.
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetNewSTATELEGSHR(string stockcode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public double GetNewTotal(string stockcode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
