/*
 * Stock sets selected by exchange and category filter, or by date range and security, plus index
 * history over a date range; all are returned as DataTable.
 */
using System;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockSelector
    {
        DataTable GetStockSet(byte securityExchange, CategoryType category, object value);

        DataTable GetStockSet(DateTime beginDate,DateTime endDate,byte securityExchange, string securityID);

        /// <summary>
        /// 获得指数历史行情数据
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="securityID"></param>
        /// <returns></returns>
        DataTable GetIndexSet(DateTime beginDate,DateTime endDate,string securityID);
    }
}
