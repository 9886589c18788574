/*
 * Configuration for the default server: table and rule-category settings, a loader for the stock
 * config file, and queries that run field, share and dividend selections or SQL text.
 */
using System.Collections.Generic;
using BRITEZA.RENRILIN.Remoting.Struct;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 默认服务器的配置表
    /// </summary>
    public interface IStockDataConfig
    {
        /// <summary>
        /// 默认服务器的配置表
        /// </summary>
        Tables Tables
        {
            get;   
        }

        /// <summary>
        /// 默认服务器的规则配置表
        /// </summary>
        TableCategorys RuleTableCategorys
        {
            get;
        }

        void LoadStockConfigFile();

        DataTable ExecuteData(List<TableField> fields, List<SecurityShare> sds, List<Div> divs);

        byte[] GetPlate();

        byte[] GetPlateGroupItem();

        DataTable Execute(string sql);
    }
}
