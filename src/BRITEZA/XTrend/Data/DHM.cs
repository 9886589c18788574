/*
 * A select-type guide that reuses all of HMCJ's items and calculation and changes only the
 * description.
 */
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 大黑马
    [GuideTarget(GuideTargetType.Select)]
    public class DHM : HMCJ
    {
        public DHM()
            : base()
        {
            this.Description = "大黑马";
        }
    }
}
