/*
 * Binds the generic SpecialRankView to SingleCancelSellRank through an empty subclass.
 */
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class SingleCancelSellRankView : SpecialRankView<SingleCancelSellRank>
    {

    }

}
