/*
 * News tree access and macroeconomic series. NewsNode lookups follow the same pattern as the other
 * tree interfaces: all nodes, a set filtered by product and app type, or one node by id. The
 * statistics calls return dictionaries that map a period key to a float value for a begin–end
 * range. Dictionary order is not guaranteed, so callers that need chronological order must sort
 * the keys themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface INewsReading
    {
        IList<NewsNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<NewsNode> GetAllNodes(int productId, int appTypeId);

        NewsNode GetNewsReadingNode(string nodeId);

        

        /// <summary>
        /// Most series take int bounds and return string keys, so the key format is set by the
        /// implementation.
        /// </summary>
        Dictionary<string, float> GetYearGDP(int begin, int end);
        Dictionary<string, float> GetSeasonGDP(int begin, int end);
        Dictionary<string, float> GetYearCPI(int begin, int end);
        Dictionary<string, float> GetMonthCPI(int begin, int end);
        Dictionary<string, float> GetYearPPI(int begin, int end);
        Dictionary<string, float> GetMonthPPI(int begin, int end);
        /// <summary>
        /// GetDepreseRate is the only series that takes DateTime bounds; it and the three RMB
        /// savings and loan series key their results by DateTime.
        /// </summary>
        Dictionary<DateTime, float> GetDepreseRate(DateTime begin, DateTime end);
        Dictionary<string, float> GetRMBExchRate(int begin, int end);
        Dictionary<string, float> GetYearExport(int begin, int end);
        Dictionary<string, float> GetExport(int begin, int end);
        Dictionary<string, float> GetMoney(int begin, int end);
        Dictionary<string, float> GetYearMoney(int begin, int end);
        Dictionary<string, float> GetYearForex(int begin, int end);
        Dictionary<string, float> GetGoalForex(int begin, int end);
        Dictionary<DateTime, float> GetRMBSaving(int begin, int end);
        Dictionary<DateTime, float> GetRMBSavingRate(int begin, int end);
        Dictionary<DateTime, float> GetRMBLoanRate(int begin, int end);

        //专题经济统计报告
        DataTable GetIndustryCategory(string ic, int relType);
        DateTime GetLatestDate(string newsName);

        
    }
}
