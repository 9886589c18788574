/*
 * Passes the page path "adv/cwfx.html" to advPage and is marked as a smart part.
 */
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 财务分析（命令 CWFX）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advCWFX : advPage
    {
        public advCWFX()
            : base("adv/cwfx.html")
        {
        }
    }
}
