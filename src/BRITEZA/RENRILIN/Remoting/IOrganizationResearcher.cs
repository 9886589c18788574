/*
 * Institutional research queries. ResearchNode tree lookups follow the usual pattern of all nodes,
 * a filtered set or one node by id. The remaining calls return DataTable results for stocks,
 * industries, ratings, profit forecasts, analysts and institutes, mostly keyed by a security id or
 * a period string. Name lists come back as IList<string> and stock info as a string-to-string
 * dictionary.
 */
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IOrganizationResearcher
    {
        IList<ResearchNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<ResearchNode> GetAllNodes(int productId, int appTypeId);

        ResearchNode GetResearchNode(string nodeId);

        //机构研究报表结构SQL
        DataTable GetOrganizationConcernStocks(int count);
        /// <summary>
        /// GetHotIndustryList is overloaded: this form limits the result by an int count, and the
        /// later form selects by a period string.
        /// </summary>
        DataTable GetHotIndustryList(int count);

        DataTable GetProfitPerShareList(string securityId);
        DataTable GetProfitIndexList(string securityId);
        DataTable GetInvestGradeList(string securityId);
        DataTable GetInvestGradeSurveyorList(string securityId);
        /// <summary>
        /// SortedList keeps its int keys in ascending order, so the PE series can be read in key
        /// order without sorting.
        /// </summary>
        SortedList<int, float> GetDynamicPEList(string securityId);
        DataTable GetMarketList(string securityId);
        DataTable GetReportList(string securityId, int count);
        SortedList<int, float> GetProfitPerShareDiagram(string securityId);
        DataTable GetInvestGradeDiagram(string securityId);

        DataTable GetHotIndustryList(string period);
        DataTable GetIndustryGradeDetailList(string period, string CFCode);
        /// <summary>
        /// Industry grade details and estimated values each have one form filtered by CFCode and
        /// one that covers the whole period.
        /// </summary>
        DataTable GetIndustryGradeDetailList(string period);
        DataTable GetEstimatedValueList(string period, string CFCode);
        DataTable GetEstimatedValueList(string period);
        string GetHotPoint(string securityId);

        //精彩观点
        DataTable GetInvestOppornityNav(string modeName);

        //机构选券
        DataTable GetPoolStocks(string institute, string rating, string period);
        DataTable GetStarAnalystStocks(string analyst, string rating, string period);

        //评级/评级调整
        DataTable GetInvestGradeAdjustmentStocks(int adjustmentType, string period);

        //预期盈利调整
        DataTable GetProfitPredictAdjustmentStocks(int adjustmentType, string period);

        //上涨空间
        DataTable GetMostUpRangeStocks(string period);
        DataTable GetMostUpRangeDetailStocks(string secCode,string period);
        /// <summary>
        /// The All variants take a codelist string where the single-stock form takes secCode.
        /// </summary>
        DataTable GetAllMostUpRangeDetailStocks(string codelist, string period);

        //机构首关
        DataTable GetInstituteFirstConcernStocks(string institute, string period);
        
        //最受机构关注
        DataTable GetMostOrganizationConcernStocks(string period);
        DataTable GetMostOrganizationConcernDetailStocks(string secCode, string period);
        DataTable GetAllMostOrganizationConcernDetailStocks(string codelist, string period);

        //明星分析师
        DataTable GetBestInstitute();
        DataTable GetBestAnalyst();

        //机构明细
        IList<string> GetStarAnalystNameList();
        IList<string> GetInstituteNameList();
        IList<string> GetAllAnalystNameList();

        Dictionary<string, string> GetStockInfo(string securityId);

        DataTable GetReportInfoByResId(string resId);
        /// <summary>
        /// ids, titles and paths arrive as separate arrays for one email address, and the call
        /// returns a string.
        /// </summary>
        string SendEmail(string emailAddress, string[] ids, string[] titles, string[] paths);
        /// <summary>
        /// 机构精选个股
        /// </summary>
        DataTable GetAllData();
    }
}
