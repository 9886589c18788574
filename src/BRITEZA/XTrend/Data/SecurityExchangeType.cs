/*
 * Declares a byte-sized exchange code whose only member is 1.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券交易所编码。
    /// </summary>
    public enum SecurityExchangeType : byte
    {
        SHARES_EX_SH = 1
    }
}
