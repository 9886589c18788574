using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Common.Custom.Data;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// View hosting the single cancelled-sell-order ranking panel.
    /// </summary>
    public class SingleCancelSellRankView : SpecialRankView<SingleCancelSellRank>
    {

    }

}
