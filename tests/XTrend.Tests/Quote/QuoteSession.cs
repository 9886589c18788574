/*
 * Keeps one signed-in quote connection and one quick-win connection for every test in the process,
 * created lazily under one lock against the local servers whose ports StandIn.Ports supplies. The
 * Stock getter repeats the loading a login performs: for each exchange in Const.Exchanges it
 * fetches the static list and market overview into Custom.Data, then sets a current security.
 * Reply turns the services' event-based replies into blocking calls. Ticks reads expected values
 * from the same market CSV, so tests can recompute what a reply should contain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Custom = BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.Quote
{
    /// <summary>
    /// The quote and quick-win services signed in to the stand-in servers (StandIn), joined the
    /// way the program joins them.
    /// </summary>
    public static class QuoteSession
    {
        /// <summary>
        /// One lock guards both cached services, so racing tests never connect either one twice.
        /// </summary>
        private static readonly object loginLock = new object();
        private static StockQuoteService quote;
        private static QuickWinService quickWin;

        public static int Port(string name)
        {
            // The first call starts the servers through StandIn's Lazy. An unknown setting name
            // throws KeyNotFoundException.
            return StandIn.Ports[name];
        }

        public static StockQuoteService NewQuote(string user, string password)
        {
            // Each call returns a new, unconnected service, and the caller must call Connect.
            return new StockQuoteService(new BRITEZA.XTrend.Core.Protocol.XTrend
            {
                Host = "127.0.0.1", Port = Port("QuoteServerPort"), UserName = user, Password = password
            });
        }

        /// <summary>
        /// Signed in with a user of the stand-in's data, then what a login does next: the static
        /// lists and market overviews of both exchanges into Custom.Data, 600000 as current.
        /// </summary>
        public static StockQuoteService Stock
        {
            get
            {
                lock (loginLock)
                {
                    // quote is assigned only after every load below succeeds. If an assertion or
                    // request throws, the field stays null and the next access tries again from
                    // scratch.
                    if (quote == null)
                    {
                        StockQuoteService q = NewQuote("demo", "demo123");
                        q.Connect();
                        Assert.True(q.IsAuthenicated);
                        foreach (byte ex in Const.Exchanges)
                        {
                            // If no reply comes within Reply's wait, Reply returns null and .Data
                            // throws, which fails the getter for that access.
                            Custom.Data[ex].StaticInfoList = Reply<ResponseEventArgs<SecurityStaticInfoList>>(h => q.STATIC_INFO_LIST_RESPONSE += h, h => q.STATIC_INFO_LIST_RESPONSE -= h,
                                () => q.RequestSecurityStaticInfo(ex, 0)).Data;
                            Custom.Data[ex].MarketOverview = Reply<ResponseEventArgs<MarketOverview>>(h => q.MARKET_OVERVIEW_DATA_RESPONSE += h, h => q.MARKET_OVERVIEW_DATA_RESPONSE -= h,
                                () => q.RequestMarketOverview(ex)).Data;
                        }
                        Custom.Data.SetCurrent(1, "600000");
                        quote = q;
                    }
                    return quote;
                }
            }
        }

        public static QuickWinService QuickWin
        {
            get
            {
                // Stock is read first so the quote sign-in and the Custom.Data loading always
                // precede the quick-win connection. Monitor locks are re-entrant, so this works
                // whether or not the lock is already held.
                StockQuoteService q = Stock;
                lock (loginLock)
                {
                    if (quickWin == null)
                    {
                        QuickWinService w = new QuickWinService(new BRITEZA.XTrend.Core.Protocol.XTrend
                        {
                            Host = "127.0.0.1", Port = Port("QuickWinServerPort"), UserName = "demo", Password = "demo123"
                        });
                        w.Connect();
                        Assert.True(w.IsAuthenicated);
                        quickWin = w;
                    }
                    return quickWin;
                }
            }
        }

        /// <summary>Sends a request and returns the event it raises (null when none comes within the wait).</summary>
        public static T Reply<T>(Action<EventHandler<T>> subscribe, Action<EventHandler<T>> unsubscribe, System.Action request, int wait = 5000) where T : EventArgs
        {
            T result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler stores the reply before signalling. An event raised after WaitOne
            // returns but before unsubscribe can overwrite result.
            EventHandler<T> handler = (s, e) => { result = e; done.Set(); };
            // Subscribing before the request means a reply raised synchronously inside request()
            // is not missed.
            subscribe(handler);
            try
            {
                request();
                // The WaitOne result is ignored. On timeout, result stays null and that null is
                // what callers receive.
                done.WaitOne(wait);
            }
            finally
            {
                // Unsubscribing in finally detaches the handler even when request() throws, so
                // later calls on the shared service don't fire stale handlers.
                unsubscribe(handler);
            }
            return result;
        }

        /// <summary>The day's ticks of a stock in the stand-in's data: time, price, volume.</summary>
        public static List<float[]> Ticks(string code)
        {
            // Column 1 is the code. Columns 2, 3 and 4 become time, price and volume, so a row
            // with those columns set to 1, 10.5 and 200 gives {1, 10.5, 200}. Only the price is
            // parsed with the invariant culture.
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "market", "ticks.csv")).Skip(1).Select(l => l.Split(','))
                .Where(r => r[1] == code).Select(r => new[] { float.Parse(r[2]), float.Parse(r[3], System.Globalization.CultureInfo.InvariantCulture), float.Parse(r[4]) }).ToList();
        }
    }
}
