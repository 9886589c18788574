using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 个股透析（命令 GGTX）：网站上当前个股的透析页，每次进入时按当前个股打开（GOIE）。
    /// </summary>
    [SmartPart]
    public class advGGTX : advPage
    {
        public advGGTX()
            : base(null)
        {
        }

        public void GOIE()
        {
            // Each call reloads for the current SecurityID; a null base path means nothing opens
            // on load.
            Navigate(Resx.GetObject<string>("Site") + "adv/ggtx.html?stockcode=" + Custom.Data.SecurityID);
        }
    }
}
