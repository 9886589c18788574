/*
 * Index statistics per period: each method takes a TopViewPeriod and returns a list of one stat
 * type.
 */
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IIndexTopViewDataSelector
    {
        IList<IndexAreaTypeStat> GetIndexAreaTypeStat(TopViewPeriod period);
        IList<IndexHolderTypeStat> GetIndexHolderTypeStat(TopViewPeriod period);
        IList<IndexTopViewData> GetIndexTopViewData(TopViewPeriod period);
    }
}
