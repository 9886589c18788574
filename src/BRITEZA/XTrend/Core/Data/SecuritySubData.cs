/*
 * Immutable request body of an exchange code and a market type code, which XTrend.Send writes as a
 * two-byte body in that order.
 */
namespace BRITEZA.XTrend.Core.Data
{
    /// <summary>
    /// 请求包体：交易所编码（1 字节）与证券市场类型编码（1 字节）。
    /// </summary>
    public class SecuritySubData
    {
        public SecuritySubData(byte securityExchange, byte securitySubType)
        {
            SecurityExchange = securityExchange;
            SecuritySubType = securitySubType;
        }

        public byte SecurityExchange { get; private set; }

        public byte SecuritySubType { get; private set; }
    }
}
