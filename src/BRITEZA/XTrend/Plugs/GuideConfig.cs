using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.Plugs
{
    /// <summary>
    /// Sealed subclass of Config that adds nothing beyond its base.
    /// </summary>
    public sealed class GuideConfig : Config
    {
        public GuideConfig()
            : base() {       }
    }
}
