namespace BRITEZA.XTrend.Services
{
    using System;
    using BRITEZA.RENRILIN.MVC.EventBroker;
    using BRITEZA.XTrend.Data;

    /// <summary>
    /// Represents the QuickWinService service
    /// </summary>
    public partial class QuickWinService : IQuickWin, IXTrend
    {
        /// <summary>
        /// Handles the QUICKWIN_13_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_13_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<AllFundInMInData>> QUICKWIN_13_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_14_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_14_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<AllFundInHistoryData>> QUICKWIN_14_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_15_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_15_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<MainFundHistoryData>> QUICKWIN_15_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_16_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_16_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<DDXData>> QUICKWIN_16_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_17_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_17_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<DDYData>> QUICKWIN_17_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_18_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_18_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<DDZData>> QUICKWIN_18_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_19_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_19_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<IndexFundHistoryData>> QUICKWIN_19_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_20_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_20_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<IndustryFundHistoryData>> QUICKWIN_20_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_21_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_21_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<StockFundHistoryData>> QUICKWIN_21_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_22_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_22_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<FundCompareHistoryData>> QUICKWIN_22_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_23_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_23_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<OrgFundCompareHistoryData>> QUICKWIN_23_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_24_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_24_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<FundUnusualHistoryData>> QUICKWIN_24_RESPONSE;

        /// <summary>
        /// Handles the QUICKWIN_46_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 交易实时选中机构资金趋势
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_46_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<OrgTotalFundTrendHistoryData>> QUICKWIN_46_RESPONSE;

        /// <summary>
        /// Handles the PSODATA_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/PSODATA_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<PSOData>> PSODATA_RESPONSE;

        /// <summary>
        /// Handles the WPLZDATA_RESPONSE event.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/WPLZDATA_RESPONSE", PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<WPLZData>> WPLZDATA_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_25_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 净买额排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_25_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<StockSort>> QUICKWIN_25_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_26_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 股票历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_26_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<StockHistorySort>> QUICKWIN_26_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_27_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_27_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<MarketSort>> QUICKWIN_27_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_28_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_28_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<MarketHistorySort>> QUICKWIN_28_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_29_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 主力流入排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_29_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLDStockSort>> QUICKWIN_29_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_30_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 主力流入历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_30_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLDStockHistorySort>> QUICKWIN_30_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_31_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘主力流入排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_31_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLDMarketSort>> QUICKWIN_31_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_32_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘主力流入历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_32_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLDMarketHistorySort>> QUICKWIN_32_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_33_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 净买量排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_33_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJStockSort>> QUICKWIN_33_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_34_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 净买量历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_34_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJStockHistorySort>> QUICKWIN_34_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_35_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘净买量排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_35_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJMarketSort>> QUICKWIN_35_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_36_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 大盘净买量历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_36_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJMarketHistorySort>> QUICKWIN_36_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_37_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 主力流入净买量排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_37_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLZJStockSort>> QUICKWIN_37_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_38_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 主力流入净买量历史动态排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_38_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLZJStockHistorySort>> QUICKWIN_38_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_39_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 加仓减仓幅排序
        /// </remarks>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_39_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJJCSort>> QUICKWIN_39_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_40_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 加仓减仓幅历史动态排序
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_40_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZZJJCHistorySort>> QUICKWIN_40_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_41_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 基金份额指标
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_41_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<JJFY>> QUICKWIN_41_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_42_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 起落盘指标
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_42_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<QLG>> QUICKWIN_42_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_43_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 社供电量指标
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_43_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<SGDZ>> QUICKWIN_43_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_44_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 预警度指标
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_44_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<YJD>> QUICKWIN_44_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_45_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 机构持股调整指标
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_45_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<JGCD>> QUICKWIN_45_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_47_RESPONSE event.
        /// </summary>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_47_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZLSD>> QUICKWIN_47_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_50_RESPONSE event.
        /// </summary>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_50_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<NewTransactionShares>> QUICKWIN_50_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_51_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 股池2
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_51_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<StockPool2>> QUICKWIN_51_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_52_RESPONSE event.
        /// </summary>
        /// <remarks>
        /// 股池2
        /// </remarks>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_52_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<StockPool2>> QUICKWIN_52_RESPONSE;

        /// <summary>
        /// Handles QUICKWIN_53_RESPONSE event.
        /// </summary>
        [EventPublication(
            "topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_53_RESPONSE",
            PublicationScope.Process)]
        public event EventHandler<ResponseEventArgs<ZTLSFundData>> QUICKWIN_53_RESPONSE;
    }
}
