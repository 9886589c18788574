using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// Calculator data. Dates here are DateTime, unlike the int dates in the Level2 and statistics
    /// interfaces.
    /// </summary>
    public interface IStockCaculator
    {
        /// <summary>
        /// 获取客户收益计算器需要的指数数据,30个指数
        /// </summary>
        /// <returns></returns>
        DataTable GetIndex();

        /// <summary>
        /// 获取客户收益计算器需要的指数数据,更多指数
        /// </summary>
        /// <returns></returns>
        List<string> GetMoreIndex();

        /// <summary>
        /// 获取客户收益计算器需要的指数数据,更多指数子项目
        /// </summary>
        /// <returns></returns>
        List<string> GetSubMoreIndex(string index);
        /// <summary>
        /// 通过股票名获得证券编号
        /// </summary>
        /// <param name="stockName"></param>
        /// <returns></returns>
        DataTable GetStockIdByStockName(string stockName);

        /// <summary>
        /// 通过股票代码获得股票名
        /// </summary>
        /// <param name="stockID"></param>
        /// <returns></returns>
        DataTable GetStockNameByStockCode(string stockID);

        /// <summary>
        /// 通过股票证券代码获得股票的最新的收盘价
        /// </summary>
        /// <param name="stockID"></param>
        /// <returns></returns>
        double GetLastUpdateClosedValue(string stockID);
        /// <summary>
        /// 通过股票ID获得复权率
        /// </summary>
        /// <param name="stockID"></param>
        /// <returns></returns>
        DataTable GetOrdinaryRatioByDay(string stockID, DateTime startDate, DateTime endDate);
        /// <summary>
        /// 返回复权率
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ratioType">1:日收益率 2:周收益率 3:月收益率 4:季度 5:年收益率</param>
        /// <returns></returns>
        DataTable GetOrdinaryRatio(string stockID, DateTime startDate, DateTime endDate, int ratioType);

        /// <summary>
        /// 通过指数和stockid获得复权率
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        DataTable GetIndexRatioByDay(string stockID, string indexName, DateTime startDate, DateTime endDate);
        /// <summary>
        /// 返回复权率
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ratioType">1:日收益率 2:周收益率 3:月收益率 4:季度 5:年收益率</param>
        /// <returns></returns>
        DataTable GetIndexRatio(string stockID,string indexName, DateTime startDate, DateTime endDate, int ratioType);

        /// <summary>
        /// 通过股票ID获得总股本
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        DataTable GetTotalShare(string stockID, DateTime endDate);

        /// <summary>
        /// Takes the same stock and end-date arguments as GetTotalShare.
        /// </summary>
        DataTable GetTotalValue(string stockID, DateTime endDate);

        DataTable GetTotalMoney(string stockID, DateTime endDate);

        DataTable GetCommonStockValue(string stockID); 


        /// <summary>
        /// 通过股票获得长短期负债
        /// </summary>
        /// <param name="stockID"></param>
        /// <returns></returns>
        DataTable GetShortAndLongDebt(string stockID);

        /// <summary>
        /// 返回无风险回报比较
        /// </summary>
        /// <returns></returns>
        DataTable GetNoRiskGain();
        /// <summary>
        /// 返回国债一年期利率
        /// </summary>
        /// <returns></returns>
        DataTable GetCountryDebtGain();

        /// <summary>
        /// 返回央行票据一年期利率
        /// </summary>
        /// <returns></returns>
        DataTable GetCentreMonerGain();

        /// <summary>
        /// 返回7天回购利率
        /// </summary>
        /// <returns></returns>
        DataTable GetSevenDaysRecycledGain();

        /// <summary>
        /// 沪市Top 10年权重股
        /// </summary>
        /// <returns></returns>
        DataTable GetSHTopTenYearsIndex();

        /// <summary>
        /// 深市TOP 10年权重股
        /// </summary>
        /// <returns></returns>
        DataTable GetSZTopTenYearsIndex();

        /// <summary>
        /// 去年总股本
        /// </summary>
        /// <param name="securityId"></param>
        /// <returns></returns>
        double GetAnnalShare(string securityId);

        /// <summary>
        /// 批量股票最近一天的收盘价
        /// </summary>
        /// <param name="stockID"></param>
        /// <returns></returns>
        double GetTClose(string stockID);

        

        //添加权证
        DataTable GetAllProfile();
        /// <summary>
        /// Resolves a warrant id from its name. The warrant calls that follow take the name, not
        /// the id.
        /// </summary>
        string GetWrtIDByName(string wrtName);
        DataTable GetStockName(string wrtsname);
        DataTable GetValueAndRate(string wrtsname, DateTime endDate);
        DataTable GetWRTInformation(string wrtsname);
        /// <summary>
        /// Returns a single double by name. GetTotalShare(stockID, endDate) returns a DataTable
        /// instead.
        /// </summary>
        double GetTotalShare(string wrtsname);

        DataTable GetMonthDynamicRate(string wrtsname);
        /// <summary>
        /// The weekly rate is one double, while the monthly rate is a table.
        /// </summary>
        double GetWeekDynamicRate(string wrtsname);


        DataTable GetEPSPE(string stockID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Range overload of GetTClose: returns a table between the dates, where GetTClose(string)
        /// returns one double.
        /// </summary>
        DataTable GetTClose(string stockID, DateTime startDate, DateTime endDate);

        DataTable GetEPSPB(string stockID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Yes-or-no check for a stock and date. GetConsensus takes the year as a string, not a
        /// DateTime.
        /// </summary>
        bool NeedToUseConsensus(string stockID, DateTime endDate);

        double GetConsensus(string stockID, string endYear);

        /// <summary>
        /// The result is a double array, not a table, so check its length before indexing.
        /// </summary>
        double[] GetMaxAndMinTCloseDividedByEPS(string stockID, DateTime startTime, DateTime endTime);

        double[] GetMaxAndMinPB(string stockID, DateTime startDate, DateTime endDate);
    }
}
