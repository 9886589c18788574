/*
 * Immutable request body holding only an exchange code, which XTrend.Send sends as a one-byte
 * body.
 */
namespace BRITEZA.XTrend.Core.Data
{
    /// <summary>
    /// 请求包体：交易所编码（1 字节）。
    /// </summary>
    public class ExchangeData
    {
        public ExchangeData(byte securityExchange)
        {
            SecurityExchange = securityExchange;
        }

        public byte SecurityExchange { get; private set; }
    }
}
