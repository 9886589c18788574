/*
 * Single-method contract handed out by IDBYFactory.GetFirstPageData, returning one DataTable.
 */
using System.Data;
using System.Runtime.Remoting.Messaging;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IFirstPageData
    {
        /// <summary>
        /// AB股详细信息
        /// </summary>
        DataTable MarketMoneyFloat();

    }
}
