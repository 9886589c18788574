/*
 * Market-wide institution fund indicator. Like the other fund guides, it registers net and
 * cumulative lines in its constructor. GetValues aligns the OTFTHD items by trade date to the
 * K-line series and hands their net amounts to NetAndSum.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构资金动向：全市场机构资金每日的净流入与其累计（QuickWinGuideData.OTFTHD，50046）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class JGZJDX : Guide
    {
        public JGZJDX()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "机构资金动向";
            ShowTag = "机构资金动向";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // Missing data gives an empty dictionary.
            if (guideData.OTFTHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<OrgTotalFundDataItem>(klineData, guideData.OTFTHD.Items,
                delegate(OrgTotalFundDataItem d) { return d.TradeDate; }, delegate(OrgTotalFundDataItem d) { return d.NetAmount; }));
        }
    }
}
