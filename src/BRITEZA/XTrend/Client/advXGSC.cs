using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 选股（命令 XGSC）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advXGSC : advPage
    {
        /// <summary>
        /// A relative page path; Site is prefixed on load.
        /// </summary>
        public advXGSC()
            : base("adv/xgsc.html")
        {
        }
    }
}
