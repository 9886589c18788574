/*
 * Declares lookups for one security at a time, keyed by the exchange byte and the security ID,
 * which an implementation answers from quotes, static data and financials. Every member takes
 * those two arguments first, so a caller needs nothing else to ask for any figure. Only the second
 * GetTurnOverRate adds a third argument, a volume value. Most members return float. GetReportDate,
 * GetProStore and GetUpdateDate return int. Nothing here fixes units or the value given for an
 * unknown code; those belong to the implementation.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 由行情、静态与财务数据算出的个股指标（StockCalc 实现）
    /// </summary>
    public interface IStockCalc
    {
        float GetUpRange(byte securityExchange, string securityID);
        float GetDownRange(byte securityExchange, string securityID);
        float GetNowPrice(byte securityExchange, string securityID);
        float GetTotalVolumeTraded(byte securityExchange, string securityID);
        float GetTurnOverRate(byte securityExchange, string securityID);
        /// <summary>
        /// Same lookup as the overload above, but it also takes a volume supplied by the caller;
        /// the first overload takes none.
        /// </summary>
        float GetTurnOverRate(byte securityExchange, string securityID, float volumn);
        float GetCirculateTotalPrice(byte securityExchange, string securityID);
        float GetYPrice(byte securityExchange, string securityID);
        float GetOPrice(byte securityExchange, string securityID);
        float GetHPrice(byte securityExchange, string securityID);
        float GetLPrice(byte securityExchange, string securityID);
        float GetDBuyTotal(byte securityExchange, string securityID);
        float GetDBuyAveragePrice(byte securityExchange, string securityID);
        float GetDSellTotal(byte securityExchange, string securityID);
        float GetDSellAveragePrice(byte securityExchange, string securityID);
        float GetDBuyPrice(byte securityExchange, string securityID);
        float GetDSellPrice(byte securityExchange, string securityID);
        float GetTotalValueTraded(byte securityExchange, string securityID);
        float GetNumTrades(byte securityExchange, string securityID);
        float GetTotalBuy(byte securityExchange, string securityID);
        float GetTotalSell(byte securityExchange, string securityID);
        float GetQRatio(byte securityExchange, string securityID);
        float GetDRatio(byte securityExchange, string securityID);
        float GetAM(byte securityExchange, string securityID);
        float GetHand(byte securityExchange, string securityID);
        float GetTotalPrice(byte securityExchange, string securityID);
        float GetEnergy(byte securityExchange, string securityID);
        /// <summary>
        /// Returns int, as do GetProStore and GetUpdateDate, so code that gathers every member into
        /// one float table has to convert these three.
        /// </summary>
        int GetReportDate(byte securityExchange, string securityID);
        int GetProStore(byte securityExchange, string securityID);
        float GetEarningPerShare(byte securityExchange, string securityID);
        int GetUpdateDate(byte securityExchange, string securityID);
        float GetStockHolderMoney(byte securityExchange, string securityID);
        float GetNetProfit(byte securityExchange, string securityID);
        float GetNetProperty(byte securityExchange, string securityID);
        float GetNetPropertyEaringRate(byte securityExchange, string securityID);
        float GetNoAssignShare(byte securityExchange, string securityID);
        float GetFlowMoney(byte securityExchange, string securityID);
        float GetValueAccount(byte securityExchange, string securityID);
        float GetMainProfit(byte securityExchange, string securityID);
        float GetMainProfitRate(byte securityExchange, string securityID);
        float GetMainIncoming(byte securityExchange, string securityID);
        float GetTotalProperty(byte securityExchange, string securityID);
        float GetPERadio(byte securityExchange, string securityID);
        float GetPCRadio(byte securityExchange, string securityID);
        float GetHLandQty(byte securityExchange, string securityID);
        float GetHDayQty(byte securityExchange, string securityID);
        float GetHPHigh(byte securityExchange, string securityID);
        float GetHPLower(byte securityExchange, string securityID);
        float GetCUpRange(byte securityExchange, string securityID);
        float GetFFiveCyle(byte securityExchange, string securityID);
    }
}
