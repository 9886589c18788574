using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 价格模型 
    /// </summary>
    public interface IBondPrice
    {
        /// <summary>
        /// 获取债券查询的债券基本信息
        /// </summary>
        DataTable GetBondInformation(string bondID);

        /// <summary>
        /// 未来资金流
        /// </summary>
        DataTable GetFutureMoneyFlow(string bondID);
    }
}
