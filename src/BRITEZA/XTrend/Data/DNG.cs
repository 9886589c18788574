using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 大牛股
    [GuideTarget(GuideTargetType.Select)]
    public class DNG : NGCJ
    {
        /// <summary>
        /// Reuses NGCJ unchanged; only the description differs.
        /// </summary>
        public DNG()
            : base()
        {
            this.Description = "大牛股";
        }
    }
}
