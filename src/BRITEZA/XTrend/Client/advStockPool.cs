using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 快赢股票池（命令 KYGPC）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advStockPool : advPage
    {
        /// <summary>
        /// Joined to the Site address when the control loads.
        /// </summary>
        public advStockPool()
            : base("adv/stockpool.html")
        {
        }
    }
}
