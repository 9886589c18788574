using System.Collections.Generic;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Services
{
	/// <summary>
	/// 行情报价服务
	/// </summary>
	public interface IStockQuote : IXTrend
    {
        /// <summary>
		/// 请求品种静态信息
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="dateTime">更新日，如果为0则返回全部数据</param>
		void RequestSecurityStaticInfo(byte securityExchange, int dateTime);
		/// <summary>
		/// 请求品种财务数据
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="dateTime">更新日，如果为0则返回全部数据</param>
		void RequestSecurityFinanceInfo(byte securityExchange, int dateTime);
		/// <summary>
		/// 请求股东分红配股数据
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="dateTime">更新日，如果为0则返回全部数据</param>
		void RequestStockBonus(byte securityExchange, int dateTime);
		/// <summary>
		/// 请求市场周期变动和经济数据
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		void RequestMarketOverview(byte securityExchange);
        /// <summary>
        /// 请求指数行情
        /// </summary>
        /// <param name="securityExchange">市场类型</param>
        /// <param name="securityID">股票代码</param>
        void RequestIndexData(byte securityExchange, string securityID);
        /// <summary>
        /// 请求股票行情
        /// </summary>
        /// <param name="securityExchange">市场类型</param>
        /// <param name="securityID">股票代码</param>
        void RequestMarketData(byte securityExchange, string securityID);
		/// <summary>
		/// 请求成交明细
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestTransaction(byte securityExchange, string securityID, int offset, int count);
        /// <summary>
        /// 请求分时数据
        /// </summary>
        /// <param name="securityExchange">市场类型</param>
        /// <param name="securityID">股票代码</param>
		/// <param name="tradeDate">交易日</param>
        void RequestMinuteData(byte securityExchange, string securityID, int tradeDate);
		/// <summary>
		/// 请求K线数据
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="klineType">K线类型</param>
		/// <param name="mode">请求模式</param>
		/// <param name="beginDate">开始日期</param>
		/// <param name="n">偏移或条目</param>
		void RequestKLineData(byte securityExchange, string securityID, byte klineType, byte mode, int beginDate, int n);
		/// <summary>
		/// 请求K线数据
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="klineType">K线类型</param>
		/// <param name="mode">请求模式</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestKLineData2(byte securityExchange, string securityID, byte klineType, byte mode, int offset, int count);
		/// <summary>
		/// 请求行情数据列表
		/// </summary>
		/// <param name="jdata">行情数据类型</param>
		/// <param name="field">行情数据字段</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestMarketDataList(JData jdata, MarketDataField field, int offset, int count);
		/// <summary>
		/// 请求涨跌排名
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securitySubType">股票子类型</param>
		void RequestMarketRanking(byte securityExchange, byte securitySubType);
		/// <summary>
		/// 请求价格明细
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestPriceDetail(byte securityExchange, string securityID, int offset, int count);

		/// <summary>
		/// 请求远程静态数据
		/// </summary>
		void RequestRemoteStaticInfo();
		/// <summary>
		/// 请求成交撤销比
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestMarketCancelDetail(byte securityExchange, string securityID, int offset, int count);
		/// <summary>
		/// 请求买卖盘量比
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestNewBuySellDetail(byte securityExchange, string securityID, int offset, int count);
		/// <summary>
		/// 请求委比委差
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		void RequestDelegateDetail(byte securityExchange, string securityID);
		/// <summary>
		/// 请求行业资金成交
		/// </summary>
		void RequestIndustryRank();
        /// <summary>
        /// Exchange-specific overload of the parameterless RequestIndustryRank declared above.
        /// </summary>
        void RequestIndustryRank(byte securityExchange);
		/// <summary>
		/// 请求行业单股资金成交
		/// </summary>
		/// <param name="industryCode">行业代码</param>
		void RequestIndustryShareRank(string industryCode);
        /// <summary>
        /// Overload that narrows the industry ranking to one exchange.
        /// </summary>
        void RequestIndustryShareRank(string industryCode, byte securityExchange);
		/// <summary>
		/// 请求两市活跃个股排名
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="activity">活跃度</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestMarketActiveShare(byte securityExchange, int activity, int offset, int count);
		/// <summary>
		/// 请求大单异动回忆
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="tradedNumbers">现手</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestLargeOrder(byte securityExchange, float tradedNumbers, int offset, int count);
		/// <summary>
		/// 请求换手率提示
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="minHandRate">小范围手</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestHighRatePrompt(byte securityExchange, float minHandRate, int offset, int count);
		/// <summary>
		/// 请求特殊排行
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="type">类型</param>
		void RequestSpecialRank(byte securityExchange, SpecialRankType type);
		/// <summary>
		/// 请求成交累计
		/// </summary>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestTransactionShares(int offset, int count);
		/// <summary>
		/// 请求交易怪才
		/// </summary>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestTradingSally(int offset, int count);
		/// <summary>
		/// 请求分时买入均价
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestMinuteBuyAveragePrice(byte securityExchange, string securityId);
		/// <summary>
		/// 请求分时委买委卖总量
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestMinuteNewDelegate(byte securityExchange, string securityId, int offset, int count);
		/// <summary>
		/// 请求分时买卖净量
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestMinuteBuySell(byte securityExchange, string securityId, int offset, int count);
		/// <summary>
		/// 请求即时筹码分布
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestCurrentChipDistribute(byte securityExchange, string securityId);
		/// <summary>
		/// 请求当日分笔主动统计
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestCurrentDayShareStatistics(byte securityExchange, string securityId);
		/// <summary>
		/// 请求当日大户单统计
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestCurrentDayShareLargeOrder(byte securityExchange, string securityId);
		/// <summary>
		/// 请求当日挂单影响
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestCurrentDayShareCanceledStatistics(byte securityExchange, string securityId);
		/// <summary>
		/// 请求五日大户单统计
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestFiveDayShareLargeOrder(byte securityExchange, string securityId);
		/// <summary>
		/// 请求五日逃击统计
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityId">股票代码</param>
		void RequestFiveDayShareTLJOrder(byte securityExchange, string securityId);
		/// <summary>
		/// 请求大户账户买入轨迹
		/// </summary>
		/// <param name="dayCount">天数</param>
		void RequestMarketLargeBuy(int dayCount);
		/// <summary>
		/// 请求大户账户卖出轨迹
		/// </summary>
		/// <param name="dayCount">天数</param>
		void RequestMarketLargeSell(int dayCount);
		/// <summary>
		/// 请求撤买大单分时统计
		/// </summary>
		/// <param name="dayCount">天数</param>
		void RequestMarketCancelBuyLargeOrder(int dayCount);
		/// <summary>
		/// 请求撤卖大单分时统计
		/// </summary>
		/// <param name="dayCount">天数</param>
		void RequestMarketCancelSellLargeOrder(int dayCount);
		/// <summary>
		/// 请求区间逃顶逃底总额统计
		/// </summary>
		/// <param name="dayCount">天数</param>
		void RequestMarketTLJOrderRank(int dayCount);
		/// <summary>
		/// 委托明细列表-时间段
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="flag">委托方向</param>
		/// <param name="price">委托价格</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestDeleDetailInTime(byte securityExchange, string securityID, byte flag, float price, int offset, int count);
		/// <summary>
		/// 委托明细列表-价格
		/// </summary>
		/// <param name="securityExchange">市场类型</param>
		/// <param name="securityID">股票代码</param>
		/// <param name="flag">委托方向</param>
		/// <param name="offset">偏移</param>
		/// <param name="count">条目</param>
		void RequestDeleDetailInPrice(byte securityExchange, string securityID, byte flag, int offset, int count);
		
		
		/// <summary>
		/// 请求大盘报盘
		/// </summary>
		void RequestIndexOverView();
		/// <summary>
		/// 请求自选盘面
		/// </summary>
		void RequestMineIndexOverView(List<SecurityData> securitydatalist);
	}
}
