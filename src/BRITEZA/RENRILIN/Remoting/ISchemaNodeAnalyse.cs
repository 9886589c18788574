/*
 * Persistence contract for strategy-tree nodes and technical-indicator stock selection. It covers
 * writing and reading per-stock analysis flags, maintaining schema nodes, indicator results,
 * solution libraries and indicator groups, loading and refreshing K-line data for stocks and
 * indices, and saving analysis results. Some mutators return bool, DeleteSolutionLib returns an
 * int, and the rest return void, so those give no result to check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRITEZA.RENRILIN.Remoting.Struct;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface ISchemaNodeAnalyse
    {
        //策略树节点所用数据管理接口
        //插入数据
        bool SetSchemaNodeAnalyseData(SortedDictionary<string, ValuePair> ssna);

        /// <summary>
        /// Results come back as a List&lt;bool&gt; for one stock code and slnname rather than as a
        /// keyed map, so callers must rely on list position.
        /// </summary>
        List<bool> GetSchemaNodeAnalyseData(string stockcode, string slnname);

        Dictionary<string,string> GetStockCodeName();

        //添加新的策略节点选股表树节点 
        bool InsertSchemaNode(SchemaNode Node);

        //存储新的策略节点选股表树
        bool SaveSchemaNode(SchemaNode Node);

        ///删除专家策略节点选股表树 
        bool DeleteSchemaNode(string Node); 

        ///插入新的技术指标选股  
        void InsertIndexCalcResult(IndexFileInfo ifData,IndexFileInfo oldifData);

        /// <summary>
        /// Deletion takes a whole list of IndexFileInfo, while insertion takes one new entry and
        /// one old entry.
        /// </summary>
        void   DeleteIndexCalcResult(List<IndexFileInfo> ifData);
        ///获取技术指标选股的列表
        List<IndexFileInfo> GetIndexCalcResult();

        ///存储新的策略节点   
        void AddSolutionLib(SLNFileInfo fileInfo);
        ///获取策略节点   
        List<SLNFileInfo> GetSolutionLib();

        /// <summary>
        /// Looks up a single solution by NodeId; GetSolutionLib returns the full list.
        /// </summary>
        SLNFileInfo GetSolution(string NodeId);

        ///删除策略节点    

        int DeleteSolutionLib(string NodeId); 


        ///技术指标选股 组合指标  
        List<IndexGroup> GetIndexGroup();

        /// <summary>
        /// Index groups are deleted by NodeId and added or updated from a full IndexGroup, and each
        /// of these calls returns a bool.
        /// </summary>
        bool DeleteIndexGroup(string NodeId);

        bool AddIndexGroup(IndexGroup indexGroup);

        bool UpdateIndexGroup(IndexGroup indexGroup);

        ///二层树弹出，通过NodeId查询二层树数据      
        DataTable GetSelectionResultByNodeId(string nodeid,bool isClient)
        ;  
         ///二层树弹出，通过NodeId查询二层树数据     
        DataTable GetSelectionResultByNodeId2(string nodeid,bool isClient);

        ///清除二层树数据然后更新
        bool UpdateStockNode(string nodeid, List<string> seccodeList);


        //获取股票分析函数所需数据
        Dictionary<string, List<KLineDataForTec>> GetAllStockData();
        //获取指数分析函数所需数据
        Dictionary<string, List<KLineDataForTec>> GetAllIndxData();
        //更新分析函数所需股票行情
        Dictionary<string, List<KLineDataForTec>> UpdateStockData(DateTime last);
        //更新分析函数所需指数行情
        Dictionary<string, List<KLineDataForTec>> UpdateIndxData(DateTime last);
        //判断现在是否在周末或节假日
        bool IsVacation();
        bool hasCalulation();
        //得到股票所属行业
        Dictionary<string, string> GetIndustryOfStock();

        //保存股票分析结果
        void SaveAnalyseResult(List<AnalyseResult> list);
        void GetSelectFinIdx(string NodeId, string FinIdx);
        /// <summary>
        /// Index results are saved by a separate call from stock results but take the same
        /// List&lt;AnalyseResult&gt;.
        /// </summary>
        void SaveAnalyseResultIndx(List<AnalyseResult> list);

        void DeleteStock(string NodeId, string SelectStock);
        void DeleteStock2(string NodeId, string SelectStock);

        //得出股票分析结果,输入日期和类型,1为股票,2为指数
        DataTable GetAnalyseResult(int type, int date);


        

        /// <summary>
        /// 删除指标节点说明
        /// </summary>
        /// <param name="nameSpace"></param>
        void DeleteIndex(string nameSpace);
    }
}
