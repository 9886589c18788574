/*
 * Statistics queries behind many market-analysis screens, each returning a DataTable or a small
 * list. Stock-level calls share a filter made of an exchange byte, a CategoryType and an untyped
 * object value; the matching index-level or industry-level calls leave it out. Dates come in three
 * forms: DateTime, int dates and period strings. Several sections also offer a getter that returns
 * a date, alongside their lists. StatisticsNode tree lookups follow the pattern of all nodes, a
 * filtered set or one node by id.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStatisticsAnalysis
    {
        int GetTopviewLastDate();
        int GetTopviewCurrentDate();
        /// <summary>
        /// Both bounds are ref parameters, so the caller must pass initialized ints and then read
        /// the results back from them.
        /// </summary>
        void GetTopviewMaxDate(ref int begin, ref int end);
        IList<StatisticsNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<StatisticsNode> GetAllNodes(int productId, int appTypeId);

        StatisticsNode GetStatisticsNode(string nodeId);

        //泡泡图
        DataTable GetIndexEstimateValueList(DateTime date);
        /// <summary>
        /// Industry bubble data needs an int industryCategory in addition to the date.
        /// </summary>
        DataTable GetIndustryEstimateValueList(DateTime date,int industryCategory);
        DataTable GetConceptEstimateValueList(DateTime date);
        /// <summary>
        /// value is typed object, so a value of the wrong type is not caught at compile time.
        /// </summary>
        DataTable GetStockEstimateValueList(byte securityExchange, CategoryType category, object value, DateTime date);


        //评级汇总
        DataTable GetSumGradeList(byte securityExchange, CategoryType category, object value, string gradePeriod);
        /// <summary>
        /// SortedList orders the entries by the default string comparer, so their order follows the
        /// key text.
        /// </summary>
        SortedList<string,string> GetSumGradePeriodList();



        //券商评级
        DataTable GetProfitForecastList(byte securityExchange, CategoryType category, object value);

        //目标涨幅
        DataTable GetGoalUpRangeList(byte securityExchange, CategoryType category, object value, DateTime date);

        //市场表现
        DataTable GetIndexMarketList();
        DataTable GetStockMarketList(byte securityExchange, CategoryType category, object value);

        //技术指标
        DataTable GetIndexTechniqueList(int date);
        DataTable GetStockTechniqueList(byte securityExchange, CategoryType category, object value,int date);

        //资金流向
        DataTable GetMonthFundsList();
        /// <summary>
        /// Industry net funds take an int date, and the stock form adds the exchange, category and
        /// value filter.
        /// </summary>
        DataTable GetIndustryNetFundList(int date);
        DataTable GetStockNetFundList(byte securityExchange, CategoryType category, object value, int date);

        //增减仓个股
        int GetOrganizationHeavyStockDateTime();
        /// <summary>
        /// The add, new and remove lists take the same int date as the heavy-stock list, and the
        /// add list also takes a bool flag.
        /// </summary>
        DataTable GetOrganizationHeavyStockList(int date);
        DataTable GetOrganizationAddStockList(int date,bool flag);
        DataTable GetOrganizationNewStockList(int date);
        DataTable GetOrganizationRemoveStockList(int date);

        //机构重仓
        DataTable GetOrganizationControlStockList(int date, bool flag);
        DataTable GetOrganizationSmileStockList(int date);
        
        //主力机构
        DateTime GetMainOrganizationStockDateTime();
        /// <summary>
        /// Main-organization stocks take a DateTime, which matches the return type of
        /// GetMainOrganizationStockDateTime.
        /// </summary>
        DataTable GetMainOrganizationStocks(byte securityExchange, CategoryType category, object value,DateTime date);

        //分类账户买卖
        DataTable GetClassificationAccountStocks(byte securityExchange, CategoryType category, object value, int periodType, int latestTvDate);

        //沪深港通
        DataTable GetBuySellIndexList(int periodType, int latestTvDate);
        /// <summary>
        /// Index-level and stock-level buy/sell lists share periodType and latestTvDate, and the
        /// stock form adds the exchange, category and value filter.
        /// </summary>
        DataTable GetBuySellStockList(byte securityExchange, CategoryType category, object value, int periodType, int latestTvDate);

        //机构监控器
        DataTable GetDataStatisticsBuyStocksList(int dayCount);
        /// <summary>
        /// The sell, remove and auto lists each take the same single dayCount as the buy list.
        /// </summary>
        DataTable GetDataStatisticsSellStocksList(int dayCount);
        DataTable GetDataStatisticsRemoveBuyStocksList(int dayCount);
        DataTable GetDataStatisticsRemoveSellStocksList(int dayCount);
        DataTable GetDataStatisticsAutoBuySellStocksList(int dayCount);

        //私募基金排行榜
        DataTable GetPrivateHoldersList();
        /// <summary>
        /// Holder-specific queries take a name string, and current holdings and history holdings
        /// are separate calls.
        /// </summary>
        DataTable GetPrivateHolderStocksList(string name);
        DataTable GetPrivateHoldersHistoryStocksList(string name);
        DataTable GetPrivateStocksList();

        //QFII配售
        DataTable GetQFIIPPlacement(int begin, int end);
        
        //个股QFII持仓
        DataTable GetWholeHoldersInformationList();
        DataTable GetLatestHoldersInformationList(int begin, int end);
        /// <summary>
        /// The holder and stock lists return IList&lt;string&gt;; the by-holder and by-stock
        /// queries take a name with an int begin–end range, and the stock form adds a record flag.
        /// </summary>
        IList<string> GetHoldersList();
        DataTable GetStocksListByHolder(string holderName, int begin, int end);
        IList<string> GetStocksList();
        DataTable GetRecordsListByStockName(string name, int begin, int end, bool record);

        //指标文件和股票排名
        DataTable GetTransactionList(TransactionType type, int searchDate);


        //营业部明细数据
        DataTable GetSeatsList();             //获得所有营业部列表
        /// <summary>
        /// flag selects between two variants of the buy and sell counts for the same seat name.
        /// </summary>
        DataTable GetBuySellNumBySeat(string seatName, bool flag);  //按公司名获得当日买卖家数     
        DataTable GetIndexBuySellSetBySeat(string seatName);  //公司交易指标
        DataTable GetMostStocksBySeat(string seatName);      //当日成交股票
        DataTable GetSuccessStocksBySeat(string seatName);      //当日成交股票
        /// <summary>
        /// The latest and ranged seat queries add an int begin–end window to the seat name.
        /// </summary>
        DataTable GetLatestStocksBySeat(string seatName, int begin, int end);    //当日成交股票
        DataTable GetStocksBySeat(string seatName, int begin, int end);    //当日成交股票

        //龙头营业部
        DataTable GetStartSeatsList();       //获得龙头营业部总成交列表
        DataTable GetStartStocksList();                      //获得龙头营业部成交股票列表
        /// <summary>
        /// The elite list and both expert order lists each take an int begin–end range.
        /// </summary>
        DataTable GetEliteList(int begin, int end);           //获得精英版营业部列表

        DataTable GetStockExpertOrderList(int begin,int end);   //获得个股专家指令明细列表
        DataTable GetPlateExpertOrderList(int begin, int end);    //获得板块专家指令明细列表


        //个股图形化数据套餐
        DataTable GetStockDiagramSet(int date);
        /// <summary>
        /// The plate diagram set takes the same int date as the stock diagram set.
        /// </summary>
        DataTable GetPlateDiagramSet(int date);

        
    }
}
