using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// PSO股票池（命令 PSOGPC）：网站上的产品页。
    /// </summary>
    [SmartPart]
    public class advPSOGPC : advPage
    {
        /// <summary>
        /// Relative to the Site address, which advPage adds on load.
        /// </summary>
        public advPSOGPC()
            : base("adv/psogpc.html")
        {
        }
    }
}
