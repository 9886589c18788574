using System;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 用户方案
    /// </summary>
    public interface IDBYFactory
    {
        #region 用户方案
        /// <summary>
        /// 方案选股器
        /// </summary>
        ISchemaSelector GetSchemaSelector();
        /// <summary>
        /// 股票选择器，即指标选股器
        /// </summary>
        IStockSelector GetStockSelector();
        #endregion

        #region 用户
        /// <summary>
        /// 用户认证
        /// </summary>
        Identity Authenication(string userName, byte[] passwd);

        /// <summary>
        /// Overload that also carries the product ID, an options map and the Company enum value, so
        /// one service can sign in users of several products. The password travels as bytes, not as
        /// a string.
        /// </summary>
        Identity Authenication(string userName, byte[] passwd, int productID, IDictionary<string, Object> options, Company company);

        #endregion

        #region 股票市场数据
        /// <summary>
        /// 提示信息
        /// </summary>
        IIntelligencePrompt GetIntelligencePrompt();
        /// <summary>
        /// 统计分析
        /// </summary>
        IStatisticsAnalysis GetStaticsAnalysis();

        /// <summary>
        /// 机构研究员类
        /// </summary>
        IOrganizationResearcher GetOrganizationResearcher();

        /// <summary>
        /// 新闻阅读类
        /// </summary>
        INewsReading GetNewsReading();

        /// <summary>
        /// 行情管理类
        /// </summary>
        /// <returns>行情实例</returns>
        IQuoteMarket GetQuoteMarket();

        /// <summary>
        /// F9
        /// </summary>
        IF9 GetF9();
        #endregion

        #region 界面数据实体
        /// <summary>
        /// 主菜单
        /// </summary>
        IMainMenu GetMainMenu();

        /// <summary>
        /// 用户管理器
        /// </summary>
        IUserManager GetUserManager();

        /// <summary>
        /// 股票面板，数据提供者
        /// </summary>
        IStockTopViewDataSelector GetStockTopViewDataSelector();

        /// <summary>
        /// 指数 
        /// </summary>
        IIndexTopViewDataSelector GetIndexTopViewDataSelector();

        /// <summary>
        /// 股票节点数据提供
        /// </summary>
        IStockNodeSelector GetStockNodeSelector();


        /// <summary>
        /// 分析节点数据提供
        /// </summary>
        ISchemaNodeAnalyse GetSchemaNodeAnalyse();

        /// <summary>
        /// 工具箱节点数据
        /// </summary>
        IToolStrip GetToolStrip();

        /// <summary>
        /// 用户方案数据代理
        /// </summary>
        IUserProxy GetUserProxy();

        /// <summary>
        /// 用户投诉因数据
        /// </summary>
        IUserCompaintPromt GetUserComplaint(params string[] pars);

        /// <summary>
        /// level2数据实体逐笔数据与交易明细
        /// </summary>
        ILevel2DeepToDig GetLevel2DeepToDig();
        /// <summary>
        /// Level2 history data, served by a separate provider from the live tick-by-tick and trade
        /// detail above.
        /// </summary>
        ILevel2History GetLevel2History();

        /// <summary>
        /// 远程数据集的本地缓存
        /// </summary>
        IUpdateTable GetUpdateTable();

        /// <summary>
        /// 首页数据
        /// </summary>
        IFirstPageData GetFirstPageData();

        /// <summary>
        /// 股票数据逻辑类
        /// </summary>
        IStockDataConfig GetStockDataConfig();

        /// <summary>
        /// 股票组合逻辑类
        /// </summary>
        IStockGroup GetStockGroup();

        /// <summary>
        /// 股票计算类
        /// </summary>
        IStockCaculator GetStockCaculator();
        #endregion

        #region 债券数据


        /// <summary>
        /// 债券计算
        /// </summary>
        IBondCaculator GetBondCaculator();

        /// <summary>
        /// 债券期限结构
        /// </summary>
        IBondTermStructure GetBondTermStructure();

        /// <summary>
        /// 债券价格模型
        /// </summary>
        IBondPrice GetBondPrice();

        /// <summary>
        /// 企业信息类
        /// </summary>
        IInitialStaticInfo GetInitialStaticInfo();

        /// <summary>
        /// 新闻点评
        /// </summary>
        INewsMine GetNewsMine();

        #endregion

        #region 其它
        /// <summary>
        /// 十大精选股
        /// </summary>
        IStockPicking GetStockPicking();

        /// <summary>
        /// 股票池
        /// </summary>
        IStockPoolSelector GetStockPoolSelector();

        /// <summary>
        /// 板块与流通股本
        /// </summary>
        IStaticData GetStaticData();

        /// <summary>
        /// 收藏页面
        /// </summary>
        string GetMyFavourate(string url, string securityID);

        #endregion

    }
}
