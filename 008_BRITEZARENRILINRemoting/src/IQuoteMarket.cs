using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IQuoteMarket
    {
        IList<QuoteNode> GetAllNodes();

        QuoteNode GetQuoteNode(string nodeId);

    }
}
