/*
 * Immutable request body of an exchange code and a date integer; XTrend.Send writes it as 5 bytes:
 * the exchange byte, then the four date bytes.
 */
namespace BRITEZA.XTrend.Core.Data
{
    /// <summary>
    /// 请求包体：交易所编码（1 字节）与日期（4 字节整数）。
    /// </summary>
    public class DateTimeExchangeData
    {
        public DateTimeExchangeData(byte securityExchange, int dateTime)
        {
            SecurityExchange = securityExchange;
            DateTime = dateTime;
        }

        public byte SecurityExchange { get; private set; }

        public int DateTime { get; private set; }
    }
}
