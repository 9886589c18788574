/*
 * Declares the contract behind the per-security information pages, grouped in regions that run
 * from the e-book menu tree through share capital, management, quotes and themes, statistics,
 * financial analysis and special data to peer comparison. Most queries are keyed by a security ID
 * string plus a one-byte exchange code. Every query returns a DataTable except GetF9Nodes, which
 * returns UserMenuNode items, and GetComanyType, which returns an int. Period selection varies by
 * query: many take a list of report-date strings, the statistics queries take a day count as a
 * string, and GetManagerStockChanged takes an int time scope. Callers get an implementation from
 * IDBYFactory.GetF9, and any signature change here must also be made in every implementing class.
 */
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 资料教育 2010 - 2011
    /// </summary>
    public interface IF9
    {
        #region  电子书 
        /// <summary>
        /// 获取树形菜单结构
        /// version----1:电子版；2：10-11年度财务报表
        /// </summary>
        IList<UserMenuNode> GetF9Nodes(string versionId, string userId);


        /// <summary>
        /// 上市公司账簿面值
        /// </summary>
        DataTable GetExchangeRate();

        #endregion

        #region  股本结构
        /// <summary>
        /// 公司简介
        /// </summary>
        DataTable GetCompanyIntroduction(string securityId, byte exchange);

        /// <summary>
        /// 历次股本结构
        /// </summary>
        DataTable GetAllCapitalStockStructure(string securityId, byte exchange, List<string> dateScope);

        /// <summary>
        /// 获取股本股权摘要
        /// </summary>
        DataTable GetShareReformSummary(string securityId, byte exchange);


        /// <summary>
        /// 获取股改事项
        /// </summary>
        DataTable GetShareReformChanged(string securityId, byte exchange);


        /// <summary>
        /// 获取限售流通股汇总
        /// </summary>
        DataTable GetCirculationStockVoteSummary(string securityId, byte exchange);

        /// <summary>
        /// 股改分项市场展示
        /// </summary>
        DataTable GetShareReformSetionMarketShow(string securityId, byte exchange);


        /// <summary>
        /// 股改进度
        /// </summary>
        DataTable GetShareReformCalendar(string securityId, byte exchange);

        /// <summary>
        /// 股改股东信息
        /// </summary>
        DataTable GetShareReformStockHolderInformation(string securityId, byte exchange);

        /// <summary>
        /// 股改追加对价
        /// </summary>
        DataTable GetShareReformStockHolderAddPlan(string securityId, byte exchange);

        /// <summary>
        /// 股改执行年底
        /// </summary>
        DataTable GetShareReformStockHolderAddImplement(string securityId, byte exchange);

        /// <summary>
        /// 限售股上市日期
        /// </summary>
        DataTable GetShareReformLimitStockListDate(string securityId, byte exchange);

        /// <summary>
        /// 十大股东明细
        /// </summary>
        DataTable GetTenStockHolderDetail(string securityId, byte exchange, List<string> dateScope);

        /// <summary>
        /// 十大流通股东明细
        /// </summary>
        DataTable GetTenCirculateStockHodler(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 十大限售流通股东
        /// </summary>
        DataTable GetTenLimitedStockHodler(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 机构投资者
        /// </summary>
        DataTable GetOrganizationInvestor(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 股东户数
        /// </summary>
        DataTable GetStockHodlerNum(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 控股参股关系
        /// </summary>
        DataTable GetControlStockRelation(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 解禁限售日期
        /// </summary>
        DataTable GetLimitShareDate(string securityId, byte exchange, List<string> reportDates);
        #endregion

        #region  高管治理
        /// <summary>
        /// 董事会
        /// </summary>
        DataTable GetBoardOfDirectors(string securityId, byte exchange);

        /// <summary>
        /// 监事会
        /// </summary>
        DataTable GetBoardOfSupervisors(string securityId, byte exchange);

        /// <summary>
        /// 高级管理人员信息
        /// </summary>
        DataTable GetHigherManagement(string securityId, byte exchange);

        /// <summary>
        /// 继任者
        /// </summary>
        DataTable GetSuccessiveManagement(string securityId, byte exchange);

        /// <summary>
        /// 持股和报酬情况
        /// </summary>
        DataTable GetManagerStockAndReward(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 任职职务和报酬明细
        /// </summary>
        DataTable GetManagerStockAndRewardDetail(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 在其他公司兼职
        /// </summary>
        DataTable GetManagerManagerPartTime(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 管理层股权变动情况
        /// </summary>
        DataTable GetManagerStockChanged(string securityId, byte exchange, int timeScope);
        #endregion
        #region 行情与题材
        /// <summary>
        /// 股票交易信息
        /// </summary>
        DataTable GetStockExchangeSummary(string securityId, byte exchange);

        /// <summary>
        /// 相同公司其他股票交易信息
        /// </summary>
        DataTable GetSameCompanyOtherStockExchange(string securityId, byte exchange);

        /// <summary>
        /// 行业板块
        /// </summary>
        DataTable GetIndustry(string securityId, byte exchange);

        /// <summary>
        /// 同行相关
        /// </summary>
        DataTable GetOtherStocksInTheSameProfession(string securityId, byte exchange);

        /// <summary>
        /// 指数登陆
        /// </summary>
        DataTable GetIndex(string securityId, byte exchange);

        /// <summary>
        /// 概念板块
        /// </summary>
        DataTable GetConceptPlate(string securityId, byte exchange);

        /// <summary>
        /// 概念受关注股票
        /// </summary>
        DataTable GetOtherStocksWithTheSameConcept(string securityId, string sectionName);
        #endregion

        #region 统计
        /// <summary>
        /// 区间统计
        /// </summary>
        DataTable GetSectionMarketStatistics(string securityId, byte exchange);

        /// <summary>
        /// 每日行情统计
        /// </summary>
        DataTable GetEveryDayMarketStatistics(string securityId, byte exchange, string daycount);

        /// <summary>
        /// Risk and return figures for the span given by daycount. It has the same three-argument
        /// shape as the every-day statistics and trade-distribution queries beside it, so daycount
        /// arrives as a string, not an int. Turning it into a number, and deciding what an empty or
        /// non-numeric value means, is left to the implementation.
        /// </summary>
        DataTable GetRiskProfitAnalysis(string securityId, byte exchange, string daycount);

        /// <summary>
        /// 成交分布
        /// </summary>
        DataTable GetTransactionSalesDepartment(string securityId, byte exchange, string daycount);
        #endregion

        #region 财务分析

        /// <summary>
        /// 主业构成
        /// </summary>
        DataTable GetMainManagement(int category, string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// Financial-expense breakdown for the periods listed in reportDates. Like the two detail
        /// queries after it, it has no statement-type, page-type or adjustment argument, so the
        /// list of period strings is the only filter beyond the security itself. An empty list is
        /// passed as is, and what it returns then depends on the implementation.
        /// </summary>
        DataTable GetFinanceExpensesDetails(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// Asset impairment-provision breakdown, keyed exactly like the expense and tax detail
        /// queries on either side. Because the three signatures are identical, a caller can drive
        /// all of them from one set of securityId, exchange and reportDates values.
        /// </summary>
        DataTable GetAssetsDepreciationPreparationDetails(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// Tax breakdown for the given report periods. It is the last of three detail queries that
        /// share one signature, so a new filter added to one of them has to be added to all three
        /// and to every implementation if they are to stay interchangeable.
        /// </summary>
        DataTable GetTaxDetails(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// Takes only securityId, with no exchange byte, and returns a bare int rather than a
        /// DataTable. What each int value stands for is decided by the implementation.
        /// </summary>
        int GetComanyType(string securityId);

        /// <summary>
        /// Balance sheet. This and the four statement queries after it share one signature:
        /// pageType and rptType are integer selectors whose valid values are set by the
        /// implementation, isAdjust is a two-way switch, and reportDates lists the periods wanted.
        /// The Common...Old statement queries further down take the same arguments without
        /// pageType, so code moving between the two families must drop or supply that one integer.
        /// </summary>
        DataTable GetBalanceSheet(string securityId, byte exchange, int pageType, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// Profit statement by report period. Its arguments are identical to GetQuarterProfit's, so
        /// only the choice between the two methods, not any flag, separates report-period figures
        /// from quarterly ones.
        /// </summary>
        DataTable GetReportDateProfit(string securityId, byte exchange, int pageType, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// Quarterly profit statement, the partner of GetReportDateProfit. Calling one in place of
        /// the other still compiles because the parameter lists match, so a mix-up shows up only in
        /// the returned figures.
        /// </summary>
        DataTable GetQuarterProfit(string securityId, byte exchange, int pageType, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// Cash-flow statement by report period, with the same six arguments as the balance-sheet
        /// and profit queries. Because pageType and rptType are both int, swapping them at a call
        /// site still compiles and changes only the result.
        /// </summary>
        DataTable GetReportDateMoneyFlow(string securityId, byte exchange, int pageType, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// Quarterly cash-flow statement, paired with GetReportDateMoneyFlow in the same way the
        /// two profit queries are paired. Together the five statement methods cover the balance
        /// sheet, profit and cash flow, with the last two each split into report-period and
        /// quarterly variants.
        /// </summary>
        DataTable GetQuarterMoneyFlow(string securityId, byte exchange, int pageType, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// 业绩报告
        /// </summary>
        DataTable GetAchievementReport(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 获取历次报告期财务指标摘要
        /// </summary>
        DataTable GetReportDateFinancial_IndexSummary(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 历次报告期利润摘要
        /// </summary>
        DataTable GetReportDateFinancial_ProfitSummary(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 历次报告期资产摘要
        /// </summary>
        DataTable GetReportDateFinancial_AssertsSummary(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 历次报告期现金流量摘要
        /// </summary>
        DataTable GetReportDateFinancial_FlowMoneySummary(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 取历次季报指标摘要
        /// </summary>
        DataTable GetQuarterFinancial_IndexSummary(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 历次季报利润摘要
        /// </summary>
        DataTable GetQuarterFinancial_ProfitSummary(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 资产负债表
        /// </summary>
        DataTable GetCommonBalanceSheetOld(string securityId, byte exchange, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// 报告期利润表
        /// </summary>
        DataTable GetCommonReportDateProfitOld(string securityId, byte exchange, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// 报告期现金流量表
        /// </summary>
        DataTable GetCommonReportDateMoneyFlowOld(string securityId, byte exchange, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// 季度利润表
        /// </summary>
        DataTable GetCommonQuarterProfitOld(string securityId, byte exchange, int rptType, bool isAdjust, List<string> reportDates);

        /// <summary>
        /// 季度现金流量表
        /// </summary>
        DataTable GetCommonQuarterMoneyFlowOld(string securityId, byte exchange, int rptType, bool isAdjust, List<string> reportDates);


        /// <summary>
        /// 每股指标
        /// </summary>
        DataTable GetIndexPerShare(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 盈利能力
        /// </summary>
        DataTable GetProfitability(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 盈余质量
        /// </summary>
        DataTable GetEarningsQuality(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 现金状况
        /// </summary>
        DataTable GetMoneyFlow(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 资本结构
        /// </summary>
        DataTable GetCapitalStructure(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 偿债能力
        /// </summary>
        DataTable GetDebtPayingAbility(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 经营能力
        /// </summary>
        DataTable GetOperationAbility(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 成长性---同比增长率
        /// </summary>
        DataTable GetGrowUp_OnYearonYearBase(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 成长性--环比增长率
        /// </summary>
        DataTable GetGrowUp_LinkRelativeRatio(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 杜邦体系分析
        /// </summary>
        DataTable GetDBAnalysis(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 单季度财务指标
        /// </summary>
        DataTable GetSingleQuarterFinanceIndex(string securityId, byte exchange, List<string> reportDates);



        #endregion

        #region 特色数据
        /// <summary>
        /// 新股发行
        /// </summary>
        DataTable GetNewShare(string securityId, byte exchange);


        /// <summary>
        /// 获取股本分红摘要
        /// </summary>
        DataTable GetShareBonus(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 配股概况
        /// </summary>
        DataTable GetRationedShare(string securityId, byte exchange);

        /// <summary>
        /// 增发新股
        /// </summary>
        DataTable GetIncreaseShare(string securityId, byte exchange);

        /// <summary>
        /// 发行可转债
        /// </summary>
        DataTable GetDistributeRotatableDebt(string securityId, byte exchange);


        /// <summary>
        /// 再融资
        /// </summary>
        DataTable GetRaisesCapital(string securityId, byte exchange);


        /// <summary>
        /// 股东控委变动
        /// </summary>
        DataTable GetControlShare(string securityId, byte exchange, List<string> reportDates);


        /// <summary>
        /// 股权转让
        /// </summary>
        DataTable GetTransferStockRight(string securityId, byte exchange);


        /// <summary>
        /// 获取资产收购出售
        /// </summary>
        DataTable GetTransactionInAssets(int eventId, string securityId, byte exchange);

        /// <summary>
        /// 获取对外投资金额
        /// </summary>
        DataTable GetInvestInSecuritySummary(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 获取诉讼仲裁
        /// </summary>
        DataTable GetLawsuitArbitration(string securityId, byte exchange, List<string> reportDates);

        /// <summary>
        /// 获取抵押
        /// </summary>
        DataTable GetMortGage(string securityId, byte exchange);

        /// <summary>
        /// 股权质押质押
        /// </summary>
        DataTable GetFreeze(string securityId, byte exchange);

        /// <summary>
        /// 退市
        /// </summary>
        DataTable GetOutOfLine(string securityId, byte exchange);

        /// <summary>
        /// Picks its subject from the bussinessName string, whereas the other special-data queries
        /// each have a dedicated method. A new subject can therefore be added without changing this
        /// interface, but every caller must pass a name the implementation recognises, and a
        /// misspelt name is not caught at compile time.
        /// </summary>
        DataTable GetBussinessSelected(string securityId, byte exchange, string bussinessName);
        #endregion

        #region  公司比较
        /// <summary>
        /// 获取历史的季报报告期
        /// </summary>
        DataTable GetFiveYearsQuarter();

        /// <summary>
        /// 市值比较
        /// </summary>
        DataTable GetMarkerComparison(string securityId, byte exchange, List<string> inputCondition);

        /// <summary>
        /// 财务比率比较
        /// </summary>
        DataTable GetFinanceRateComparison(string securityId, byte exchange);

        /// <summary>
        /// 财务数据比较
        /// </summary>
        DataTable GetFinanceDataComparison(string securityId, byte exchange);

        /// <summary>
        /// 估值分析比较
        /// </summary>
        DataTable GetValueAnalysisComparison(string securityId, byte exchange, List<string> inputCondition);


        /// <summary>
        /// 预测评级
        /// </summary>
        DataTable GetProfitForecastsComparison(string securityId, byte exchange, List<string> inputCondition);
        #endregion
    }
}
