using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 大赛观摩台（命令 DSGMT）：打开的网址由命令给出（GoUrl）。
    /// </summary>
    [SmartPart]
    public class advGMT : advPage
    {
        public advGMT()
            : base(null)
        {
        }

        /// <summary>
        /// The url is used as given, with no Site prefix added.
        /// </summary>
        public void GoUrl(string url)
        {
            Navigate(url);
        }
    }
}
