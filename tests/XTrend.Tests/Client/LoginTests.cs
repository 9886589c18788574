/*
 * Signs in to the quote server with StockQuoteService and requests init data through
 * InitController. The RemotingService and the quote connection both use local ports from
 * StandIn.Ports. The test waits up to ten seconds for DataResponsed. It then checks that each
 * exchange in Const.Exchanges received static info and a market overview date.
 */
using System;
using System.Threading;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.Client
{
    public class LoginTests
    {
        private static AppWorkItem NewWorkItem()
        {
            // As in the program before its message loop: replies come on the receive thread.
            SynchronizationContext.SetSynchronizationContext(null);
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]));
            workItem.Services.Add(new StockQuoteService(new BRITEZA.XTrend.Core.Protocol.XTrend()));
            return workItem;
        }

        [Fact]
        public void InitDataArriveAfterSignInToTheQuoteServer()
        {
            AppWorkItem workItem = NewWorkItem();
            InitController init = workItem.Items.AddNew<InitController>("init");
            ManualResetEvent done = new ManualResetEvent(false);
            // DataResponsed sets the wait handle from whichever thread raises it, so no message
            // loop is needed.
            init.DataResponsed += delegate { done.Set(); };

            IStockQuote quote = workItem.Services.Get<IStockQuote>();
            quote.SocketHost = "127.0.0.1";
            quote.SocketPort = StandIn.Ports["QuoteServerPort"];
            quote.UserName = "demo";
            quote.Password = "demo123";
            quote.Connect();
            // Connect must finish authenticating before it returns, since this is checked at once.
            Assert.True(quote.IsAuthenicated);
            init.RequestInitData();

            // WaitOne returns false if no reply arrives within 10000 ms.
            Assert.True(done.WaitOne(10000));
            foreach (byte exchange in Const.Exchanges)
            {
                // Custom.Data is static, so the arrived init data stays visible to later tests.
                Assert.NotEmpty(Custom.Data[exchange].StaticInfoList.Items);
                Assert.NotEqual(0, Custom.Data[exchange].MarketOverview.OrigDate);
            }
        }
    }
}
