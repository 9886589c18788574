/*
 * Wraps a Core.Protocol.XTrend session as a market-data client. Public Request* methods build a
 * binary request body and send it under a numeric command. Private handlers, registered for those
 * commands in the constructor, parse the reply bytes and raise typed response events. Every
 * handler ignores packets whose header command differs from its own and treats a ResponseCode of
 * 204 as failure. Most handlers read fields at fixed byte offsets with BitConverter, 12-byte
 * UTF-16 security IDs and Data.Common.GetObjects for item arrays. The minute-data path reads and
 * merges the shared cache under Common.Custom.Data, and the index-overview handlers append to that
 * same cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Core.Protocol;
using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Net;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;

namespace BRITEZA.XTrend.Services
{
    /// <summary>
    /// 数据集命令字服务
    /// </summary>
    [BRITEZA.RENRILIN.MVC.Service(typeof(IStockQuote))]
    public class StockQuoteService : IStockQuote, IXTrend
    {
        //定义命令字
        private const int STATIC_INFO_COMMAND = 2;        //证券静态信息列表
        /// <summary>
        /// These numbers are written into Header.Command when a request is sent and compared with
        /// Header.Command in the matching handler, so a changed value must still agree with what
        /// the server sends back for that reply.
        /// </summary>
        private const int FINANCE_INFO_COMMAND = 3;       //财务信息列表
        private const int BONUS_DIVIDEND_COMMAND = 4;     //转赠与分红指标列表
        private const int INDEX_DATA_COMMAND = 5;         //现时大盘指数数据
        private const int MD_SNAPSHOT_COMMAND = 6;        //指定证券的公开市场数据
        private const int MINUTE_DATA_COMMAND = 7;        //分时数据
        private const int MARKET_OVERVIEW_COMMAND = 8;    //市场概要
        private const int TRANSACTION_COMMAND = 9;        //逐笔成交
        private const int ORDER_QUEUE_COMMAND_ = 10;      //分价委托量
        private const int KLINE_DATA_COMMAND = 11;        //k线数据
        /// <summary>
        /// Command 110 carries the same six fields as 11, but its last two integers are named
        /// offset and count instead of beginDate and n; its handler raises the same
        /// KLINE_DATA_RESPONSE event as command 11.
        /// </summary>
        private const int KLINE_DATA2_COMMAND = 110;      //k线数据
        private const int MARKET_RANGKNG_COMMAND = 12;    //市场排行
        private const int REPORT_COMMAND = 18;            //批量行情
        private const int PRICE_DETAIL_COMMAND = 16;      //分价成交明细
        private const int REMOTE_STATIC_INFO_COMMAND = 19;//远程静态数据
        private const int MARKET_CANCEL_DETAIL_COMMAND = 21;    //市场撤单流水
        private const int NEW_BUY_SELL_DETAIL_COMMAND = 22;    //市场资金流向
        private const int DELEGATE_DETAIL_COMMAND = 23;    //委比委量
        private const int INDUSTRY_RANK_COMMAND = 24;    //行业排行
        private const int INDUSTRY_SHARE_RANK_COMMAND = 25;    //行业内股票排行
        private const int MARKET_ACTIVE_SHARE_COMMAND = 26;    //股票活跃度排名
        private const int LARGE_ORDER_COMMAND = 27;    //大单排名
        private const int HIGHT_RATE_PROMPT_COMMAND = 28;    //大笔换手股票
        private const int SPECIAL_RANK_COMMAND = 29;    //特大排行
        private const int TRANSACTION_SHARE_COMMAND = 30;    //大户净买入
        private const int TRADING_SALLY_COMMAND = 31;    //交易龙虎榜
        private const int MINUTE_BUY_AVERAGEPRICE_COMMAND = 32;    //日内个股分价买入均价
        private const int MINUTE_SELL_AVERAGEPRICE_COMMAND = 33;    //日内个股分价卖出均价
        private const int MINUTE_NEW_DELEGATE_COMMAND = 34;    //日内个股新增委托流向
        private const int MINUTE_BUY_SELL_COMMAND = 21;    //日内个股资金净流入
        private const int CURRENT_CHIP_DISTRIBUTE_COMMAND = 40; //当日日内心态分布
        private const int CURRENT_DAYSHARE_STATISTICS_COMMAND = 41;    //当日个股散名单流入流出统计信息
        private const int CURRENT_DAYSHARE_LARGE_ORDER_COMMAND = 42;    //当日个股大单流入流出统计信息
        private const int CURRENT_DAYSHARE_CANCEL_STATISTICS_COMMAND = 43;    //当日撤单统计信息
        private const int FIVE_DAYSHARE_LARGE_ORDER_COMMAND = 44;    //单支个股股历史大单净买入
        private const int FIVE_DAYSHARE_TLJ_ORDER_COMMAND = 45;    //单支个股历史太料精大单净买入
        private const int MARKET_LARGE_BUY_COMMAND = 46;    //全市场个股大单净买入
        private const int MARKET_LARGE_SELL_COMMAND = 47;    //全市场个股大单净卖出
        private const int MARKET_CANCEL_BUY_LARGE_ORDER_COMMAND = 48;    // 全市场个股累计撤买大单
        private const int MARKET_CANCEL_SELL_LARGE_ORDER_COMMAND = 49;    // 全市场个股累计撤卖大单
        private const int MARKET_TLJ_ORDER_RANK_COMMAND = 50;    // 全市场个股历史大单排名
        private const int MINUTE_BUY_TOTAL_COMMAND = 51;    // 个股分钟级买入统计
        private const int MINUTE_SELL_TOTAL_COMMAND = 52;    // 个股分钟级卖出统计
        private const int DELEGATE_DETAIL_INTIME_COMMAND = 54;    // 逐笔委托
        private const int DELEGATE_DETAIL_INPRICE_COMMAND = 55;    // 分价委托
        private const int INDEX_OVERVIEW_COMMAND = 56;      //股票榜股
        private const int MINE_INDEX_OVERVIEW_COMMAND = 57;  //我的指数榜股

        //定义事件模型
        /// <summary>
        /// 登录成功
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Authenicated", PublicationScope.WorkItem)]
        public event EventHandler Authenicated;
        /// <summary>
        /// 登录失败
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/AuthError", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<Exception>> AuthError;
        /// <summary>
        /// 已断开连接
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected", PublicationScope.WorkItem)]
        public event EventHandler Disconnected;

        /// <summary>
        /// The handlers below raise these events with a ResponseEventArgs whose ok flag reflects
        /// ResponseCode != 204. Where a second type argument appears, it carries a tag read from
        /// the same packet, such as a total count, an offset or an echo of the request fields.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/STATIC_INFO_LIST_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SecurityStaticInfoList>> STATIC_INFO_LIST_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/FINANCE_INFO_LIST_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SecurityFinancialInfoList>> FINANCE_INFO_LIST_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/BONUS_DIVIDEND_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<StockBonusList>> BONUS_DIVIDEND_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDEX_DATA_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<IndexNowData>> INDEX_DATA_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MD_SNAPSHOT_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketData>> MD_SNAPSHOT_RESPONSE;

        /// <summary>
        /// The int tag is the count integer read at byte 13 of the reply, not the number of items
        /// in MinuteData.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_DATA_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteData, int>> MINUTE_DATA_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_OVERVIEW_DATA_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketOverview>> MARKET_OVERVIEW_DATA_RESPONSE;

        /// <summary>
        /// The int tag is the first integer after the security ID (byte 13); the number of items
        /// actually parsed is the second integer (byte 17).
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<Transaction, int>> TRANSACTION_RESPONSE;

        /// <summary>
        /// The tag echoes klineType, mode, beginDate and count from the reply; on a 204 reply it
        /// stays at the default built in the handler.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<KLineData, KLineDataResponseTag>> KLINE_DATA_RESPONSE;

        /// <summary>
        /// The tag carries source, field, start, sort column, sort flag and total from the reply
        /// header, and stays all zeros unless the item count passed its bounds check.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MULTI_SNAPSHOT_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketData[], ReportResponseTag>> MULTI_SNAPSHOT_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_RANGKNG_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketRanking>> MARKET_RANGKNG_RESPONSE;

        /// <summary>
        /// As with transactions, the int tag is the integer at byte 13, separate from the number of
        /// PriceDetailItem entries parsed.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/PRICE_DETAIL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<PriceDetail, int>> PRICE_DETAIL_RESPONSE;

        /// <summary>
        /// Each string is one fixed 100-byte record from the reply, cut at its first NUL character.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/REMOTE_STATIC_INFO_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<string[]>> REMOTE_STATIC_INFO_RESPONSE;

        /// <summary>
        /// The int tag is the integer at byte 13; the item count used for parsing and for the
        /// length check is the one at byte 17.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_CANCEL_DETAIL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketCancelDetail, int>> MARKET_CANCEL_DETAIL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/NEW_BUY_SELL_DETAIL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<NewBuySellDetail, int>> NEW_BUY_SELL_DETAIL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DelegateDetail>> DELEGATE_DETAIL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDUSTRY_RANK_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<IndustryRank>> INDUSTRY_RANK_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDUSTRY_SHARE_RANK_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<IndustryShareRank>> INDUSTRY_SHARE_RANK_RESPONSE;

        /// <summary>
        /// The tag is built from the loaded object's Activity, Offset and Count after parsing, so
        /// on a parse of zero items it echoes the request criteria with an empty list.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_ACTIVE_SHARE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketActiveShare, MarketActiveShareResponseTag>> MARKET_ACTIVE_SHARE_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/LARGE_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<LargeOrder, LargeOrderResponseTag>> LARGE_ORDER_RESPONSE;

        /// <summary>
        /// HighRatePrompt reuses LargeOrderResponseTag, putting MinHandRate where the large-order
        /// handler puts TradedNumbers.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/HIGHT_RATE_PROMPT_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<HighRatePrompt, LargeOrderResponseTag>> HIGHT_RATE_PROMPT_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/SPECIAL_RANK_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SingleSpecialRank>> SPECIAL_RANK_RESPONSE;

        /// <summary>
        /// Both this event and TRADING_SALLY_RESPONSE carry TransactionShares, with the loaded
        /// object's Offset as the int tag.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_SHARE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<TransactionShares, int>> TRANSACTION_SHARE_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRADING_SALLY_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<TransactionShares, int>> TRADING_SALLY_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_BUY_AVERAGEPRICE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteBuyAveragePrice>> MINUTE_BUY_AVERAGEPRICE_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_SELL_AVERAGEPRICE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteSellAveragePrice, int>> MINUTE_SELL_AVERAGEPRICE_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_NEW_DELEGATE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteNewDelegate, int>> MINUTE_NEW_DELEGATE_RESPONSE;

        /// <summary>
        /// The int tag is the Offset of the loaded MinuteBuySell object.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_BUY_SELL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteBuySell, int>> MINUTE_BUY_SELL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/CURRENT_CHIP_DISTRIBUTE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<CurrentChipDistribute>> CURRENT_CHIP_DISTRIBUTE_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/CURRENT_DAYSHARE_STATISTICS_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<CurrentDayShareStatistics>> CURRENT_DAYSHARE_STATISTICS_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/CURRENT_DAYSHARE_LARGE_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<CurrentDayShareLargeOrder>> CURRENT_DAYSHARE_LARGE_ORDER_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/CURRENT_DAYSHARE_CANCEL_STATISTICS_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<CurrentDayShareCanceledStatistics>> CURRENT_DAYSHARE_CANCEL_STATISTICS_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/FIVE_DAYSHARE_LARGE_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FiveDayShareLargeOrder>> FIVE_DAYSHARE_LARGE_ORDER_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/FIVE_DAYSHARE_TLJ_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FiveDayShareTLJOrder>> FIVE_DAYSHARE_TLJ_ORDER_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_LARGE_BUY_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketLargeBuy>> MARKET_LARGE_BUY_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_LARGE_SELL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketLargeSell>> MARKET_LARGE_SELL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_CANCEL_BUY_LARGE_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketCancelBuyLargeOrder>> MARKET_CANCEL_BUY_LARGE_ORDER_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_CANCEL_SELL_LARGE_ORDER_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketCancelSellLargeOrder>> MARKET_CANCEL_SELL_LARGE_ORDER_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_TLJ_ORDER_RANK_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketTLJOrderRank>> MARKET_TLJ_ORDER_RANK_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_BUY_TOTAL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteBuyTotal>> MINUTE_BUY_TOTAL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_SELL_TOTAL_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteSellTotal, int>> MINUTE_SELL_TOTAL_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INTIME_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DeleDetailInTime>> DELEGATE_DETAIL_INTIME_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INPRICE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DeleDetailInPrice>> DELEGATE_DETAIL_INPRICE_RESPONSE;

        //股票榜股刷新
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDEX_OVERVIEW_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler INDEX_OVERVIEW_RESPONSE;
        //我的榜股刷新
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINE_INDEX_OVERVIEW_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler MINE_INDEX_OVERVIEW_RESPONSE;

        #region 图表指标

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<KMinedRealTimeData>> QUICKWIN_01_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_03_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteMinedData>> QUICKWIN_03_RESPONSE;
        //表示主力资金流入流出
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_11_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MainBillMinuteData>> QUICKWIN_11_RESPONSE;

        //历史走势
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_12_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MainBillHistoryData>> QUICKWIN_12_RESPONSE;
        //分时图
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_13_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<AllFundInMInData>> QUICKWIN_13_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_14_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<AllFundInHistoryData>> QUICKWIN_14_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_15_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MainFundHistoryData>> QUICKWIN_15_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_16_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DDXData>> QUICKWIN_16_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_17_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DDYData>> QUICKWIN_17_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_18_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DDZData>> QUICKWIN_18_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_19_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<IndexFundHistoryData>> QUICKWIN_19_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_20_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<IndustryFundHistoryData>> QUICKWIN_20_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_21_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<StockFundHistoryData>> QUICKWIN_21_RESPONSE;



        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_22_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FundCompareHistoryData>> QUICKWIN_22_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_23_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<OrgFundCompareHistoryData>> QUICKWIN_23_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_24_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FundUnusualHistoryData>> QUICKWIN_24_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_46_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<OrgTotalFundTrendHistoryData>> QUICKWIN_46_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_25_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<StockSort>> QUICKWIN_25_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_26_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<StockHistorySort>> QUICKWIN_26_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_27_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketSort>> QUICKWIN_27_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_28_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketHistorySort>> QUICKWIN_28_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_29_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLDStockSort>> QUICKWIN_29_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_30_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLDStockHistorySort>> QUICKWIN_30_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_31_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLDMarketSort>> QUICKWIN_31_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_32_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLDMarketHistorySort>> QUICKWIN_32_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_33_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJStockSort>> QUICKWIN_33_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_34_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJStockHistorySort>> QUICKWIN_34_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_35_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJMarketSort>> QUICKWIN_35_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_36_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJMarketHistorySort>> QUICKWIN_36_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_37_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLZJStockSort>> QUICKWIN_37_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_38_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLZJStockHistorySort>> QUICKWIN_38_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_39_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJJCSort>> QUICKWIN_39_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_40_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZZJJCHistorySort>> QUICKWIN_40_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_41_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<JJFY>> QUICKWIN_41_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_42_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<QLG>> QUICKWIN_42_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_43_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SGDZ>> QUICKWIN_43_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_44_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<YJD>> QUICKWIN_44_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_45_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<JGCD>> QUICKWIN_45_RESPONSE;
        #endregion

        /// <summary>
        /// The session that every property and request method delegates to. It is set only in the
        /// constructor and read throughout without a null check.
        /// </summary>
        private Core.Protocol.XTrend xTrend = null;

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="xTrend"></param>
        public StockQuoteService(Core.Protocol.XTrend xTrend)
        {
            // Wiring order matters only in that all handlers are registered before the constructor
            // returns, so replies to requests sent afterwards can reach their events.
            this.xTrend = xTrend;
            // A null session skips all wiring. The properties and request methods still
            // dereference xTrend, so they require a non-null instance.
            if (this.xTrend != null)
            {
                //XTrend组件事件监听
                this.xTrend.OnAuthenicated += new SessionHandler(session => { if (Authenicated != null) { Authenicated(this, null); } });
                // Session errors are forwarded as AuthError with ok set to true; the exception
                // itself is the payload, and subscribers must not read the flag as "no error".
                this.xTrend.OnError += new ErrorHandler(ex => { if (AuthError != null) { AuthError(this, new ResponseEventArgs<Exception>(ex, true)); } });
                // Authenicated and Disconnected are raised with null EventArgs, so subscribers
                // must not dereference the args.
                this.xTrend.OnDisconnected += new SessionHandler(session => { if (Disconnected != null) { Disconnected(this, null); } });

                //监听命令
                this.xTrend.AddHandler(STATIC_INFO_COMMAND, STATIC_INFO_LIST);
                // Each command gets exactly one handler here, and each handler re-checks
                // Header.Command before parsing, so a handler never parses a reply meant for
                // another command.
                this.xTrend.AddHandler(FINANCE_INFO_COMMAND, FINANCE_INFO_LIST);
                this.xTrend.AddHandler(BONUS_DIVIDEND_COMMAND, BONUS_DIVIDEND);
                this.xTrend.AddHandler(INDEX_DATA_COMMAND, INDEX_DATA);
                this.xTrend.AddHandler(MD_SNAPSHOT_COMMAND, MD_SNAPSHOT);
                this.xTrend.AddHandler(MINUTE_DATA_COMMAND, MINUTE_DATA);
                this.xTrend.AddHandler(MARKET_OVERVIEW_COMMAND, MARKET_OVERVIEW);
                this.xTrend.AddHandler(TRANSACTION_COMMAND, TRANSACTION);
                this.xTrend.AddHandler(KLINE_DATA_COMMAND, KLINE_DATA);
                // Command 110 gets its own handler even though it publishes through the same
                // K-line event as command 11.
                this.xTrend.AddHandler(KLINE_DATA2_COMMAND, KLINE_DATA2);
                // Batch quotes are sent under REPORT_COMMAND (18) and parsed by MULTI_SNAPSHOT,
                // whose name differs from the constant's.
                this.xTrend.AddHandler(REPORT_COMMAND, MULTI_SNAPSHOT);
                this.xTrend.AddHandler(MARKET_RANGKNG_COMMAND, MARKET_RANGKNG);
                this.xTrend.AddHandler(PRICE_DETAIL_COMMAND, PRICE_DETAIL);
                this.xTrend.AddHandler(REMOTE_STATIC_INFO_COMMAND, REMOTE_STATIC_INFO);
                this.xTrend.AddHandler(MARKET_CANCEL_DETAIL_COMMAND, MARKET_CANCEL_DETAIL);
                this.xTrend.AddHandler(NEW_BUY_SELL_DETAIL_COMMAND, NEW_BUY_SELL_DETAIL);
                this.xTrend.AddHandler(DELEGATE_DETAIL_COMMAND, DELEGATE_DETAIL);
                this.xTrend.AddHandler(INDUSTRY_RANK_COMMAND, INDUSTRY_RANK);
                this.xTrend.AddHandler(INDUSTRY_SHARE_RANK_COMMAND, INDUSTRY_SHARE_RANK);
                this.xTrend.AddHandler(MARKET_ACTIVE_SHARE_COMMAND, MARKET_ACTIVE_SHARE);
                this.xTrend.AddHandler(LARGE_ORDER_COMMAND, LARGE_ORDER);
                this.xTrend.AddHandler(HIGHT_RATE_PROMPT_COMMAND, HIGHT_RATE_PROMPT);
                this.xTrend.AddHandler(SPECIAL_RANK_COMMAND, SPECIAL_RANK);
                this.xTrend.AddHandler(TRANSACTION_SHARE_COMMAND, TRANSACTION_SHARE);
                this.xTrend.AddHandler(TRADING_SALLY_COMMAND, TRADING_SALLY);
                this.xTrend.AddHandler(MINUTE_BUY_AVERAGEPRICE_COMMAND, MINUTE_BUY_AVERAGEPRICE);
                this.xTrend.AddHandler(MINUTE_NEW_DELEGATE_COMMAND, MINUTE_NEW_DELEGATE);
                this.xTrend.AddHandler(MINUTE_BUY_SELL_COMMAND, MINUTE_BUY_SELL);
                this.xTrend.AddHandler(CURRENT_CHIP_DISTRIBUTE_COMMAND, CURRENT_CHIP_DISTRIBUTE);
                this.xTrend.AddHandler(CURRENT_DAYSHARE_STATISTICS_COMMAND, CURRENT_DAYSHARE_STATISTICS);
                this.xTrend.AddHandler(CURRENT_DAYSHARE_LARGE_ORDER_COMMAND, CURRENT_DAYSHARE_LARGE_ORDER);
                this.xTrend.AddHandler(CURRENT_DAYSHARE_CANCEL_STATISTICS_COMMAND, CURRENT_DAYSHARE_CANCEL_STATISTICS);
                this.xTrend.AddHandler(FIVE_DAYSHARE_LARGE_ORDER_COMMAND, FIVE_DAYSHARE_LARGE_ORDER);
                this.xTrend.AddHandler(FIVE_DAYSHARE_TLJ_ORDER_COMMAND, FIVE_DAYSHARE_TLJ_ORDER);
                this.xTrend.AddHandler(MARKET_LARGE_BUY_COMMAND, MARKET_LARGE_BUY);
                this.xTrend.AddHandler(MARKET_LARGE_SELL_COMMAND, MARKET_LARGE_SELL);
                this.xTrend.AddHandler(MARKET_CANCEL_BUY_LARGE_ORDER_COMMAND, MARKET_CANCEL_BUY_LARGE_ORDER);
                this.xTrend.AddHandler(MARKET_CANCEL_SELL_LARGE_ORDER_COMMAND, MARKET_CANCEL_SELL_LARGE_ORDER);
                this.xTrend.AddHandler(MARKET_TLJ_ORDER_RANK_COMMAND, MARKET_TLJ_ORDER_RANK);
                this.xTrend.AddHandler(DELEGATE_DETAIL_INTIME_COMMAND, DELEGATE_DETAIL_INTIME);
                this.xTrend.AddHandler(DELEGATE_DETAIL_INPRICE_COMMAND, DELEGATE_DETAIL_INPRICE);
                this.xTrend.AddHandler(INDEX_OVERVIEW_COMMAND, INDEX_OVERVIEW);
                this.xTrend.AddHandler(MINE_INDEX_OVERVIEW_COMMAND, MINE_INDEX_OVERVIEW);
            }
        }

        /// <summary>
        /// 判断是否成功登录
        /// </summary>
        public bool IsAuthenicated
        {
            get
            {
                // Read live from the session each time. Every request method except
                // RequestIndexOverView consults this same flag before sending.
                return xTrend.IsAuthenicated;
            }
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public void Connect()
        {
           // Login success or failure is not returned here; it reaches subscribers later through
           // the Authenicated and AuthError events wired in the constructor.
           xTrend.Connect();
          
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // The Disconnected event is raised from the session's OnDisconnected callback, not
            // directly by this call.
            xTrend.Disconnect();
        }

        /// <summary>
        /// 获取或设置用户登录账号标识。
        /// </summary>
        public string UserName
        {
            get
            {
                // No copy is kept in this class; reads and writes go straight to the session
                // object.
                return xTrend.UserName;
            }
            set
            {
                xTrend.UserName = value;
            }
        }

        /// <summary>
        /// Passes straight through to the session, like UserName; nothing is stored here.
        /// </summary>
        public string Password
        {
            get
            {
                return xTrend.Password;
            }
            set
            {
                xTrend.Password = value;
            }
        }

        /// <summary>
        /// Maps to the session's Host property; the Socket prefix exists only in this class's name.
        /// </summary>
        public string SocketHost
        {
            get
            {
                return xTrend.Host;
            }
            set
            {
                xTrend.Host = value;
            }
        }

        /// <summary>
        /// Passes through to the session's Port, with no range check here.
        /// </summary>
        public int SocketPort
        {
            get
            {
                return xTrend.Port;
            }
            set
            {
                xTrend.Port = value;
            }
        }

        /// <summary>
        /// Exposed as a byte and converted to and from the session's ProxyType enum. C# casts any
        /// byte to an enum without checking, so a value outside ProxyType's members is stored
        /// unchanged.
        /// </summary>
        public byte Proxy
        {
            get
            {
                return (byte)xTrend.Proxy;
            }
            set
            {
                xTrend.Proxy = (ProxyType)value;
            }
        }

        /// <summary>
        /// Like the other proxy settings, this is a direct pass-through to the session with no
        /// validation or caching.
        /// </summary>
        public string ProxyHost
        {
            get
            {
                return xTrend.ProxyHost;
            }
            set
            {
                xTrend.ProxyHost = value;
            }
        }

        /// <summary>
        /// Pass-through to the session's ProxyPort.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return xTrend.ProxyPort;
            }
            set
            {
                xTrend.ProxyPort = value;
            }
        }

        /// <summary>
        /// Pass-through to the session's ProxyUserName.
        /// </summary>
        public string ProxyUserName
        {
            get
            {
                return xTrend.ProxyUserName;
            }
            set
            {
                xTrend.ProxyUserName = value;
            }
        }

        /// <summary>
        /// Pass-through to the session's ProxyPassword.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return xTrend.ProxyPassword;
            }
            set
            {
                xTrend.ProxyPassword = value;
            }
        }

        //批量行情5，6，10，37，38

        //批量市场排行

        public void Request(int command, byte securityExchange, string securityID, int offset, int count)
        {
            // While the session is not authenticated, the request is dropped without an exception
            // or event, so the caller simply never sees a reply.
            if (xTrend.IsAuthenicated)
            {
                // An offset of 0 is raised to 1, so 0 and 1 request the same starting position.
                // Negative offsets are sent unchanged.
                if (offset == 0) { offset = 1; }
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    // Security IDs are encoded as UTF-16 and forced to exactly 12 bytes, which is
                    // six characters. For example, "600000" fills all 12 bytes, "1234" is
                    // zero-padded from 8 to 12 bytes, and a seven-character code is cut to its
                    // first six.
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    // The body is 21 bytes: exchange (1), ID (12), offset (4), count (4). The
                    // integers are in BitConverter's machine byte order.
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    // A new Packet carries only the command in its header; the rest of the header
                    // is left to the session's Send.
                    Packet packet = new Packet() { Header = new Header { Command = command }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// This variant writes reqDate and a 2-byte offset, giving a 19-byte body, and does not
        /// adjust an offset of 0. By C# overload rules, a call whose last argument is an int binds
        /// to the 21-byte overload, and only a short argument selects this one.
        /// </summary>
        public void Request(int command, byte securityExchange, string securityID, int reqDate, short offset)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    ms.Write(BitConverter.GetBytes(reqDate), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(short));
                    Packet packet = new Packet() { Header = new Header { Command = command }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Used by requests that need only exchange and security ID. The body layout comes from
        /// SecurityData and the session's Send overload, not from code in this class.
        /// </summary>
        private void Request(int command, byte securityExchange, string securityID)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(command, new SecurityData(securityExchange, securityID));
            }
        }

        #region 证券静态信息列表 (SecurityStaticInfo[]) & 拆除权信息 (BonusAndDividendItem[])
        /// <summary>
        /// 2号命令，公开市场数据查询(指定证券集合)。
        /// 接口（函数）：public void RequestSecurityStaticInfo(byte securityExchange, int dateTime)
        /// 函数参数：
        /// securityExchange：证券交易所类型编码（0=上海，1=深圳）。
        /// dateTime：7位整型日期数据，比如2007年5月21日用整数“2070521”表示
        /// </summary>
        /// <param name="securityExchange">
        /// 证券交易所类型编码(1=上海证券交易所，2=深圳证券交易所)。
        /// </param>
        /// <param name="dateTime">
        /// 7位整形日期数据，比如2007年5月21日用整数2070521表示。
        /// </param>
        public void RequestSecurityStaticInfo(byte securityExchange, int dateTime)
        {
            // The exchange byte and the 7-digit date are packed by DateTimeExchangeData; the same
            // helper is used for the finance and bonus requests below.
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(STATIC_INFO_COMMAND, new DateTimeExchangeData(securityExchange, dateTime));
                
            }
        }

        /// <summary>
        /// 2号命令，证券静态信息列表
        /// 回调接口：private static void STATIC_INFO_LIST(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1:xtrend:返回当前协议对象。
        /// 2:packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象</param>
        /// <param name="packetData">信息网关返回的响应数据</param>
        private void STATIC_INFO_LIST(object xtrend, Packet packetData)
        {
            // Handlers are registered per command, but each still rejects packets for other
            // commands before touching the body.
            if (packetData.Header.Command != STATIC_INFO_COMMAND) return;

            if (STATIC_INFO_LIST_RESPONSE != null)
            {
                // Any exception, from parsing a short body or from a subscriber, is caught and
                // discarded. A malformed reply therefore produces no event at all, rather than a
                // failed one.
                try
                {
                    SecurityStaticInfoList staticInfoList = new SecurityStaticInfoList();

                    // Any response code other than 204 counts as success. A 204 reply still raises
                    // the event, with an empty list and ok false.
                    bool ok = (packetData.ResponseCode != 204);
                    if (ok)
                    {
                        int index = 0;
                        // Reply layout: exchange (1 byte), trade date (4), previous trade date
                        // (4), item count (4); the items start at byte 13.
                        staticInfoList.SecurityExchange = packetData.Body[index];
                        index++;
                        staticInfoList.TradeDate = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        staticInfoList.PrevTradeDate = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        int count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        if (count > 0)
                        {
                            // With a count of zero or less, Items is left as constructed, and the
                            // event still fires with ok true.
                            staticInfoList.Items = Data.Common.GetObjects<SecurityStaticInfo>(packetData.Body, index, count);
                        }
                    }

                    STATIC_INFO_LIST_RESPONSE(this, new ResponseEventArgs<SecurityStaticInfoList>(staticInfoList, ok));
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 发送3号命令，财务信息列表。
        /// 接口（函数）：public void RequestSecurityFinanceInfo(byte securityExchange, int dateTime)
        /// 函数参数：
        /// securityExchange：证券交易所类型编码（0=上海，1=深圳）。
        /// dateTime：7位整型日期数据，比如2007年5月21日用整数“2070521”表示
        /// </summary>
        /// <param name="securityExchange">
        /// 证券交易所类型编码(1=上海证券交易所，2=深圳证券交易所)。
        /// </param>
        /// <param name="dateTime">
        /// 7位整形日期数据，比如2007年5月21日用整数2070521表示。
        /// </param>
        public void RequestSecurityFinanceInfo(byte securityExchange, int dateTime)
        {
            // Same DateTimeExchangeData body as the static-info request, sent under command 3.
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(FINANCE_INFO_COMMAND, new DateTimeExchangeData(securityExchange, dateTime));
            }
        }

        /// <summary>
        /// 3号命令，财务信息列表。
        /// 回调接口：private static void FINANCE_INFO_LIST(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1:xtrend:返回当前协议对象。
        /// 2:packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void FINANCE_INFO_LIST(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored before the subscriber check.
            if (packetData.Header.Command != FINANCE_INFO_COMMAND) return;

            if (FINANCE_INFO_LIST_RESPONSE != null)
            {
                try
                {
                    SecurityFinancialInfoList financialInfoList = new SecurityFinancialInfoList();

                    // A 204 reply produces an empty list with ok false instead of no event.
                    bool ok = (packetData.ResponseCode != 204);
                    if (ok)
                    {
                        int index = 0;
                        // Reply layout: exchange (1), trade date (4), count (4); the items start
                        // at byte 9, since unlike static info there is no previous trade date.
                        financialInfoList.SecurityExchange = packetData.Body[index];
                        index++;
                        financialInfoList.TradeDate = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        int count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        if (count > 0)
                        {
                            // A non-positive count leaves Items at its initial value.
                            financialInfoList.Items = Data.Common.GetObjects<SecurityFinancialInfo>(packetData.Body, index, count);
                        }
                    }

                    FINANCE_INFO_LIST_RESPONSE(this, new ResponseEventArgs<SecurityFinancialInfoList>(financialInfoList, ok));
                }
                catch
                {
                    
                }
            }
        }


        /// <summary>
        /// 发送4号命令，转赠与分红指标。
        /// 接口（函数）：public static void RequestStockBonus(byte securityExchange, int dateTime)
        /// </summary>
        /// <param name="securityExchange">证券交易所类型编码。0=上海,1=深圳。</param>
        /// <param name="dateTime">7位长度整型数据，比如“2070521”表示2007年5月21日。</param>
        public void RequestStockBonus(byte securityExchange, int dateTime)
        {
            // Sends command 4 with the same exchange-and-date body as commands 2 and 3.
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(BONUS_DIVIDEND_COMMAND, new DateTimeExchangeData(securityExchange, dateTime));
            }
        }

        /// <summary>
        /// 4号命令，转赠与分红指标服务器返回的数据处理函数。
        /// 回调接口：private static void BONUS_DIVIDEND(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1:xtrend:返回当前协议对象。
        /// 2:packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void BONUS_DIVIDEND(object xtrend, Packet packetData)
        {
            // Non-matching commands return before any parsing.
            if (packetData.Header.Command != BONUS_DIVIDEND_COMMAND) return;

            if (BONUS_DIVIDEND_RESPONSE != null)
            {
                try
                {
                    StockBonusList returnList = new StockBonusList();

                    bool ok = (packetData.ResponseCode != 204);
                    if (ok)
                    {
                        #region output the StockBonusList

                        // Reply header: exchange (1), trade date (4), then the stock count; each
                        // stock then carries its own nested item list.
                        int index = 0;
                        returnList.SecurityExchange = packetData.Body[index];
                        index++;
                        returnList.TradeDate = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        List<StockBonus> items = new List<StockBonus>();
                        int count = BitConverter.ToInt32(packetData.Body, index);			//分红配股数量，第一层数量
                        index += 4;
                        if (count > 0)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                StockBonus stockBonus = new StockBonus();
                                // Each stock record starts with a 12-byte UTF-16 ID. Zero padding
                                // from a shorter code stays in the string as '\0' characters,
                                // since nothing trims it here.
                                stockBonus.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);	//股票代码
                                index += 12;
                                // Second-level count: how many BonusAndDividendItem records follow
                                // this stock's ID.
                                int bonusAndDividendItemsCount = BitConverter.ToInt32(packetData.Body, index);	//分红配股数量，第二层数量
                                index += 4;
                                if (bonusAndDividendItemsCount > 0)
                                {
                                    stockBonus.Items = Data.Common.GetObjects<BonusAndDividendItem>(packetData.Body, index, bonusAndDividendItemsCount);
                                    // The records are variable-length, so index must move past
                                    // this stock's items by hand. For example, with 3 items of
                                    // marshalled size S, the next stock ID starts at 9 + 12 + 4 +
                                    // 3·S. A stock with a count of 0 adds only its 16-byte prefix.
                                    index += (bonusAndDividendItemsCount * Marshal.SizeOf(typeof(BonusAndDividendItem)));
                                }
                                items.Add(stockBonus);
                            }
                        }
                        // Items is always assigned, so a successful reply with zero stocks yields
                        // an empty list rather than null.
                        returnList.Items = items;

                        #endregion
                    }

                    // On a 204 reply this still fires with an empty StockBonusList and ok false;
                    // exceptions from truncated bodies are swallowed by the catch below.
                    BONUS_DIVIDEND_RESPONSE(this, new ResponseEventArgs<StockBonusList>(returnList, ok));
                }
                catch (Exception) {}

            }
        }

        #endregion

        #region 现时大盘指数数据 (IndexNowData)
        /// <summary>
        /// Uses the three-argument Request, so nothing is sent while unauthenticated.
        /// </summary>
        public void RequestIndexData(byte securityExchange, string securityID)
        {
            Request(INDEX_DATA_COMMAND, securityExchange, securityID);
        }

        /// <summary>
        /// 5号命令，现时大盘指数数据
        /// 回调接口： private void INDEX_DATA(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1:xtrend:返回当前协议对象。
        /// 2:packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象</param>
        /// <param name="packetData">信息网关返回的响应数据</param>
        private void INDEX_DATA(object xtrend, Packet packetData)
        {
            // The command is checked first, so replies to other commands never reach the
            // response-code test.
            if (packetData.Header.Command != INDEX_DATA_COMMAND) return;

            // Unlike most handlers here, a 204 reply raises no event at all; subscribers hear only
            // about successful replies.
            bool ok = (packetData.ResponseCode != 204);

            if (INDEX_DATA_RESPONSE != null)
            {
                if (ok)
                {
                    // An empty body also raises nothing, so ok is always true whenever this event
                    // fires.
                    if (packetData.Body.Length > 0)
                    {
                        // The whole body is read as one IndexNowData structure starting at byte 0.
                        IndexNowData indexNowData = Data.Common.GetObject<IndexNowData>(packetData.Body, 0);

                        INDEX_DATA_RESPONSE(this, new ResponseEventArgs<IndexNowData>(indexNowData,true));
                    }
                }
            }
        }
        #endregion

        #region 指定证券的公开市场数据(MarketData)
        /// <summary>
        /// Same three-argument request path as the index data request, under command 6.
        /// </summary>
        public void RequestMarketData(byte securityExchange, string securityID)
        {
            Request(MD_SNAPSHOT_COMMAND, securityExchange, securityID);
        }
        /// <summary>
        /// 6号命令，指定证券的公开市场数据
        /// 回调接口：private void MD_SNAPSHOT(object xtrend, PacketData packetData)
        /// 回调函数参数： 
        /// 1:xtrend:返回当前协议对象。
        /// 2:packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象</param>
        /// <param name="packetData">信息网关返回的响应数据</param>
        private void MD_SNAPSHOT(object xtrend, Packet packetData)
        {
            // Other commands are ignored before any parsing.
            if (packetData.Header.Command != MD_SNAPSHOT_COMMAND) return;

            bool ok = (packetData.ResponseCode != 204);
            if (MD_SNAPSHOT_RESPONSE != null)
            {
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        int index = 0;
                        MarketData marketData = new MarketData(); 
                            
                        try
                        {
                            // Load advances index by reference as it consumes the body;
                            // MULTI_SNAPSHOT relies on the same behaviour to read several records
                            // in a row.
                            marketData.Load(packetData.Body, ref index);
                        }
                        catch
                        {
                            // A parse failure is only logged to the console. The event below still
                            // fires with whatever fields Load filled before failing, and ok is
                            // still true.
                            Common.Custom.WriteConsol(ConsoleColor.Red, "6号命:获取 MarketData,error");
                        }

                        //子线程通知UI控件
                        MD_SNAPSHOT_RESPONSE(this, new ResponseEventArgs<MarketData>(marketData, true));
                    }
                }
            }
        }
        #endregion

        #region 分时数据 (MinuteData)
        /// <summary>
        /// 发送7号命令，分时数据。
        /// 接口（函数）：public void RequestMinuteData(byte securityExchange, string securityID, int tradeDate)
        /// 函数参数：
        /// securityExchange：证券交易所类型编码是数字，0表示上海，1表示深圳。
        /// securityID：证券代码是字符串。
        /// tradeDate：7位数据，比如“2060521”表示2006年5月21日。
        /// </summary>
        /// <param name="securityExchange">证券交易所类型编码(0=上海，1=深圳)。</param>
        /// <param name="securityID">证券代码。</param>
        /// <param name="tradeDate">7位数据，比如“2070521”表示2007年5月21日。</param>
        public void RequestMinuteData(byte securityExchange, string securityID, int tradeDate)
        {
            // Like the other requests, this is skipped silently when the session is not
            // authenticated.
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    // Base body is 17 bytes: exchange (1), ID (12), tradeDate (4).
                    ms.Write(BitConverter.GetBytes(tradeDate), 0, sizeof(int));

                    // A tradeDate of 0 asks for the current day, and the request then also carries
                    // the time of the newest cached minute. A non-zero date never adds this field.
                    if (tradeDate == 0)
                    {
                        // Looks up the cached per-exchange data; if nothing is cached for this
                        // exchange, or this security has no minute list, the body stays at 17
                        // bytes.
                        StockData sd = Common.Custom.Data[securityExchange];
                        if (sd != null)
                        {
                            // The minute cache is indexed by both exchange and ID.
                            MinuteData minuteData = sd.MinuteDataList[securityExchange, securityID];
                            if (minuteData != null)
                            {
                                // A negative result means the cached list has no usable entry, and
                                // again no timestamp is appended.
                                int index = minuteData.FindLastIndex();
                                if (index >= 0)
                                {
                                    // Appends the newest cached TimeStamp as a 4-byte int, giving
                                    // a 21-byte body. For example, if the last cached item is
                                    // stamped 1035, bytes 17–20 carry 1035.
                                    ms.Write(BitConverter.GetBytes(minuteData[index].TimeStamp), 0, sizeof(int));
                                }
                            }
                        }
                    }

                    // The header carries only the command number; the body is whatever the steps
                    // above produced.
                    Packet packet = new Packet()
                    {
                        Header = new Header { Command = MINUTE_DATA_COMMAND },
                        Body = ms.ToArray()
                    };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// 获取指定交易日的分时数据并解密(从买卖盘数据区间)字节数组。
        /// </summary>
        /// <param name="buffer">分时数据交易日字节数组。</param>
        /// <param name="m">指定从哪开始获取字节数组值。</param>
        /// <returns>获取指定交易日的分时数据并解密(从买卖盘数据区间)。</returns>
        private MinuteData GetHistoryMinute(byte securityExchange, string securityID, byte[] buffer, ref int m, int count)
        {
            // Builds a full trading day from the history reply. The exchange and ID come from the
            // caller, because the bytes at m are not reparsed for them.
            MinuteData minuteData = new MinuteData();
            minuteData.SecurityExchange = securityExchange;
            minuteData.SecurityID = securityID;

            List<MinuteDataItem> ItemsObj = new List<MinuteDataItem>();

            #region 分时线

            // Per-segment minute counters, each starting at the first minute of its segment. M900
            // starts at 15 and M1000 at 30, so their first stamps are 915 and 930.
            int M1000 = 30;
            int M1030 = 0;
            int M1330 = 0;
            int M1400 = 0;
            int M1500 = 0;
            // M900 numbers the 11 slots before 930: 915 through 925.
            int M900 = 15;

            #endregion

            // Skips 12 bytes that follow the reply header before the first slot; nothing in them
            // is read.
            m += 12;
            MinuteDataItem shareMinData;

            // Exactly 251 slots of 12 bytes (three floats: price, amount, volume) are read, so the
            // buffer must hold at least m + 12 + 3012 bytes or BitConverter throws. No try block
            // here catches it.
            for (int i = 0; i < 251; i++)
            {
                if (i < 11)//取9:30：00之前的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 0–10 are stamped 915 through 925 in HHMM form.
                    shareMinData.TimeStamp = 900 + M900++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    // The average price is computed from the running totals before they are turned
                    // into increments, so it is the day's average up to this minute. A zero volume
                    // makes it NaN or infinity rather than throwing.
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
                else if (i < 41 && i >= 11)//取9:30：00之后的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 11–40 are stamped 930 through 959; M1000 started at 30, so 900 + 30 =
                    // 930.
                    shareMinData.TimeStamp = 900 + M1000++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
                else if (i < 101 && i >= 41)//取10:00：00之后的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 41–100 are stamped 1000 through 1059.
                    shareMinData.TimeStamp = 1000 + M1030++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
                else if (i < 131 && i >= 101)//取11:00：00之后的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 101–130 are stamped 1100 through 1129.
                    shareMinData.TimeStamp = 1100 + M1330++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
                else if (i < 191 && i >= 131)//取13:00：00之后的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 131–190 are stamped 1300 through 1359.
                    shareMinData.TimeStamp = 1300 + M1400++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
                else if (i < 251 && i >= 191)//取14:00：00之后的数据
                {
                    shareMinData = new MinuteDataItem();
                    // Slots 191–250 are stamped 1400 through 1459.
                    shareMinData.TimeStamp = 1400 + M1500++;
                    shareMinData.LastPx = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Amount = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.Volume = BitConverter.ToSingle(buffer, m); m += 4;
                    shareMinData.AveragePx = (shareMinData.Amount / shareMinData.Volume) / 100;
                    ItemsObj.Add(shareMinData);
                }
            }

            #region 求出交易量

            //每个交易量 = 每个总量 - 前一个总量

            for (int i = ItemsObj.Count - 1; i > 0; i--)
            {
                // Walks backwards so each slot subtracts a neighbour that is still a running
                // total. For example, cumulative volumes 100, 150, 190 become 100, 50, 40. Item 0
                // keeps its total.
                shareMinData = ItemsObj[i];
                shareMinData.Amount = shareMinData.Amount - ItemsObj[i - 1].Amount;
                shareMinData.Volume = shareMinData.Volume - ItemsObj[i - 1].Volume;

                ItemsObj[i] = shareMinData;
            }

            #endregion

            // Items now hold per-minute amount and volume, but AveragePx keeps the cumulative
            // average computed earlier.
            minuteData.Items = ItemsObj;

            return minuteData;
        }

        /// <summary>
        /// 7号命令，分时数据
        /// 回调接口：private void MINUTE_DATA(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void MINUTE_DATA(object xtrend, Packet packetData)
        {
            // Replies to other commands are dropped before the subscriber check.
            if (packetData.Header.Command != MINUTE_DATA_COMMAND) return;

            if (MINUTE_DATA_RESPONSE != null)
            {
                MinuteData minuteData = new MinuteData();

                // count stays 0 on a 204 reply and is passed as the event tag either way.
                int count = 0;
                // A 204 reply skips all parsing and raises the event with an empty MinuteData and
                // ok false.
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    // Reply header: exchange (1), ID (12), count (4), then a second integer (4);
                    // minute data starts at byte 21.
                    minuteData.SecurityExchange = packetData.Body[index]; index++;
                    minuteData.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;
                    // A positive count selects the history layout below; with count 0 the second
                    // integer is used as the number of current-day items.
                    count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // Read as tradeDate but, in the current-day branch, passed to GetObjects as
                    // the number of items to read.
                    int tradeDate = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // NowTimeStamp is taken from the shared market overview cache, not from this
                    // packet. The history branch below replaces minuteData with a new object, so
                    // this value is kept only on the current-day path.
                    minuteData.NowTimeStamp = Common.Custom.Data.SED.MarketOverview.OrigTime;

                    #region 处理分时数据

                    // Both integers positive means a full historical day, which is decoded by
                    // GetHistoryMinute.
                    if (tradeDate > 0 && count > 0)
                    {   //交易日分时数据
                        // The history decoder starts at index 21 and skips another 12 bytes before
                        // the first slot.
                        minuteData = GetHistoryMinute(minuteData.SecurityExchange, minuteData.SecurityID, packetData.Body, ref index, tradeDate);
                    }
                    else if (tradeDate > 0)
                    {   //当前分时数据
                        // Reads that many MinuteDataItem structures starting at byte 21.
                        MinuteDataItem[] mItems = Data.Common.GetObjects<MinuteDataItem>(packetData.Body, index, tradeDate);
                        #region 调整多出来的分钟

                        // A 1300 stamp is relabelled 1130, so the first afternoon point is shown
                        // as the morning close.
                        int i0 = Array.FindIndex(mItems, mi => mi.TimeStamp == 1300);
                        if (i0 >= 0)
                        {
                            // Only the first item stamped 1300 is relabelled.
                            mItems[i0].TimeStamp = 1130;
                        }
                        List<MinuteDataItem> miList0 = new List<MinuteDataItem>(mItems);
                        // All items stamped 925 are dropped.
                        miList0.RemoveAll(mi => mi.TimeStamp == 925);
                        mItems = miList0.ToArray();
                        
                        
                        #endregion

                        #region 合成历史分时数据

                        // The cache is consulted only so that this partial reply can be merged
                        // onto the minutes already held.
                        var currData = Common.Custom.Data[minuteData.SecurityExchange];
                        if (currData != null)
                        {
                            var minuteList = currData.MinuteDataList[minuteData.SecurityExchange, minuteData.SecurityID];
                            if (minuteList != null)
                            {
                                // hI is the cached position of the first new minute. If the cache
                                // does not contain it, the reply is used alone.
                                int hI = minuteList.FindIndex(mItems[0].TimeStamp);
                                if (hI >= 0)
                                {
                                    // The merge works on a new array, so resizing never touches
                                    // the array held by the cached list.
                                    var items = new List<MinuteDataItem>(minuteList.Items).ToArray();
                                    // Keeps cached items before hI and makes room for every new
                                    // item from hI on. For example, hI = 2 with 2 new items gives
                                    // length 4.
                                    Array.Resize(ref items, hI + mItems.Length);
                                    // Turns cached items 1 to hI − 1 back into running totals to
                                    // match the cumulative form of the new items. Example: cached
                                    // volumes 10, 5, 7 with hI = 2 become 10, 15, then the new
                                    // totals 30 and 35 are written at positions 2 and 3.
                                    for (int i = 1; i < hI; i++)
                                    {
                                        items[i].Volume += items[i - 1].Volume;
                                        items[i].Amount += items[i - 1].Amount;
                                    }
                                    // New items overwrite the cache from hI onward, so where both
                                    // hold a minute, the reply's value wins.
                                    for (int i = 0; i < mItems.Length; i++)
                                    {
                                        // This bound cannot be reached given the resize above, but
                                        // it keeps the copy inside the array.
                                        if (hI + i >= items.Length) { continue; }
                                        items[i + hI] = mItems[i];
                                    }
                                    // From here on, mItems is the merged day rather than only the
                                    // reply.
                                    mItems = items;
                                }
                            }
                        }

                        #endregion

                        #region 累计量改成增量

                        // Same backward differencing as in GetHistoryMinute. Continuing the
                        // example, 10, 15, 30, 35 become 10, 5, 15, 5.
                        int item_count = mItems.Length - 1;
                        for (int i = item_count; i > 0; --i)
                        {
                            var mi = mItems[i];
                            mi.Amount -= mItems[i - 1].Amount;
                            mi.Volume -= mItems[i - 1].Volume;
                            mItems[i] = mi;
                        }

                        #endregion

                        // Items are assigned before gap filling, so AddRange below extends this
                        // same list.
                        minuteData.Items = mItems;

                        #region 补全分钟数据

                        // Finds where the last received minute sits in the Const.RTMinTimes table;
                        // -1 if its stamp is not in the table, which skips filling.
                        int fi = Array.FindIndex(Const.RTMinTimes, t =>
                        {
                            return t.Equals(mItems[mItems.Length - 1].TimeStamp);
                        });
                        // If the last minute's table position is at or beyond the number of items,
                        // some earlier minutes are missing. For example, position 75 with only 60
                        // items triggers filling; position 59 with 60 items does not.
                        if (fi >= mItems.Length)
                        {
                            // Collects every table time that has no item, including times after
                            // the last received minute.
                            var fids = Array.FindAll(Const.RTMinTimes, t =>
                            {
                                return !Array.Exists(mItems, mi => mi.TimeStamp == t);
                            });
                            // Each gap gets an empty item carrying only its TimeStamp.
                            minuteData.AddRange(
                                Array.ConvertAll(fids, t => { return new MinuteDataItem { TimeStamp = t }; })
                                );
                            // Sort is called after the placeholders are appended at the end.
                            minuteData.Sort();
                        }
                        #endregion
                    }

                    #endregion
                }

                // Fired for both success and 204 replies; the tag is the header count, not the
                // item count.
                MINUTE_DATA_RESPONSE(this, new ResponseEventArgs<MinuteData, int>(minuteData, count, ok));
            }
        }


        #endregion

        #region 市场概要 (MarketOverview)
        /// <summary>
        /// 发送8号命令，市场概要。
        /// </summary>
        /// <param name="securityExchange">交易所类型编码为数字，0表示上海，1表示深圳。</param>
        public void RequestMarketOverview(byte securityExchange)
        {
            // ExchangeData carries just the exchange byte for this request.
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_OVERVIEW_COMMAND, new ExchangeData(securityExchange));
            }
        }

        /// <summary>
        /// 8号命令，市场概要
        /// 回调接口:private void MARKET_OVERVIEW(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void MARKET_OVERVIEW(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != MARKET_OVERVIEW_COMMAND) return;

            if (MARKET_OVERVIEW_DATA_RESPONSE != null)
            {
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    // Like INDEX_DATA, a 204 reply or an empty body raises no event, so
                    // subscribers only see successful overviews.
                    if (packetData.Body.Length > 0)
                    {
                        // The whole body is one MarketOverview structure read from byte 0.
                        MarketOverview MO = Data.Common.GetObject<MarketOverview>(packetData.Body, 0);

                        MARKET_OVERVIEW_DATA_RESPONSE(this, new ResponseEventArgs<MarketOverview>(MO, true));
                    }
                }
            }
        }
        #endregion
        #region 逐笔成交(Transaction)
        /// <summary>
        /// 发送9号命令，逐笔成交。
        /// </summary>
        /// <param name="securityExchange">交易所类型编码。</param>
        /// <param name="securityID">证券代码。</param>
        /// <param name="offset">交易起始位置。</param>
        /// <param name="count">返回交易笔数。</param>
        public void RequestTransaction(byte securityExchange, string securityID, int offset, int count)
        {
            // Goes through the 21-byte request, so an offset of 0 is sent as 1.
            Request(TRANSACTION_COMMAND, securityExchange, securityID, offset, count);
        }

        /// <summary>
        /// 9号命令逐笔成交
        /// 回调接口：private void TRANSACTION(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象</param>
        /// <param name="packetData">信息网关返回的响应数据</param>
        private void TRANSACTION(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != TRANSACTION_COMMAND) return;
            // An empty body returns before the subscriber check, so even a 204 reply with no body
            // raises nothing.
            if (!(packetData.Body.Length > 0)) return;

            if (TRANSACTION_RESPONSE != null)
            {
                Transaction tran = new Transaction();
                int count = 0;
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(packetData.Body))
                    {
                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(ms, Encoding.Unicode))
                        {
                            // BinaryReader is used here instead of manual index arithmetic; the
                            // stream position ends up at the same byte offsets.
                            tran.SecurityExchange = br.ReadByte();
                            tran.SecurityID = Encoding.Unicode.GetString(br.ReadBytes(12));
                            // The first integer after the ID is passed as the event tag, not used
                            // for parsing.
                            count = br.ReadInt32();
                            // The second integer is the number of TransactionItem records that
                            // follow.
                            int tCount = br.ReadInt32();
                            if (tCount > 0)
                            {
                                // The items start at the stream position after the header, which
                                // is byte 21.
                                tran.Items = Data.Common.GetObjects<TransactionItem>(packetData.Body, (int)ms.Position, tCount);
                            }
                        }
                    }
                }

                // Fired for success and for a 204 reply with a non-empty body; in the latter case
                // tran is empty and count is 0.
                TRANSACTION_RESPONSE(this, new ResponseEventArgs<Transaction, int>(tran, count, ok));
            }
        }
        #endregion


        #region k线数据
        public void RequestKLineData(byte securityExchange, string securityID, byte klineType, byte mode, int beginDate, int n)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);//交易所类型编码
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    ms.WriteByte(klineType);//k线类型编码
                    ms.WriteByte(mode);     //开始位置计算模式
                    // beginDate and n are both raw 4-byte integers in BitConverter byte order.
                    ms.Write(BitConverter.GetBytes(beginDate), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(n), 0, sizeof(int));//数目
                    // The body is 23 bytes: 1 + 12 + 1 + 1 + 4 + 4.
                    Packet packet = new Packet() { Header = new Header { Command = KLINE_DATA_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// 11号k线数据 response
        /// </summary>
        /// <param name="xtrend"></param>
        /// <param name="packetData"></param>
        private void KLINE_DATA(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != KLINE_DATA_COMMAND) return;

            if (KLINE_DATA_RESPONSE != null)
            {
                // Every reply that reaches a subscriber is logged in green, before the response
                // code is checked.
                Common.Custom.WriteConsol(ConsoleColor.Green, "K线命令返回");
                KLineData kline = new KLineData();
                // The default tag (1, 2, 0, 0) is what subscribers receive for a 204 reply.
                KLineDataResponseTag tag = new KLineDataResponseTag(1, 2, 0, 0);
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    // The reply echoes the request layout: exchange, ID, type, mode, beginDate,
                    // count; items start at byte 23.
                    int index = 0;
                    kline.SecurityExchange = packetData.Body[index]; index++;
                    kline.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;
                    byte klineType = packetData.Body[index]; index++;
                    byte mode = packetData.Body[index]; index++;
                    int beginDate = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                         // A non-positive count leaves Items unset while still returning the
                         // echoed tag.
                         kline.Items = Data.Common.GetObjects<KLineDataItem>(packetData.Body, index, count);
                    }

                    // The tag is rebuilt from the reply's echo, so subscribers can tell which of
                    // several outstanding requests this answers.
                    tag = new KLineDataResponseTag(klineType, mode, beginDate, count);
                }

                // Published on the same event as command 110, so subscribers cannot tell the two
                // apart by event type.
                KLINE_DATA_RESPONSE(this, new ResponseEventArgs<KLineData, KLineDataResponseTag>(kline, tag, ok));
            }
        }
        /// <summary>
        /// The same 23-byte layout as RequestKLineData, sent under command 110 with offset and
        /// count as the two integers.
        /// </summary>
        public void RequestKLineData2(byte securityExchange, string securityID, byte klineType, byte mode, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    ms.WriteByte(klineType);
                    ms.WriteByte(mode);
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = KLINE_DATA2_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// 110号k线数据 response
        /// </summary>
        /// <param name="packetData"></param>
        private void KLINE_DATA2(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != KLINE_DATA2_COMMAND) return;

            // Only KLINE_DATA_RESPONSE subscribers are checked; command 110 has no event of its
            // own.
            if (KLINE_DATA_RESPONSE != null)
            {
                KLineData kline = new KLineData();
                KLineDataResponseTag tag = new KLineDataResponseTag(1, 2, 0, 0);

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    kline.SecurityExchange = packetData.Body[index]; index++;
                    kline.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;
                    byte klineType = packetData.Body[index]; index++;
                    byte mode = packetData.Body[index]; index++;
                    int beginDate = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                       kline.Items = Data.Common.GetObjects<KLineDataItem>(packetData.Body, index, count);
                    }

                    tag = new KLineDataResponseTag(klineType, mode, beginDate, count);
                }

                // Applied to every reply before publishing, including an empty KLineData from a
                // 204 reply; command 11 does not make this call.
                kline.RemoveLowZero();

                // Subscribers get the same tag shape as command 11, with the offset in the
                // beginDate position.
                KLINE_DATA_RESPONSE(this, new ResponseEventArgs<KLineData, KLineDataResponseTag>(kline, tag, ok));
            }
        }
        #endregion

        #region 批量行情 (MarketData[])
        /// <summary>
        /// 18号批量行情request
        /// </summary>
        /// <param name="jdata"></param>
        /// <param name="field"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void RequestMarketDataList(JData jdata, MarketDataField field, int offset, int count)
        {
            // A count of zero or less sends nothing, even while authenticated.
            if (count <= 0) { return; }
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // Body header: field (1), offset (4), count (4), exchange (1), category type
                    // (1), category value (4) — 15 bytes before the security list.
                    ms.WriteByte((byte)field);           //请求数据标记

                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));//起始值

                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));//数量

                    //请求列表组合
                    if (jdata.AllExchange)
                    {
                        // With AllExchange set, exchange 0 is sent instead of the JData's own
                        // exchange.
                        ms.WriteByte((byte)0);
                    }
                    else
                    {
                        ms.WriteByte(jdata.SecurityExchange);    //证券交易所类型编码
                    }
                    // The category type byte decides both the value written next and which
                    // security list, if any, follows.
                    ms.WriteByte((byte)jdata.Category.Type);    //证券分类类别编码
                    // INDUSTRY, INDEX and MARK send Category.Value, which the cast requires to
                    // hold an int; NONE, CUSTOM and any other type send 0.
                    switch (jdata.Category.Type)
                    {
                        case CategoryType.NONE:
                            // No category value for an unfiltered request.
                            ms.Write(BitConverter.GetBytes(0), 0, sizeof(int));
                            break;
                        case CategoryType.INDUSTRY:
                            ms.Write(BitConverter.GetBytes((int)jdata.Category.Value), 0, sizeof(int));
                            break;
                        case CategoryType.INDEX:
                            ms.Write(BitConverter.GetBytes((int)jdata.Category.Value), 0, sizeof(int));
                            break;
                        case CategoryType.MARK:
                            ms.Write(BitConverter.GetBytes((int)jdata.Category.Value), 0, sizeof(int));
                            break;
                        case CategoryType.CUSTOM:
                            // A CUSTOM category carries its securities in the list below, so the
                            // value slot is 0.
                            ms.Write(BitConverter.GetBytes(0), 0, sizeof(int));
                            break;
                        default:
                            // Unlisted category types also send 0 here; the second switch then
                            // writes no count for them.
                            ms.Write(BitConverter.GetBytes(0), 0, sizeof(int));
                            break;
                    }
                    List<SecurityData> sds = new List<SecurityData>();

                    //证券的序列列表
                    if (field == MarketDataField.PREV)
                    {
                        // For PREV, the list always comes from NextSecurityList, whatever the
                        // category. It starts at |offset| − 1, so an offset of −5 starts at 4 and
                        // an offset of 1 or −1 starts at 0.
                        sds = jdata.NextSecurityList(Math.Abs(offset) - 1, count);
                        ms.Write(BitConverter.GetBytes(sds.Count), 0, sizeof(int));
                    }
                    else
                    {
                        //数据或起始的证券代码
                        switch (jdata.Category.Type)
                        {
                            // NONE and INDUSTRY send a list count of 0 and no entries, leaving the
                            // server to choose the securities.
                            case CategoryType.NONE:
                                ms.Write(BitConverter.GetBytes(0), 0, sizeof(int));
                                break;
                            case CategoryType.INDUSTRY:
                                ms.Write(BitConverter.GetBytes(0), 0, sizeof(int));
                                break;
                            case CategoryType.INDEX:// 需列出证券包括代码和证券交易所代码两部分
                                // INDEX sends the JData's own security list, exchange and code for
                                // each.
                                sds.AddRange(jdata.SecurityList);
                                ms.Write(BitConverter.GetBytes(sds.Count), 0, sizeof(int));
                                break;
                            case CategoryType.MARK: // 需列出证券包括代码和证券交易所代码两部分
                                // MARK sends every security from the shared Common.Custom.Data
                                // list, copied into a new list first.
                                sds = new List<SecurityData>(Common.Custom.Data.SecurityList);
                                ms.Write(BitConverter.GetBytes(sds.Count), 0, sizeof(int));
                                break;
                            case CategoryType.CUSTOM:
                                // CUSTOM requires Category.Value to be a List<SecurityData>; the
                                // as-cast yields null for anything else, and the Count read on the
                                // next line then throws.
                                sds = jdata.Category.Value as List<SecurityData>;
                                ms.Write(BitConverter.GetBytes(sds.Count), 0, sizeof(int));
                                break;
                            // Any other category type writes no count, so the body ends after the
                            // 15-byte header.
                            default:
                                break;
                        }
                    }

                    // Each entry adds 13 bytes. For example, an INDEX request with 3 securities is
                    // 15 + 4 + 39 = 58 bytes long.
                    if (sds.Count > 0)
                    {
                        foreach (SecurityData sd in sds)
                        {
                            // Per-security exchange first, then the ID padded or cut to 12 bytes
                            // as in the single-security requests.
                            ms.WriteByte(sd.SecurityExchange);
                            byte[] secID = System.Text.Encoding.Unicode.GetBytes(sd.SecurityID);
                            Array.Resize<byte>(ref secID, 12);
                            ms.Write(secID, 0, secID.Length);
                        }
                    }

                    // Sent under REPORT_COMMAND; the reply is handled by MULTI_SNAPSHOT.
                    Packet packet = new Packet() { Header = new Header { Command = REPORT_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }


        private void MULTI_SNAPSHOT(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != REPORT_COMMAND) return;

            if (MULTI_SNAPSHOT_RESPONSE != null)
            {
                // An empty array, not null, is what subscribers get on a 204 reply or on a count
                // that fails the bounds check.
                MarketData[] mdArray = new MarketData[0];
                // The all-zero tag stays in place unless at least one record is parsed.
                ReportResponseTag tag = new ReportResponseTag(0, 0, 0, 0, 0, 0);

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    // Reply header: source (1), field (4), start (4), sort column (1), sort flag
                    // (1), total (4), count (4); records start at byte 19.
                    int index = 0;
                    // tag information
                    byte source = packetData.Body[index];
                    index++;
                    int field = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int start = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    byte sortby = packetData.Body[index];
                    index++;
                    byte sortflag = packetData.Body[index];
                    index++;
                    int total = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;

                    // count is the number of MarketData records that follow, not the total above.
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // Rejects counts larger than the remaining byte count. For example, a 100-byte
                    // body allows at most 81 records; a count of 200 leaves an empty array and a
                    // zero tag, while ok stays true.
                    if (count > 0 && count <= packetData.Body.Length - index)
                    {
                        mdArray = new MarketData[count];
                        for (int i = 0; i < count; ++i)
                        {
                            mdArray[i] = new MarketData();
                            // Each Load moves index to the start of the next record, so the
                            // records are read strictly in order.
                            mdArray[i].Load(packetData.Body, ref index);
                        }

                        // The tag is built only once all records have loaded; an exception in Load
                        // escapes the handler before this line.
                        tag = new ReportResponseTag(source, field, start, sortby, sortflag, total);
                    }
                }

                // Fired on every matching reply, including 204 and rejected counts.
                MULTI_SNAPSHOT_RESPONSE(this, new ResponseEventArgs<MarketData[], ReportResponseTag>(mdArray, tag, ok));
            }
        }
        #endregion

        #region 市场排行(MarketRanking)
        /// <summary>
        /// 发送12号，市场排行命令。
        /// </summary>
        /// <param name="securityExchange">交易所类型编码无混合市场编码有混合市场编码，为0表示上海，1表示深圳，2表示全部。</param>
        /// <param name="securitySubType">证券的市场类型编码。</param>
        public void RequestMarketRanking(byte securityExchange, byte securitySubType)
        {
            // SecuritySubData packs the exchange byte and the security sub-type byte.
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_RANGKNG_COMMAND, new SecuritySubData(securityExchange, securitySubType));
            }
        }

        /// <summary>
        /// 12号命令，市场排行
        /// 回调接口：private static void MARKET_RANGKNG(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void MARKET_RANGKNG(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != MARKET_RANGKNG_COMMAND) return;

            if (MARKET_RANGKNG_RESPONSE != null)
            {
                MarketRanking rankList = new MarketRanking();

                // A 204 reply still raises the event, with an empty MarketRanking and ok false.
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        //output the MarketRanking
                        rankList.Load(packetData.Body);
                    }
                }

                // MarketRanking.Load reads the whole body; an empty body yields the object as
                // constructed.
                MARKET_RANGKNG_RESPONSE(this, new ResponseEventArgs<MarketRanking>(rankList, ok));
            }
        }

        #endregion
        #region 分价成交明细(PriceDetail)
        /// <summary>
        /// 发送16号命令，分价成交明细。
        /// </summary>
        /// <param name="securityExchange">交易所类型编码，0表示上海，1表示深圳。</param>
        /// <param name="securityID">证券代码。</param>
        /// <param name="offset">起始位置，为1表示第一个，2表示第二个。</param>
        /// <param name="count">取成交笔数。</param>
        public void RequestPriceDetail(byte securityExchange, string securityID, int offset, int count)
        {
            // Uses the 21-byte request, so an offset of 0 becomes 1, matching the documented
            // 1-based positions.
            Request(PRICE_DETAIL_COMMAND, securityExchange, securityID, offset, count);
        }

        /// <summary>
        /// 16号命令，分价成交明细
        /// 回调接口：private static void PRICE_DETAIL(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void PRICE_DETAIL(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != PRICE_DETAIL_COMMAND) return;

            if (PRICE_DETAIL_RESPONSE != null)
            {
                PriceDetail pd = new PriceDetail();
                int count = 0;
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    // Same 21-byte reply header as transactions: exchange, ID, tag count, item
                    // count.
                    int index = 0;
                    pd.SecurityExchange = packetData.Body[index];
                    index++;
                    pd.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;

                    count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int tradeCount = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (tradeCount > 0)
                    {
                        pd.Items = Data.Common.GetObjects<PriceDetailItem>(packetData.Body, index, tradeCount);
                    }
                }

                // The tag is the first count (byte 13), not the number of PriceDetailItem entries.
                PRICE_DETAIL_RESPONSE(this, new ResponseEventArgs<PriceDetail, int>(pd,count, ok));
            }
        }
        #endregion
        #region 远程静态数据
        /// <summary>
        /// Uses the session's Send with an integer argument of 0; the bytes produced are decided by
        /// the session.
        /// </summary>
        public void RequestRemoteStaticInfo()
        {
            if (xTrend.IsAuthenicated)
            {
                // Skipped silently while unauthenticated, like the other requests.
                xTrend.Send(REMOTE_STATIC_INFO_COMMAND, 0);
            }
        }

        /// <summary>
        /// 19号远程静态数据
        /// </summary>
        /// <param name="xtrend"></param>
        /// <param name="packetData"></param>
        private void REMOTE_STATIC_INFO(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != REMOTE_STATIC_INFO_COMMAND) return;

            if (REMOTE_STATIC_INFO_RESPONSE != null)
            {
                // The reply is a plain run of 100-byte records with no header; each record decodes
                // to 50 UTF-16 characters.
                int unitLen = 100;
                // The number of records comes from the body length. A 250-byte body gives 2
                // records and its last 50 bytes are ignored.
                int count = packetData.Body.Length / unitLen;
                // The array is sized before ok is checked, so a 204 reply with a body yields an
                // array of that many null entries.
                string[] data = new string[count];
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(packetData.Body))
                    {
                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(ms))
                        {
                            for (int i = 0; i < count; ++i)
                            {
                                data[i] = Encoding.Unicode.GetString(br.ReadBytes(unitLen));
                                // Only the text before the first NUL is kept, which strips the
                                // zero padding and anything after it.
                                data[i] = data[i].Split('\0')[0];
                            }
                        }
                    }
                }

                // Fired on every matching reply, with ok false on 204.
                REMOTE_STATIC_INFO_RESPONSE(this, new ResponseEventArgs<string[]>(data, ok));
            }
        }
        #endregion


        #region 市场撤单流水(MarketCancelDetail)
        /// <summary>
        /// 行情市场撤单流水 request
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void RequestMarketCancelDetail(byte securityExchange, string securityID, int offset, int count)
        {
            // Goes through the 21-byte request, so an offset of 0 becomes 1.
            Request(MARKET_CANCEL_DETAIL_COMMAND, securityExchange, securityID, offset, count);
        }

        /// <summary>
        /// 行情市场撤单流水 response
        /// </summary>
        /// <param name="xtrend"></param>
        /// <param name="packetData"></param>
        private void MARKET_CANCEL_DETAIL(object xtrend, Packet packetData)
        {
            // Replies to other commands are ignored.
            if (packetData.Header.Command != MARKET_CANCEL_DETAIL_COMMAND) return;
            // Bodies longer than 20 bytes must be exactly 21 + itemCount × item size, with
            // itemCount read at byte 17. For example, 4 items of 16 bytes require 85 bytes; any
            // other length drops the reply without an event. Bodies of 20 bytes or fewer skip this
            // check.
            if (packetData.Body.Length > 20 && packetData.Body.Length != 21 + BitConverter.ToInt32(packetData.Body, 17) * Marshal.SizeOf(typeof(MarketCancelDetailItem))) return;

            if (MARKET_CANCEL_DETAIL_RESPONSE != null)
            {
                MarketCancelDetail mcd = new MarketCancelDetail();
                int count = 0;
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    mcd.SecurityExchange = packetData.Body[index];
                    index++;
                    mcd.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;

                    // The first count (byte 13) becomes the event tag.
                    count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // The second count (byte 17) is the same value the length check above used.
                    int tradeCount = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (tradeCount > 0)
                    {
                        mcd.Items = Data.Common.GetObjects<MarketCancelDetailItem>(packetData.Body, index, tradeCount);
                    }
                }

                // Fired for both success and 204.
                MARKET_CANCEL_DETAIL_RESPONSE(this, new ResponseEventArgs<MarketCancelDetail, int>(mcd, count, ok));
            }
        }

        /// <summary>
        /// 行情市场资金流向 request
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void RequestNewBuySellDetail(byte securityExchange, string securityID, int offset, int count)
        {
            // Uses the 21-byte request, so an offset of 0 becomes 1.
            Request(NEW_BUY_SELL_DETAIL_COMMAND, securityExchange, securityID, offset, count);
        }

        /// <summary>
        /// 行情市场资金流向 response
        /// </summary>
        /// <param name="xtrend"></param>
        /// <param name="packetData"></param>
        private void NEW_BUY_SELL_DETAIL(object xtrend, Packet packetData)
        {
            // Only the command is checked; there is no length check like the cancel-detail
            // handler's.
            if (packetData.Header.Command != NEW_BUY_SELL_DETAIL_COMMAND) return;
            if (NEW_BUY_SELL_DETAIL_RESPONSE != null)
            {
                NewBuySellDetail nbs = new NewBuySellDetail();
                int count = 0;
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    nbs.SecurityExchange = packetData.Body[index];
                    index++;
                    nbs.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                    index += 12;

                    // Same header as the cancel detail: the tag count is at byte 13, the item
                    // count at byte 17, and the items start at byte 21.
                    count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int tradeCount = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (tradeCount > 0)
                    {
                        nbs.Items = Data.Common.GetObjects<NewBuySellDetailItem>(packetData.Body, index, tradeCount);
                    }
                }

                // Fired for both success and 204; on 204 the object is empty and the tag is 0.
                NEW_BUY_SELL_DETAIL_RESPONSE(this, new ResponseEventArgs<NewBuySellDetail, int>(nbs, count,ok));
            }
        }
        #endregion
        #region 委比委量(DelegateDetail)
        /// <summary>
        /// 发送23号命令，委比委量。
        /// </summary>
        /// <param name="securityExchange">交易所类型编码，0表示上海，1表示深圳。</param>
        /// <param name="securityID">证券代码。</param>
        public void RequestDelegateDetail(byte securityExchange, string securityID)
        {
            // Three-argument request under command 23.
            Request(DELEGATE_DETAIL_COMMAND, securityExchange, securityID);
        }

        /// <summary>
        /// 23号命令，委比委量
        /// 回调接口：private static void DELEGATE_DETAIL(object xtrend, PacketData packetData)
        /// 回调函数参数：
        /// 1.xtrend:返回当前协议对象。
        /// 2.packetData:包含信息网关返回的响应数据。
        /// </summary>
        /// <param name="xtrend">当前协议对象。</param>
        /// <param name="packetData">信息网关返回的响应数据。</param>
        private void DELEGATE_DETAIL(object xtrend, Packet packetData)
        {
            // A 204 reply returns before anything else, so no event is raised for it.
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != DELEGATE_DETAIL_COMMAND) return;

            if (DELEGATE_DETAIL_RESPONSE != null)
            {
                DelegateDetail dd = new DelegateDetail();

                // Because 204 has already returned, ok is always true here.
                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        // DelegateDetail.Load parses the whole body; an empty body publishes the
                        // object as constructed.
                        dd.Load(packetData.Body);       //委比委量
                    }
                }

                // Fired only for non-204 replies.
                DELEGATE_DETAIL_RESPONSE(this, new ResponseEventArgs<DelegateDetail>(dd, ok));
            }
        }
        #endregion
        #region 行业排行(IndustryRank)

        /// <summary>
        /// The no-argument form sends the integer 0 through the session's Send; the exchange
        /// overload below sends a one-byte body.
        /// </summary>
        public void RequestIndustryRank()
        {
            if (xTrend.IsAuthenicated)
            {
                // Skipped silently while unauthenticated.
                xTrend.Send(INDUSTRY_RANK_COMMAND, 0);
            }
        }

        /// <summary>
        /// Builds a one-byte body holding only the exchange.
        /// </summary>
        public void RequestIndustryRank(byte securityExchange)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The body is exactly 1 byte.
                    ms.WriteByte(securityExchange);
                    Packet packet = new Packet() { Header = new Header { Command = INDUSTRY_RANK_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Both request forms share this handler.
        /// </summary>
        private void INDUSTRY_RANK(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != INDUSTRY_RANK_COMMAND) return;

            if (INDUSTRY_RANK_RESPONSE != null)
            {
                IndustryRank industryRank = new IndustryRank();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    // Reply layout: exchange (1), count (4); items start at byte 5.
                    industryRank.SecurityExchange = packetData.Body[index];
                    index++;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                        // A non-positive count leaves Items unset.
                        industryRank.Items = Data.Common.GetObjects<IndustryRankItem>(packetData.Body, index, count);
                    }

                }

                // Fired for both success and 204.
                INDUSTRY_RANK_RESPONSE(this, new ResponseEventArgs<IndustryRank>(industryRank, ok));
            }
        }
        #endregion
        #region 行业内股票排行

        /// <summary>
        /// The body is the industry code (4 bytes) followed by the exchange (1): 5 bytes in all.
        /// </summary>
        public void RequestIndustryShareRank(string industryCode,byte securityExchange)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(industryCode);
                    // An industry code is cut or padded to 4 bytes, which is two UTF-16
                    // characters: "A1" fills it exactly and "A12" is sent as "A1".
                    Array.Resize<byte>(ref securityIDBytes, 4);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    // The exchange follows the code, so the server tells this form apart from the
                    // one below by body length.
                    ms.WriteByte(securityExchange);
                    Packet packet = new Packet() { Header = new Header { Command = INDUSTRY_SHARE_RANK_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Same request without the exchange byte: a 4-byte body.
        /// </summary>
        public void RequestIndustryShareRank(string industryCode)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(industryCode);
                    Array.Resize<byte>(ref securityIDBytes, 4);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    Packet packet = new Packet() { Header = new Header { Command = INDUSTRY_SHARE_RANK_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Both request forms share this handler.
        /// </summary>
        private void INDUSTRY_SHARE_RANK(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != INDUSTRY_SHARE_RANK_COMMAND) return;

            if (INDUSTRY_SHARE_RANK_RESPONSE != null)
            {
                IndustryShareRank isr = new IndustryShareRank();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    byte[] industryCode = new byte[4];
                    // The first 4 bytes are the industry code, copied out before decoding.
                    Array.Copy(packetData.Body, 0, industryCode, 0, industryCode.Length);
                    // Trailing NUL padding is trimmed, so a one-character code comes back as one
                    // character.
                    isr.IndustryCode = Encoding.Unicode.GetString(industryCode).TrimEnd('\0');
                    index += 4;
                    // The count is at byte 4 and the items start at byte 8.
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                        isr.Items = Data.Common.GetObjects<IndustryShareRankItem>(packetData.Body, index, count);
                    }

                }

                // Fired for both success and 204.
                INDUSTRY_SHARE_RANK_RESPONSE(this, new ResponseEventArgs<IndustryShareRank>(isr, ok));
            }
        }
        #endregion
        #region 股票活跃度排名

        /// <summary>
        /// The body is 13 bytes: exchange (1), activity (4), offset (4), count (4). There is no
        /// offset adjustment here.
        /// </summary>
        public void RequestMarketActiveShare(byte securityExchange, int activity, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The integers use BitConverter's machine byte order, as elsewhere in this
                    // class.
                    ms.WriteByte(securityExchange);
                    ms.Write(BitConverter.GetBytes(activity), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = MARKET_ACTIVE_SHARE_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Replies to other commands are dropped after the 204 check.
        /// </summary>
        private void MARKET_ACTIVE_SHARE(object xtrend, Packet packetData)
        {
            // A 204 reply returns here, so ok below is always true and no event is raised for it.
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != MARKET_ACTIVE_SHARE_COMMAND) return;

            if (MARKET_ACTIVE_SHARE_RESPONSE != null)
            {
                MarketActiveShare mas = new MarketActiveShare();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    // Reply layout: activity (4), offset (4), count (4); items start at byte 12.
                    // There is no exchange byte, unlike the request.
                    mas.Activity = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    mas.Offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                        mas.Items = Data.Common.GetObjects<MarketActiveShareItem>(packetData.Body, index, count);
                    }
                }

                // The tag is built from the parsed object, so it echoes the activity and offset
                // the server returned.
                MARKET_ACTIVE_SHARE_RESPONSE(this, new ResponseEventArgs<MarketActiveShare, MarketActiveShareResponseTag>(mas,
                    new MarketActiveShareResponseTag(mas.Activity,mas.Offset,mas.Count)
                    , ok));
            }
        }
        #endregion
        #region 大单排名

        /// <summary>
        /// The body is 13 bytes: exchange (1), a 4-byte float threshold, offset (4), count (4).
        /// </summary>
        public void RequestLargeOrder(byte securityExchange, Single tradedNumbers, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    // The threshold is sent as a 4-byte IEEE float.
                    ms.Write(BitConverter.GetBytes(tradedNumbers), 0, sizeof(Single));
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = LARGE_ORDER_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// A 204 reply returns here, so this handler never publishes a failed result.
        /// </summary>
        private void LARGE_ORDER(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != LARGE_ORDER_COMMAND) return;

            if (LARGE_ORDER_RESPONSE != null)
            {
                LargeOrder lo = new LargeOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    // Reply layout: float threshold (4), offset (4), count (4); items start at
                    // byte 12.
                    lo.TradedNumbers = BitConverter.ToSingle(packetData.Body, index);
                    index += 4;
                    lo.Offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                        lo.Items = Data.Common.GetObjects<LargeOrderItem>(packetData.Body, index, count);
                    }
                }

                // The tag echoes the threshold, offset and the loaded object's Count.
                LARGE_ORDER_RESPONSE(this, new ResponseEventArgs<LargeOrder, LargeOrderResponseTag>(lo,
                    new LargeOrderResponseTag(lo.TradedNumbers,lo.Offset,lo.Count)
                    , ok));
            }
        }
        #endregion
        #region 大笔换手股票

        /// <summary>
        /// Same 13-byte layout as the large-order request, with the float holding the minimum rate.
        /// </summary>
        public void RequestHighRatePrompt(byte securityExchange, Single minHandRate, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    ms.Write(BitConverter.GetBytes(minHandRate), 0, sizeof(Single));
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = HIGHT_RATE_PROMPT_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// A 204 reply returns here, so ok is always true below.
        /// </summary>
        private void HIGHT_RATE_PROMPT(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != HIGHT_RATE_PROMPT_COMMAND) return;

            if (HIGHT_RATE_PROMPT_RESPONSE != null)
            {
                HighRatePrompt hrp = new HighRatePrompt();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    int index = 0;
                    // Same 12-byte header as the large-order reply, with the float read as
                    // MinHandRate.
                    hrp.MinHandRate = BitConverter.ToSingle(packetData.Body, index);
                    index += 4;
                    hrp.Offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > 0)
                    {
                        hrp.Items = Data.Common.GetObjects<HighRatePromptItem>(packetData.Body, index, count);
                    }
                }

                // The minimum rate goes into the first slot of LargeOrderResponseTag.
                HIGHT_RATE_PROMPT_RESPONSE(this, new ResponseEventArgs<HighRatePrompt, LargeOrderResponseTag>(hrp,
                    new LargeOrderResponseTag(hrp.MinHandRate, hrp.Offset, hrp.Count)
                    , ok));
            }
        }
        #endregion
        #region 特大排行

        /// <summary>
        /// The body is 2 bytes: exchange, then the SpecialRankType value cast to a byte.
        /// </summary>
        public void RequestSpecialRank(byte securityExchange, SpecialRankType type)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.WriteByte(securityExchange);
                    // The enum is cast to a byte, so only values from 0 to 255 travel intact.
                    ms.WriteByte((byte)type);
                    Packet packet = new Packet() { Header = new Header { Command = SPECIAL_RANK_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Replies to other commands are ignored.
        /// </summary>
        private void SPECIAL_RANK(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != SPECIAL_RANK_COMMAND) return;

            if (SPECIAL_RANK_RESPONSE != null)
            {
                SingleSpecialRank ssr = new SingleSpecialRank();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        // SingleSpecialRank.Load parses the whole body; a 204 reply publishes the
                        // empty object with ok false.
                        ssr.Load(packetData.Body);
                    }
                }

                SPECIAL_RANK_RESPONSE(this, new ResponseEventArgs<SingleSpecialRank>(ssr, ok));
            }
        }
        #endregion
        #region 大户净买入

        /// <summary>
        /// The body is 8 bytes: offset then count, with no exchange or security.
        /// </summary>
        public void RequestTransactionShares(int offset,int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The offset is sent as given, without the 0-to-1 adjustment of the shared
                    // Request.
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = TRANSACTION_SHARE_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// A 204 reply returns here before any event.
        /// </summary>
        private void TRANSACTION_SHARE(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != TRANSACTION_SHARE_COMMAND) return;

            if (TRANSACTION_SHARE_RESPONSE != null)
            {
                TransactionShares ts = new TransactionShares();
                // The try block also covers the event call, so an exception thrown by a subscriber
                // is swallowed too.
                try
                {
                    bool ok = (packetData.ResponseCode != 204);
                    if (ok)
                    {
                        if (packetData.Body.Length > 0)
                        {
                            ts.Load(packetData.Body);
                        }
                    }
                    // The tag is the Offset that Load read from the body; it stays at its default
                    // if the body was empty.
                    TRANSACTION_SHARE_RESPONSE(this, new ResponseEventArgs<TransactionShares, int>(ts, ts.Offset, ok));
                }
                catch (Exception)
                {
                    
                }
            }
        }

        #endregion
        #region 交易龙虎榜

        /// <summary>
        /// Same 8-byte offset-and-count body as RequestTransactionShares, under command 31.
        /// </summary>
        public void RequestTradingSally(int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = TRADING_SALLY_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Parsed into the same TransactionShares type as command 30.
        /// </summary>
        private void TRADING_SALLY(object xtrend, Packet packetData)
        {
            // A 204 reply returns here, so no failed result is ever published.
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != TRADING_SALLY_COMMAND) return;

            if (TRADING_SALLY_RESPONSE != null)
            {
                TransactionShares ts = new TransactionShares();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        ts.Load(packetData.Body);
                    }
                }

                // Unlike TRANSACTION_SHARE, there is no try block, so a Load failure propagates to
                // the session's dispatch.
                TRADING_SALLY_RESPONSE(this, new ResponseEventArgs<TransactionShares, int>(ts, ts.Offset, ok));
            }
        }
        #endregion
        #region 日内个股分价买入均价

        /// <summary>
        /// Three-argument request under command 32.
        /// </summary>
        public void RequestMinuteBuyAveragePrice(byte securityExchange, string securityId)
        {
            Request(MINUTE_BUY_AVERAGEPRICE_COMMAND, securityExchange, securityId);
        }
        /// <summary>
        /// Replies publish a MinuteBuyAveragePrice parsed by its own Load.
        /// </summary>
        private void MINUTE_BUY_AVERAGEPRICE(object xtrend, Packet packetData)
        {
            // A 204 reply returns before the command check, and nothing is published for it.
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command != MINUTE_BUY_AVERAGEPRICE_COMMAND) return;

            if (MINUTE_BUY_AVERAGEPRICE_RESPONSE != null)
            {
                MinuteBuyAveragePrice mbap = new MinuteBuyAveragePrice();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mbap.Load(packetData.Body);
                    }
                }

                MINUTE_BUY_AVERAGEPRICE_RESPONSE(this, new ResponseEventArgs<MinuteBuyAveragePrice>(mbap, ok));
            }
        }
        #endregion

        #region 日内个股新增委托流向
        /// <summary>
        /// Uses the 21-byte request, so an offset of 0 becomes 1.
        /// </summary>
        public void RequestMinuteNewDelegate(byte securityExchange, string securityId, int offset, int count)
        { 
            Request(MINUTE_NEW_DELEGATE_COMMAND, securityExchange, securityId, offset, count);
        }
        /// <summary>
        /// Unlike the average-price handler, a 204 reply here still publishes, with an empty object
        /// and ok false.
        /// </summary>
        private void MINUTE_NEW_DELEGATE(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != MINUTE_NEW_DELEGATE_COMMAND) return;

            if (MINUTE_NEW_DELEGATE_RESPONSE != null)
            {
                MinuteNewDelegate mnd = new MinuteNewDelegate();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mnd.Load(packetData.Body);
                    }
                }

                // The tag is the Offset parsed by MinuteNewDelegate.Load.
                MINUTE_NEW_DELEGATE_RESPONSE(this, new ResponseEventArgs<MinuteNewDelegate, int>(mnd, mnd.Offset, ok));
            }
        }
        #endregion
        #region 日内个股资金净流入

        /// <summary>
        /// Uses the 21-byte request under MINUTE_BUY_SELL_COMMAND, so an offset of 0 becomes 1.
        /// </summary>
        public void RequestMinuteBuySell(byte securityExchange, string securityId, int offset, int count)
        {
            Request(MINUTE_BUY_SELL_COMMAND, securityExchange, securityId, offset, count);
        }
        /// <summary>
        /// Replies publish a MinuteBuySell parsed by its own Load.
        /// </summary>
        private void MINUTE_BUY_SELL(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != MINUTE_BUY_SELL_COMMAND) return;
            // Same length rule as the cancel-detail handler, but with MinuteBuySellItem's size:
            // bodies over 20 bytes must be exactly 21 + count × size, with count read at byte 17,
            // or nothing is published.
            if (packetData.Body.Length > 20 && packetData.Body.Length != 21 + BitConverter.ToInt32(packetData.Body, 17) * Marshal.SizeOf(typeof(MinuteBuySellItem))) return;

            if (MINUTE_BUY_SELL_RESPONSE != null)
            {
                MinuteBuySell mbs = new MinuteBuySell();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mbs.Load(packetData.Body);
                    }
                }

                // The tag is the loaded object's Offset.
                MINUTE_BUY_SELL_RESPONSE(this, new ResponseEventArgs<MinuteBuySell, int>(mbs, mbs.Offset, ok));
            }
        }
        #endregion
        #region 当日日内心态分布
        /// <summary>
        /// Three-argument request under command 40.
        /// </summary>
        public void RequestCurrentChipDistribute(byte securityExchange, string securityId)
        {
            Request(CURRENT_CHIP_DISTRIBUTE_COMMAND, securityExchange, securityId);
        }
        /// <summary>
        /// Replies to other commands are ignored; a 204 reply publishes an empty object with ok
        /// false.
        /// </summary>
        private void CURRENT_CHIP_DISTRIBUTE(object xtrend, Packet packetData)
        {
            if (CURRENT_CHIP_DISTRIBUTE_COMMAND != packetData.Header.Command) return;

            if (CURRENT_CHIP_DISTRIBUTE_RESPONSE != null)
            {
                CurrentChipDistribute ccd = new CurrentChipDistribute();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        ccd.Load(packetData.Body);
                    }
                }

                CURRENT_CHIP_DISTRIBUTE_RESPONSE(this, new ResponseEventArgs<CurrentChipDistribute>(ccd, ok));
            }
        }
        #endregion
        #region 当日当前个股散名单流入流出统计信息

        /// <summary>
        /// The body is 13 bytes with the ID first and the exchange last, the reverse of the shared
        /// Request layout.
        /// </summary>
        public void RequestCurrentDayShareStatistics(byte securityExchange, string securityId)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The ID is padded or cut to 12 bytes, as in the other requests.
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityId);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    // The exchange byte comes last, at byte 12.
                    ms.WriteByte(securityExchange);
                    Packet packet = new Packet() { Header = new Header { Command = CURRENT_DAYSHARE_STATISTICS_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// A 204 reply publishes an empty object with ok false.
        /// </summary>
        private void CURRENT_DAYSHARE_STATISTICS(object xtrend, Packet packetData)
        {
            if (CURRENT_DAYSHARE_STATISTICS_COMMAND != packetData.Header.Command) return;

            if (CURRENT_DAYSHARE_STATISTICS_RESPONSE != null)
            {
                CurrentDayShareStatistics ccd = new CurrentDayShareStatistics();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        // The whole body is read as one CurrentDayShareStatistics structure from
                        // byte 0, replacing the default instance.
                        ccd = Data.Common.GetObject<CurrentDayShareStatistics>(packetData.Body, 0);
                    }
                }

                CURRENT_DAYSHARE_STATISTICS_RESPONSE(this, new ResponseEventArgs<CurrentDayShareStatistics>(ccd, ok));
            }
        }
        #endregion
        #region 当日个股大单流入流出统计信息

        /// <summary>
        /// The same 13-byte, ID-first layout as the statistics request, under command 42.
        /// </summary>
        public void RequestCurrentDayShareLargeOrder(byte securityExchange, string securityId)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityId);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    ms.WriteByte(securityExchange);
                    Packet packet = new Packet() { Header = new Header { Command = CURRENT_DAYSHARE_LARGE_ORDER_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Replies to other commands are ignored.
        /// </summary>
        private void CURRENT_DAYSHARE_LARGE_ORDER(object xtrend, Packet packetData)
        {
            if (CURRENT_DAYSHARE_LARGE_ORDER_COMMAND != packetData.Header.Command) return;

            if (CURRENT_DAYSHARE_LARGE_ORDER_RESPONSE != null)
            {
                CurrentDayShareLargeOrder ccd = new CurrentDayShareLargeOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        // A single structure read from byte 0, as for the statistics reply.
                        ccd = Data.Common.GetObject<CurrentDayShareLargeOrder>(packetData.Body, 0);
                    }
                }

                CURRENT_DAYSHARE_LARGE_ORDER_RESPONSE(this, new ResponseEventArgs<CurrentDayShareLargeOrder>(ccd, ok));
            }
        }
        #endregion
        #region 当日撤单统计信息

        /// <summary>
        /// Unlike the two requests above, this one uses the shared three-argument path.
        /// </summary>
        public void RequestCurrentDayShareCanceledStatistics(byte securityExchange, string securityId)
        {
            Request(CURRENT_DAYSHARE_CANCEL_STATISTICS_COMMAND, securityExchange, securityId);
        }
        /// <summary>
        /// The whole body is read as one CurrentDayShareCanceledStatistics structure; a 204 reply
        /// publishes the default instance.
        /// </summary>
        private void CURRENT_DAYSHARE_CANCEL_STATISTICS(object xtrend, Packet packetData)
        {
            if (CURRENT_DAYSHARE_CANCEL_STATISTICS_COMMAND != packetData.Header.Command) return;

            if (CURRENT_DAYSHARE_CANCEL_STATISTICS_RESPONSE != null)
            {
                CurrentDayShareCanceledStatistics ccd = new CurrentDayShareCanceledStatistics();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        ccd = Data.Common.GetObject<CurrentDayShareCanceledStatistics>(packetData.Body, 0);
                    }
                }

                CURRENT_DAYSHARE_CANCEL_STATISTICS_RESPONSE(this, new ResponseEventArgs<CurrentDayShareCanceledStatistics>(ccd, ok));
            }
        }
        #endregion
        #region 单支个股历史大单净买入

        /// <summary>
        /// Three-argument request under command 44.
        /// </summary>
        public void RequestFiveDayShareLargeOrder(byte securityExchange, string securityId)
        { 
            Request(FIVE_DAYSHARE_LARGE_ORDER_COMMAND, securityExchange, securityId);
        }
        /// <summary>
        /// FiveDayShareLargeOrder.Load parses the whole body; a 204 reply or an empty body
        /// publishes the object as constructed.
        /// </summary>
        private void FIVE_DAYSHARE_LARGE_ORDER(object xtrend, Packet packetData)
        {
            if (FIVE_DAYSHARE_LARGE_ORDER_COMMAND != packetData.Header.Command) return;

            if (FIVE_DAYSHARE_LARGE_ORDER_RESPONSE != null)
            {
                FiveDayShareLargeOrder fdslo = new FiveDayShareLargeOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        fdslo.Load(packetData.Body);
                    }
                }

                FIVE_DAYSHARE_LARGE_ORDER_RESPONSE(this, new ResponseEventArgs<FiveDayShareLargeOrder>(fdslo, ok));
            }
        }

        #endregion

        #region 单支个股历史大单净买入(太料精版)
        /// <summary>
        /// Three-argument request under command 45.
        /// </summary>
        public void RequestFiveDayShareTLJOrder(byte securityExchange, string securityId)
        {
            Request(FIVE_DAYSHARE_TLJ_ORDER_COMMAND, securityExchange, securityId);
        }
        /// <summary>
        /// Same pattern as the plain version above, with its own FiveDayShareTLJOrder type.
        /// </summary>
        private void FIVE_DAYSHARE_TLJ_ORDER(object xtrend, Packet packetData)
        {
            if (FIVE_DAYSHARE_TLJ_ORDER_COMMAND != packetData.Header.Command) return;

            if (FIVE_DAYSHARE_TLJ_ORDER_RESPONSE != null)
            {
                FiveDayShareTLJOrder fdstlo = new FiveDayShareTLJOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        fdstlo.Load(packetData.Body);
                    }
                }

                FIVE_DAYSHARE_TLJ_ORDER_RESPONSE(this, new ResponseEventArgs<FiveDayShareTLJOrder>(fdstlo, ok));
            }
        }

        #endregion

        #region 全市场个股大单净买入

        /// <summary>
        /// Sends the day count through the session's integer Send overload; the byte layout is
        /// decided by the session.
        /// </summary>
        public void RequestMarketLargeBuy(int dayCount)
        {
            if (xTrend.IsAuthenicated)
            {
                // Skipped silently while unauthenticated.
                xTrend.Send(MARKET_LARGE_BUY_COMMAND, dayCount);
            }
        }
        /// <summary>
        /// MarketLargeBuy.Load parses the whole body; a 204 reply publishes the empty object with
        /// ok false.
        /// </summary>
        private void MARKET_LARGE_BUY(object xtrend, Packet packetData)
        {
            if (MARKET_LARGE_BUY_COMMAND != packetData.Header.Command) return;

            if (MARKET_LARGE_BUY_RESPONSE != null)
            {
                MarketLargeBuy mlb = new MarketLargeBuy();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mlb.Load(packetData.Body);
                    }
                }

                MARKET_LARGE_BUY_RESPONSE(this, new ResponseEventArgs<MarketLargeBuy>(mlb, ok));
            }
        }

        #endregion
        #region 全市场个股大单净卖出

        /// <summary>
        /// The same integer day-count request as the large-buy ranking, under command 47.
        /// </summary>
        public void RequestMarketLargeSell(int dayCount)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_LARGE_SELL_COMMAND, dayCount);
            }
        }
        /// <summary>
        /// Same handling as MARKET_LARGE_BUY, with MarketLargeSell as the result type.
        /// </summary>
        private void MARKET_LARGE_SELL(object xtrend, Packet packetData)
        {
            if (MARKET_LARGE_SELL_COMMAND != packetData.Header.Command) return;

            if (MARKET_LARGE_SELL_RESPONSE != null)
            {
                MarketLargeSell mlb = new MarketLargeSell();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mlb.Load(packetData.Body);
                    }
                }

                MARKET_LARGE_SELL_RESPONSE(this, new ResponseEventArgs<MarketLargeSell>(mlb, ok));
            }
        }

        #endregion

        #region 全市场个股累计撤买大单

        /// <summary>
        /// Integer day-count request under command 48.
        /// </summary>
        public void RequestMarketCancelBuyLargeOrder(int dayCount)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_CANCEL_BUY_LARGE_ORDER_COMMAND, dayCount);
            }
        }
        /// <summary>
        /// MarketCancelBuyLargeOrder.Load parses the whole body; a 204 reply publishes the empty
        /// object.
        /// </summary>
        private void MARKET_CANCEL_BUY_LARGE_ORDER(object xtrend, Packet packetData)
        {
            if (MARKET_CANCEL_BUY_LARGE_ORDER_COMMAND != packetData.Header.Command) return;

            if (MARKET_CANCEL_BUY_LARGE_ORDER_RESPONSE != null)
            {
                MarketCancelBuyLargeOrder mcblo = new MarketCancelBuyLargeOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mcblo.Load(packetData.Body);
                    }
                }

                MARKET_CANCEL_BUY_LARGE_ORDER_RESPONSE(this, new ResponseEventArgs<MarketCancelBuyLargeOrder>(mcblo, ok));
            }
        }

        #endregion

        #region 全市场个股累计撤卖大单

        /// <summary>
        /// Integer day-count request under command 49.
        /// </summary>
        public void RequestMarketCancelSellLargeOrder(int dayCount)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_CANCEL_SELL_LARGE_ORDER_COMMAND, dayCount);
            }
        }
        /// <summary>
        /// Same handling as the cancel-buy ranking, with its own result type.
        /// </summary>
        private void MARKET_CANCEL_SELL_LARGE_ORDER(object xtrend, Packet packetData)
        {
            if (MARKET_CANCEL_SELL_LARGE_ORDER_COMMAND != packetData.Header.Command) return;

            if (MARKET_CANCEL_SELL_LARGE_ORDER_RESPONSE != null)
            {
                MarketCancelSellLargeOrder mcsl = new MarketCancelSellLargeOrder();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mcsl.Load(packetData.Body);
                    }
                }

                MARKET_CANCEL_SELL_LARGE_ORDER_RESPONSE(this, new ResponseEventArgs<MarketCancelSellLargeOrder>(mcsl, ok));
            }
        }

        #endregion

        #region 全市场个股历史大单排名

        /// <summary>
        /// Integer day-count request under command 50.
        /// </summary>
        public void RequestMarketTLJOrderRank(int dayCount)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(MARKET_TLJ_ORDER_RANK_COMMAND, dayCount);
            }
        }
        /// <summary>
        /// MarketTLJOrderRank.Load parses the whole body; a 204 reply publishes the empty object.
        /// </summary>
        private void MARKET_TLJ_ORDER_RANK(object xtrend, Packet packetData)
        {
            if (MARKET_TLJ_ORDER_RANK_COMMAND != packetData.Header.Command) return;

            if (MARKET_TLJ_ORDER_RANK_RESPONSE != null)
            {
                MarketTLJOrderRank mtlo = new MarketTLJOrderRank();

                bool ok = (packetData.ResponseCode != 204);
                if (ok)
                {
                    if (packetData.Body.Length > 0)
                    {
                        mtlo.Load(packetData.Body);
                    }
                }

                MARKET_TLJ_ORDER_RANK_RESPONSE(this, new ResponseEventArgs<MarketTLJOrderRank>(mtlo, ok));
            }
        }

        #endregion

        #region 逐笔委托
        /// <summary>
        /// The body is 26 bytes: exchange (1), ID (12), flag (1), price (4), offset (4), count (4).
        /// There is no offset adjustment.
        /// </summary>
        public void RequestDeleDetailInTime(byte securityExchange, string securityID,byte flag,float price, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The exchange is widened to a 2-byte value and only its first byte is
                    // written. On a little-endian machine that byte is the exchange value itself.
                    ms.Write(BitConverter.GetBytes((Int16)securityExchange), 0, sizeof(byte));
                    byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<byte>(ref securityIDBytes, 12);
                    ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                    // The flag is written the same way: one byte taken from a 2-byte conversion.
                    ms.Write(BitConverter.GetBytes((Int16)flag), 0, sizeof(byte));
                    // The price is sent as a 4-byte float.
                    ms.Write(BitConverter.GetBytes(price), 0, sizeof(Single));
                    ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                    ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                    Packet packet = new Packet() { Header = new Header { Command = DELEGATE_DETAIL_INTIME_COMMAND }, Body = ms.ToArray() };

                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Everything, including the subscriber call, sits inside a try block whose catch discards
        /// all exceptions.
        /// </summary>
        private void DELEGATE_DETAIL_INTIME(object xtrend, Packet packetData)
        {
            // A truncated body or a subscriber exception ends the handler silently, without an
            // event.
            try
            {
                if (packetData.Header.Command != DELEGATE_DETAIL_INTIME_COMMAND) return;

                if (DELEGATE_DETAIL_INTIME_RESPONSE != null)
                {
                    
                    bool ok = (packetData.ResponseCode != 204);
                    // A 204 reply or an empty body publishes nothing.
                    if (ok && packetData.Body.Length > 0)
                    {
                        DeleDetailInTime returnData = new DeleDetailInTime();
                        int index = 0;
                        // The reply echoes the request layout, so the items start at byte 26.
                        returnData.SecurityExchange = packetData.Body[index];
                        index += 1;
                        returnData.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                        index += 12;
                        returnData.Flag = packetData.Body[index];
                        index += 1;
                        returnData.Price = BitConverter.ToSingle(packetData.Body, index);
                        index += 4;
                        returnData.Offset = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        returnData.Count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        // The event fires only when the count is positive; a successful reply with
                        // zero items is never published.
                        if (returnData.Count > 0)
                        {
                            // Items are added to the result object itself rather than assigned to
                            // an Items property.
                            returnData.AddRange(Data.Common.GetObjects<DeleDetailInTimeItem>(packetData.Body, index, returnData.Count));
                            // Raised inside the count check, with ok always true at this point.
                            DELEGATE_DETAIL_INTIME_RESPONSE(this, new ResponseEventArgs<DeleDetailInTime>(returnData, ok));
                        }
                    }
                }
            }
            catch {

            }
        }

        #endregion

        #region 分价委托

        /// <summary>
        /// The body is 22 bytes: exchange (1), ID (12), flag (1), offset (4), count (4).
        /// </summary>
        public void RequestDeleDetailInPrice(byte securityExchange, string securityID,byte flag, int offset, int count)
        {
            // Exceptions while building or sending the request are swallowed, so a failed send is
            // indistinguishable from an unauthenticated skip.
            try
            {
                if (xTrend.IsAuthenicated)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // As in the in-time request, only the first byte of the 2-byte conversion
                        // is written, for both the exchange and the flag.
                        ms.Write(BitConverter.GetBytes((Int16)securityExchange), 0, sizeof(byte));
                        byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityID);
                        Array.Resize<byte>(ref securityIDBytes, 12);
                        ms.Write(securityIDBytes, 0, securityIDBytes.Length);
                        ms.Write(BitConverter.GetBytes((Int16)flag), 0, sizeof(byte));
                        ms.Write(BitConverter.GetBytes(offset), 0, sizeof(int));
                        ms.Write(BitConverter.GetBytes(count), 0, sizeof(int));
                        Packet packet = new Packet() { Header = new Header { Command = DELEGATE_DETAIL_INPRICE_COMMAND }, Body = ms.ToArray() };

                        xTrend.Send(packet);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// As with the in-time handler, every exception, including ones from subscribers, is caught
        /// and discarded.
        /// </summary>
        private void DELEGATE_DETAIL_INPRICE(object xtrend, Packet packetData)
        {
            try
            {
                if (packetData.Header.Command != DELEGATE_DETAIL_INPRICE_COMMAND)
                    return;
                if (DELEGATE_DETAIL_INPRICE_RESPONSE != null)
                {
                    bool ok = (packetData.ResponseCode != 204);
                    if (ok && packetData.Body.Length > 0)
                    {
                        DeleDetailInPrice returnData = new DeleDetailInPrice();
                        int index = 0;
                        returnData.SecurityExchange = packetData.Body[index];
                        index += 1;
                        returnData.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                        index += 12;
                        returnData.Flag = packetData.Body[index];
                        index += 1;
                        // There is no price field in this reply, so the offset follows the flag
                        // directly at byte 14.
                        returnData.Offset = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        returnData.Count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        // Items start at byte 22; a zero count means no event.
                        if (returnData.Count > 0)
                        {
                            // Items are assigned as an array here, unlike the AddRange used for
                            // the in-time result.
                            returnData.Items =
                                Data.Common.GetObjects<DeleDetailInPriceItem>(packetData.Body, index, returnData.Count);
                            DELEGATE_DETAIL_INPRICE_RESPONSE(this,
                                                             new ResponseEventArgs<DeleDetailInPrice>(returnData, ok));
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 股票榜股刷新

       /// <summary>
       /// Sends the integer 0 through the session's Send without an IsAuthenicated check, unlike
       /// the other requests.
       /// </summary>
       public void RequestIndexOverView()
        { 
            // The reply arrives on INDEX_OVERVIEW and is stored in the shared cache rather than
            // carried in the event.
            xTrend.Send(INDEX_OVERVIEW_COMMAND, 0);
        }

       /// <summary>
       /// The results are written into Common.Custom.Data instead of being passed to subscribers,
       /// so INDEX_OVERVIEW_RESPONSE carries plain EventArgs.
       /// </summary>
       private void INDEX_OVERVIEW(object xtrend, Packet packetData)
        {
            try
            {
                if (packetData.Header.Command != INDEX_OVERVIEW_COMMAND) return;

                if (INDEX_OVERVIEW_RESPONSE != null)
                {
                    bool ok = (packetData.ResponseCode != 204);
                    // A 204 reply or an empty body does nothing.
                    if (ok && packetData.Body.Length > 0)
                    {
                        IndexOverViewData returnData = new IndexOverViewData();
                        int index = 0;

                        // The count comes first; each record after it is 21 bytes: exchange (1),
                        // ID (12), close index float (4), turnover float (4).
                        int count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        // A count of 3 consumes bytes 4 through 66; a count larger than the body
                        // makes BitConverter throw, and the catch below ends the loop silently.
                        for (int i = 0; i < count; i++)
                        {
                            returnData.SecurityExchange = packetData.Body[index];
                            index += 1;
                            returnData.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                            index += 12;
                            returnData.CloseIndex = BitConverter.ToSingle(packetData.Body, index);
                            index += 4;
                            returnData.Turnover = BitConverter.ToSingle(packetData.Body, index);
                            index += 4;

                            // Each record is appended to the list of the cache entry for its own
                            // exchange. A missing entry throws and stops all remaining records.
                            Common.Custom.Data[returnData.SecurityExchange].IndexOverViewDataList.Add(returnData);

                            // The event is raised once per record, inside the loop, so subscribers
                            // are notified after every append.
                            INDEX_OVERVIEW_RESPONSE(this, new EventArgs());
                        }
                    }
                }
            }
            catch
            {

            }
        }
#endregion

#region  我的指数榜股刷新
        //请求我的指数榜股命令
       /// <summary>
       /// 我的指数榜股
       /// </summary>
       /// <param name="securitydatalist">指数列表</param>
        public void RequestMineIndexOverView(List<SecurityData> securitydatalist)
       {
            try
            {
                // Skipped silently while unauthenticated; any exception, such as a null list, is
                // also swallowed.
                if (xTrend.IsAuthenicated)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        Packet packet = new Packet();
                        Header head = new Header();
                      
                        int index = 0;
                        // The body starts with the number of indexes as a 4-byte int, followed by
                        // 13 bytes per index. Two indexes give 4 + 26 = 30 bytes.
                        ms.Write(BitConverter.GetBytes(securitydatalist.Count), index, 4);                
                        index += 4;
                        // Each entry is the exchange byte plus the ID padded or cut to 12 bytes.
                        foreach (SecurityData securityData in securitydatalist)
                        {
                            ms.WriteByte(securityData.SecurityExchange);
                            byte[] securityIDBytes = System.Text.Encoding.Unicode.GetBytes(securityData.SecurityID);
                            Array.Resize<byte>(ref securityIDBytes, 12);
                            ms.Write(securityIDBytes, 0, securityIDBytes.Length);                       
                        }
                        // The header is built field by field here instead of with an initializer;
                        // it carries only the command.
                        head.Command = MINE_INDEX_OVERVIEW_COMMAND;
                        packet.Header = head;
                        packet.Body = ms.ToArray();

                        // The reply is handled by MINE_INDEX_OVERVIEW, which writes into the same
                        // shared cache list as INDEX_OVERVIEW.
                        xTrend.Send(packet);
                    }
                }
            }
            catch { }
        }

        //返回我的指数榜股命令数据
        private void MINE_INDEX_OVERVIEW(object xtrend, Packet packetData)
        {
            // The parsing follows INDEX_OVERVIEW, but subscribers are told only once, after the
            // whole list has been stored.
            try
            {
                if (packetData.Header.Command != MINE_INDEX_OVERVIEW_COMMAND) return;

                if (MINE_INDEX_OVERVIEW_RESPONSE != null)
                {
                    bool ok = (packetData.ResponseCode != 204);
                    // A 204 reply or an empty body publishes nothing.
                    if (ok && packetData.Body.Length > 0)
                    {
                        IndexOverViewData returnData = new IndexOverViewData();
                        int index = 0;
                       
                        int count = BitConverter.ToInt32(packetData.Body, index);
                        index += 4;
                        // Same 21-byte records after a 4-byte count as the plain overview reply.
                        for (int i = 0; i < count; i++)
                        {
                            returnData.SecurityExchange = packetData.Body[index];
                            index += 1;
                            returnData.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12);
                            index += 12;
                            returnData.CloseIndex = BitConverter.ToSingle(packetData.Body, index);
                            index += 4;
                            returnData.Turnover = BitConverter.ToSingle(packetData.Body, index);
                            index += 4;

                            // Appends to the same per-exchange IndexOverViewDataList as
                            // INDEX_OVERVIEW, so both replies accumulate in one list.
                            Common.Custom.Data[returnData.SecurityExchange].IndexOverViewDataList.Add(returnData);
                            
                        }

                       
                        // Raised once, after the loop; an exception part-way through the records
                        // means no event at all.
                        MINE_INDEX_OVERVIEW_RESPONSE(this, new EventArgs());
                        
                    }
                }
            }
            catch
            {

            }
        }
#endregion
    }
}
