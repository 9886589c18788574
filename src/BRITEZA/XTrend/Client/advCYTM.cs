/*
 * Passes the page path "adv/cytm.html" to advPage and is marked as a smart part.
 */
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 产业透视（命令 CYTM）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advCYTM : advPage
    {
        public advCYTM()
            : base("adv/cytm.html")
        {
        }
    }
}
