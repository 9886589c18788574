/*
 * Level-2 fund-flow and depth queries for one exchange, which is passed as a byte. Per-security
 * history calls page through the data with offset and count and return raw byte arrays whose
 * layout the implementation defines. Market-wide statistics come back as DataTable.
 * SecurityExchange is byte-backed, so its values fit these parameters with a cast.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ILevel2DeepToDig
    {
        byte[] GetL2DeepHistoryData(byte securityExchange, string securityID, int offset, int count);
        /// <summary>
        /// Minute data takes an offset plus a date, while the history calls take an offset plus a
        /// count.
        /// </summary>
        byte[] GetL2DeepMinuteData(byte securityExchange, string securityID, int offset, int date);
        byte[] GetL2PKFXB(int tradeDate, byte securityExchange, string securityID);

        DataTable GetZJPX(byte securityExchange, int dayCount);
        /// <summary>
        /// Byte-array overload of GetZJPX that adds a sort field, a bool order flag and an
        /// offset/count page.
        /// </summary>
        byte[] GetZJPX(byte securityExchange, int dayCount, byte sortField, bool order, int offset, int count);
        byte[] GetRDBK(byte securityExchange);
        DataTable GetLastDayRDBK(byte securityExchange);
        /// <summary>
        /// A股资金累计净流入：市场（0 全部、1 上证、2 深证），截止日期，天数（-1 为全部），按日期降序
        /// </summary>
        DataTable GetAccNetInA(byte marketType, int tradeDate, int dayCount);
        /// <summary>
        /// 行业资金流向：市场，截止日期，统计天数，是否相对（占成交额）
        /// </summary>
        DataTable GetFundsIndustryLX(byte marketType, int tradeDate, int dayCount, bool relative);
        /// <summary>
        /// 权重股资金流向
        /// </summary>
        DataTable GetStockWeightLX(byte marketType, int tradeDate, int dayCount, bool relative);
        /// <summary>
        /// 板块轮盘：市场，日期（0 为最新），天数
        /// </summary>
        DataTable GetBKData(byte marketType, int tradeDate, int dayCount);
        /// <summary>
        /// 机构研究与资金：市场，天数
        /// </summary>
        DataTable GetOrgAnaly(int marketType, int dayCount);
        /// <summary>
        /// 某机构推荐的个股
        /// </summary>
        DataTable GetOrgAnalyStock(string organization);
        byte[] GetL2DeepHistoryVolumeData(byte securityExchange, string securityID, int offset, int count);
        byte[] GetL2DeepHistoryVolumeIntervalData(byte securityExchange, string securityID, int offset, int count);
        byte[] GetL2DeepHistoryValueData(byte securityExchange, string securityID, int offset, int count);

    }
}
