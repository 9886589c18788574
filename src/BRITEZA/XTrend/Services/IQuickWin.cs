/*
 * Declares the request side of a client for numbered and named market-data queries, and extends
 * IXTrend, so callers set credentials and connect through the same object. Every method returns
 * void. In the QuickWinService part shown, replies come back through response events, and most
 * requests are sent only after authentication. Parameters such as securityExchange, securityId,
 * offset and count recur across the methods, but their order is not the same everywhere.
 */
using System.Collections.Generic;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Services
{
    /// <summary>
    /// 快速赢荐
    /// </summary>
    public interface IQuickWin:IXTrend
    {
        /// <summary>
        /// RequestMarketOverview has the same signature as the method of that name in IStockQuote,
        /// so a class implementing both interfaces can serve both with one method.
        /// </summary>
        void RequestMarketOverview(byte securityExchange);
        void Request50001(byte securityExchange, string securityId);
        void Request50002(byte securityExchange, string securityId);
        /// <summary>
        /// Unlike the offset/count methods around it, date and offset are passed here, and offset
        /// is a short.
        /// </summary>
        void Request50003(byte securityExchange, string securityId, int date, short offset);
        void Request50004(byte securityExchange, string securityId, int offset, int count);
        void Request50007(byte securityExchange);
        void Request50008(byte securityExchange, int offset, int count);
        void Request50011(byte securityExchange, string securityId, int tradedate, short offset);
        void Request50012(byte securityExchange, string securityId, int offset, int count);
        void Request50013(byte securityExchange, string securityId, int Tradedate, short offset);
        void Request50014(byte securityExchange, string securityId, int offset, int count);
        void Request50015(byte securityExchange, string securityId, int offset, int count);
        void Request50016(byte securityExchange, string securityId, int offset, int count);
        void Request50017(byte securityExchange, string securityId, int offset, int count);
        void Request50018(byte securityExchange, string securityId, int offset, int count);
        void Request50019(byte securityExchange, IndexFundType type, int offset, int count);
        void Request50020(byte securityExchange, string securityId, int offset, int count);
        void Request50021(byte securityExchange, string securityId, StockFundType type, int offset, int count);
        void Request50022(byte securityExchange, string securityId, string industryId, int offset, int count);
        void Request50023(byte securityExchange, string securityId, int offset, int count);
        /// <summary>
        /// Request50046 takes no exchange at all, only paging values.
        /// </summary>
        void Request50046(int offset, int count);
        void Request50024(byte securityExchange, string securityId, int offset, int count);
        void Request50025(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count);
        void Request50026(byte securityExchange, string MarketId, int daycount, int offset, int count);
        void Request50027(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50028(byte securityExchange, int daycount, int offset, int count);
        void Request50029(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count);
        void Request50030(byte securityExchange, string MarketId, int daycount, int offset, int count);
        void Request50031(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50032(byte securityExchange, int daycount, int offset, int count);
        void Request50033(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count);
        void Request50034(byte securityExchange, string MarketId, int daycount, int offset, int count);
        void Request50035(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50036(byte securityExchange, int daycount, int offset, int count);
        void Request50037(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50038(byte securityExchange, int daycount, int sortcol, int sort, int offset, int count);
        void Request50039(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50040(byte securityExchange, int daycount, int sortcol, int sort, int offset, int count);
        void Request50041(byte securityExchange,  int sortcol, int sort, int offset, int count);
        void Request50042(byte securityExchange,  int sortcol, int sort, int offset, int count);
        void Request50043(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50044(byte securityExchange, int sortcol, int sort, int offset, int count);
        void Request50045(byte securityExchange, int sortcol, int sort, int offset, int count);
        /// <summary>
        /// The parameter order differs from its neighbours: paging comes first and the exchange
        /// comes last. Positional callers must follow this order.
        /// </summary>
        void Request50047(int offset, int count, byte sorttype, int sortfield, byte securityexchange);
        void Request50050(byte securityexchange, string securityId, int starttime, int count);
        void Request50051(byte securityexchange, string securityId, int starttime, int count);
        void Request50052(byte securityexchange, string securityId, byte productid, int starttime, int count);
        /// <summary>
        /// Request50053 takes only a count and has no offset.
        /// </summary>
        void Request50053(byte securityexchange, int count);
        void Request50054(byte securityexchange, string stockcode, int startdate);
        void Request50055(byte securityexchange, byte style);
        void Request50056(byte securityexchange, byte style);
        void Request50057(byte securityexchange, byte yptype, string securityId);
        void Request50058(byte securityexchange, string securityId);
        /// <summary>
        /// Request50059 takes no parameters.
        /// </summary>
        void Request50059();
        /// <summary>
        /// Request50060 takes a whole list of SecurityData rather than a single code.
        /// </summary>
        void Request50060(List<SecurityData> value);

        /// <summary>
        /// This signature matches RequestDeleDetailInTime in IStockQuote exactly, so one
        /// implementation can satisfy both interfaces.
        /// </summary>
        void RequestDeleDetailInTime(byte securityExchange, string securityID, byte flag, float price, int offset, int count);

        void RequestDeleDetailInPrice(byte securityExchange, string securityID, byte flag, int offset, int count);
        void RequestQWJC(byte securityExchange, int sortcol, int sort);

        /// <summary>
        /// In QuickWinService, only the low byte of KType is sent. For example, 257 goes out as 1.
        /// beginDate is written to the packet before offset, which is the reverse of the parameter
        /// order.
        /// </summary>
        void RequestPSO(byte securityExchange, string securityId, int offset, int beginDate, int KType);
        /// <summary>
        /// flag goes out as a single byte. The reply's flag value (1, 3 or 2) decides which event
        /// QuickWinService raises.
        /// </summary>
        void RequestCW(byte securityExchange, string securityId, byte flag, int offset, int beginDate);

        /// <summary>
        /// Reques20000 takes no arguments; QuickWinService sends a fixed exchange and a fixed code.
        /// </summary>
        void Reques20000();

        /// <summary>
        /// day becomes the XML file name; QuickWinService fetches it over HTTP, not over the
        /// socket.
        /// </summary>
        void RequestWPLZ(int day);

        /// <summary>
        /// QuickWinService sends this request without checking IsAuthenicated.
        /// </summary>
        void Reques20001();
    }
}
