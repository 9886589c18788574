/*
 * Read-only remote queries for the prompt tree and for market data tables. Node lookups return
 * ReportNode items: all of them, those for one product and application type, or a single node by
 * string id. The other calls return DataTable results grouped by topic: new shares, bonds,
 * money-market rates, repurchase rates, open-market operations and SHIBOR, LIBOR and HIBOR
 * history. The contract declares no properties and no setup call.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IIntelligencePrompt
    {
        IList<ReportNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<ReportNode> GetAllNodes(int productId, int appTypeId);

        ReportNode GetIntelligencePromptNode(string nodeId);

        //获得新股信息
        DataTable GetLimitShareList(DateTime begindate, DateTime enddate);
        /// <summary>
        /// Overload of GetLimitShareList that narrows the same begin–end date window to one
        /// security id.
        /// </summary>
        DataTable GetLimitShareList(string securityId, DateTime begindate, DateTime enddate);
        DataTable GetTraceNewStocks();
        /// <summary>
        /// Each _JGZD method sits beside the same-named method without the suffix, and neither
        /// takes parameters.
        /// </summary>
        DataTable GetTraceNewStocks_JGZD();

        DataTable GetNoticeNewStocks();
        DataTable GetNoticeNewStocks_JGZD();

        DataTable GetWaitingNewStocks();
        DataTable GetNewShareList();

        DataTable GetOrgForecastNewShare(string securityId);

        DataTable GetNewShareDataList();
        DataTable GetNewShareDataCompanyIntroduce(string securityId);
        DataTable GetNewShareDataSection(string securityId);
        DataTable Get3YeatFinacialData(string securityId);
        DataTable GetRunAnalysy(string securityId);

        //债券市场信息
        DataTable GetBondPublish(int days);   //获得发行债券信息
        /// <summary>
        /// Every bond query takes a day count as its only argument, so all of them share one
        /// time-window convention.
        /// </summary>
        DataTable GetBondOnMarket(int days);    //获得上市债券信息
        DataTable GetBondPayIntrest(int days);    //获得支付利息债券信息
        DataTable GetBondExpire(int days);    //获得到期债券信息
        DataTable GetBondPutCall(int days);   //获得行使柜履约权债券信息
        DataTable GetBondConPriceChanged(int days); //获得转股价格变动债券信息

        //货币市场信息
        DataTable GetMarketRate();        //货币市场交易利率
        DataTable GetRMBRate();           //货币市场rmb交易
        DataTable GetFloatRate();           //LIBOR利率
        DataTable GetBankRelateBank_Save();               //货币市场银行相关利率 --定期储蓄存款利率
        DataTable GetBankRelateBank_Loan();  //货币市场银行相关利率 --5年以上商业住房贷款浮动利率
        DataTable GetBankRelateBank_ZBJ();  //货币市场银行相关利率 --存款准备金
        DataTable GetBankRelateBank_ZBJ_Bank();  //货币市场银行相关利率 --存款准备金,各银行达标率
        DataTable GetBankBaseRate();//货币市场银行相关利率 --人民币基准利率
        DataTable GetSaveZBJRate();  //货币市场银行相关利率--近期主要幅度调整--存款准备金
        //货币市场银行相关利率--近期主要幅度调整--人民币基准利率
        DataTable GetBankBaseRate_Save_JRJG();    //人民币基准利率
        DataTable GetBankBaseRate_Loan_JRJG();     //人民币基准利率

        //回购利率
        DataTable GetRePurchase(int markettype);      //回购利率(全市场)
        /// <summary>
        /// Repurchase rates come in two forms: market-wide, selected by an int markettype, and
        /// interbank, selected by the int sytle argument.
        /// </summary>
        DataTable GetRePurchase_Bank(int sytle);      //回购利率(银行间)

        //银行间公开市场操作
        DataTable GetBankOpenOperate_HG();     //银行间公开市场操作--至今公开市场操作逆向回购
        DataTable GetBankOpenOperate_YP();     //银行间公开市场操作--央票一级市场发行

        //SHIBOR
        DataTable GetSHIBORByLimit(int limit);//查看次Shibor品种12周历史走势图
        /// <summary>
        /// GetSHIBORByLimit takes its tenor limit as an int, but the LIBOR history takes it as a
        /// string.
        /// </summary>
        DataTable GetFloatRateByLimit(string limit);//查看次Libor品种12周历史走势图

        /// <summary>
        /// HIBOR history is selected by a day count rather than by a tenor.
        /// </summary>
        DataTable GetHiborHistryData( int days);



        DataTable ExecAnySql(string sql);

        DataTable ExecAnySql_IF(string sql,string server);
    }
}
