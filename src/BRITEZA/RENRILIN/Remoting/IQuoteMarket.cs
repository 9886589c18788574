/*
 * Quote tree lookups: every QuoteNode, those for a product and app type, or one node by id.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IQuoteMarket
    {
        IList<QuoteNode> GetAllNodes();
        /// <summary>
        /// 产品（1）与应用类别（10116）的全部节点
        /// </summary>
        IList<QuoteNode> GetAllNodes(int productId, int appTypeId);

        QuoteNode GetQuoteNode(string nodeId);

    }
}
