/*
 * A plain value record with no behavior. FormulaValue keeps the raw combined text and is not split
 * here into its time and entry-price parts.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 策略精选的一条入选记录（V_APOLLO_STOCKVALUE 的一行）：策略公式、周期、公式值（"公式=时间,进入价"）与入选的股票。
    /// </summary>
    public struct StrategyItem
    {
        public int FormulaID { get; set; }
        public int Circle { get; set; }
        public string FormulaValue { get; set; }
        public byte MarkeType { get; set; }
        public string StockCode { get; set; }
        public string StockName { get; set; }
    }
}
