/*
 * Drives the startup data load. RequestInitData writes the two plate files fetched synchronously
 * from the remoting static-data service, then sends four asynchronous quote requests per exchange
 * and sets a counter to match. Each response handler stores usable data in Custom.Data and in the
 * per-exchange local DB, then calls Responsed, which counts down; the last reply rebuilds the
 * category list and publishes DataResponsed. Overview replies carry no exchange, so a queue filled
 * in request order maps each reply back to its exchange.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 初始化数据：登录行情服务器后取各交易所的代码表（静态信息）、财务数据、分红配股数据和
    /// 市场概况，存入 Custom.Data，列表并存入 Data\&lt;交易所&gt;\*.db 供下次启动时的闪屏加载；
    /// 从后台取系统板块与个股板块对应，存为 Data\PlateGroup.db、Data\PlateGroupItem.db；
    /// 全部收到后发布 Application/InitData/DataResponsed。
    /// </summary>
    public class InitController : Controller
    {
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/InitData/DataResponsed", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string, bool>> DataResponsed;

        /// <summary>
        /// Replies still outstanding from the last RequestInitData; zero means no load is running,
        /// and Responsed then ignores stray replies.
        /// </summary>
        private int pending = 0;

        // 市场概况的应答不带交易所，按请求的先后次序对应。
        private Queue<byte> overviewExchanges = new Queue<byte>();

        private static string GetPath(byte exchange, string file)
        {
            // Example: exchange 1 and "StaticInfo.db" give Data\1\StaticInfo.db; the byte is
            // written as a decimal number.
            return string.Format("{0}\\{1}\\{2}", "Data", exchange, file);
        }

        /// <summary>
        /// 后台的板块数据（GZip，KLineDataManager 读）原样存入 Data\file。
        /// </summary>
        private static void SaveData(string file, byte[] data)
        {
            string path = string.Format("{0}\\{1}", "Data", file);
            // 先写临时文件再移入：Mono 的 MONO_IOMAP 新建文件时不分大小写找目录，程序目录下另有
            // data 目录（如替身服务器的数据）时会建到那里；换名不受此影响。
            string temp = Path.GetTempFileName();
            File.WriteAllBytes(temp, data);
            LocalDA.ClearDB(path);
            // The destination is made absolute against the application base directory, while path
            // stays relative for LocalDA.
            File.Move(temp, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        /// <summary>
        /// 请求初始化数据：系统板块数据，每个交易所的三张列表（全部数据）与市场概况。
        /// </summary>
        public void RequestInitData()
        {
            BRITEZA.RENRILIN.Remoting.IStaticData staticData = WorkItem.Services.Get<RemotingService>().GetStaticData();
            // Both plate files are fetched for today's date and written before any quote request,
            // so an exception here leaves pending unchanged.
            SaveData("PlateGroup.db", staticData.GetPlateGroup(DateTime.Today));
            SaveData("PlateGroupItem.db", staticData.GetPlateGroupItems(DateTime.Today));
            IStockQuote quote = WorkItem.Services.Get<IStockQuote>();
            // Four replies are expected per exchange (static info, finance, bonus, overview); with
            // 3 exchanges pending becomes 12.
            pending = Const.Exchanges.Length * 4;
            // Dropping exchanges left from earlier unanswered overview requests keeps the replies
            // of this round matched to the right exchange.
            overviewExchanges.Clear();
            foreach (byte exchange in Const.Exchanges)
            {
                quote.RequestSecurityStaticInfo(exchange, 0);
                quote.RequestSecurityFinanceInfo(exchange, 0);
                quote.RequestStockBonus(exchange, 0);
                // Queued before the request is sent, so the exchange is already waiting when its
                // reply arrives.
                overviewExchanges.Enqueue(exchange);
                quote.RequestMarketOverview(exchange);
            }
        }

        /// <summary>
        /// 清除本地缓存的初始化数据（下次启动时不再加载，登录后重新取得）。
        /// </summary>
        public void ClearData()
        {
            foreach (byte exchange in Const.Exchanges)
            {
                LocalDA.ClearDB(GetPath(exchange, "StaticInfo.db"));
                LocalDA.ClearDB(GetPath(exchange, "FinanceInfo.db"));
                LocalDA.ClearDB(GetPath(exchange, "StockBonus.db"));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/STATIC_INFO_LIST_RESPONSE")]
        public void OnStaticInfoList(object sender, ResponseEventArgs<SecurityStaticInfoList> e)
        {
            // An unusable reply still counts down below, so one failed list cannot hold back
            // DataResponsed; whatever Custom.Data held for that exchange stays.
            if (e.Usable)
            {
                Custom.Data[e.Data.SecurityExchange].StaticInfoList = e.Data;
                // Cached to Data\<exchange>\StaticInfo.db so the next start can load it before
                // login.
                LocalDA.SetObject(GetPath(e.Data.SecurityExchange, "StaticInfo.db"), e.Data);
            }
            Responsed();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/FINANCE_INFO_LIST_RESPONSE")]
        public void OnFinanceInfoList(object sender, ResponseEventArgs<SecurityFinancialInfoList> e)
        {
            if (e.Usable)
            {
                Custom.Data[e.Data.SecurityExchange].FinanceInfoList = e.Data;
                LocalDA.SetObject(GetPath(e.Data.SecurityExchange, "FinanceInfo.db"), e.Data);
            }
            Responsed();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/BONUS_DIVIDEND_RESPONSE")]
        public void OnStockBonusList(object sender, ResponseEventArgs<StockBonusList> e)
        {
            if (e.Usable)
            {
                Custom.Data[e.Data.SecurityExchange].StockBonusList = e.Data;
                LocalDA.SetObject(GetPath(e.Data.SecurityExchange, "StockBonus.db"), e.Data);
            }
            Responsed();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_OVERVIEW_DATA_RESPONSE")]
        public void OnMarketOverview(object sender, ResponseEventArgs<MarketOverview> e)
        {
            // 不是初始化所请求的（如定时刷新的）概况不在此处理。
            if (overviewExchanges.Count == 0)
            {
                return;
            }
            // Replies are matched by arrival order: if exchanges A then B were requested, the
            // first overview reply is stored for A and the second for B.
            Custom.Data[overviewExchanges.Dequeue()].MarketOverview = e.Data;
            Responsed();
        }

        private void Responsed()
        {
            // If pending is 0 or below, no load is running and the reply is ignored; otherwise it
            // is decremented and the method continues only when it reaches 0 (1 → 0 continues, 3 →
            // 2 returns).
            if (pending <= 0 || --pending > 0)
            {
                return;
            }
            // 代码表更新后重建当前分类的证券列表，与闪屏加载本地数据后相同。
            Custom.Data.ChangedCategory(0, CategoryType.Empty, null, new ZLibOutputDelegate(ZLibCommon.Output));
            if (DataResponsed != null)
            {
                // DataResponsed is only raised here, after the last expected reply.
                DataResponsed(this, new JEventArgs<string, bool>(string.Empty, true));
            }
        }
    }
}
