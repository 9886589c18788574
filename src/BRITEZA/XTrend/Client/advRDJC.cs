using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 热点决策（命令 RDJC）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advRDJC : advPage
    {
        /// <summary>
        /// A relative path that advPage joins to Site on load.
        /// </summary>
        public advRDJC()
            : base("adv/rdjc.html")
        {
        }
    }
}
