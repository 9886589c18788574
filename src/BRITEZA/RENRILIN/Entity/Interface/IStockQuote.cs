/*
 * Declares the contract for a quote client. It covers credentials and login, host and proxy
 * connection settings, and error reporting. It also covers requests for market info, snapshots,
 * minute data and K-line data keyed by exchange and stock id. Request takes a raw command number
 * and payload, while the other request methods name specific queries.
 */
using System;

namespace BRITEZA.RENRILIN.Entity.Interface {
    public interface IStockQuote {
        void Login(string userId, string password);
        bool IsAuthenicated { get; }
        void Connect();
        void Disconnect();
        string UserName { get; set; }
        string Password { get; set; }
        byte Proxy { get; set; }
        string Host { get; set; }
        int Port { get; set; }
        string ProxyHost { get; set; }
        int ProxyPort { get; set; }
        string ProxyUserName { get; set; }
        string ProxyPassword { get; set; }
        void FireError(Exception ex);

        void Request(int command, byte[] blob);
        void LoadBaseData();
        void UpdateQuoteData();
        void RequestMarketInfo(ExchangeType exchange);
        void RequestSnapShot(ExchangeType exchange, string stockId);
        void RequestMinuteData(ExchangeType exchange, string stockId, int tradeDate);
        void RequestKLineData(ExchangeType exchange, string stockId, byte klineType, byte mode, int beginDate, int n);
        void RequestDayK(ExchangeType exchange, string stockId);
        /// <summary>
        /// Overload that takes a count of days as well.
        /// </summary>
        void RequestDayK(ExchangeType exchange, string stockId, int daycnt);
    }
}
