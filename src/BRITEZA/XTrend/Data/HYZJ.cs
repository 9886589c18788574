/*
 * Industry fund indicator. The constructor marks it as a quick-win guide and lets
 * FundGuideValues.AddNetAndSum set up its lines. GetValues takes each InduFHD item's trade date
 * and net amount, keyed to the K-line series, through FundGuideValues.ByDate and then NetAndSum.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 行业资金：证券所属行业每日的资金净流入与其累计（QuickWinGuideData.InduFHD，50020）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class HYZJ : Guide
    {
        public HYZJ()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "行业资金";
            ShowTag = "行业资金";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // With no industry data the result is an empty dictionary, never null.
            if (guideData.InduFHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<IndustryFundHistoryDataItem>(klineData, guideData.InduFHD.Items,
                delegate(IndustryFundHistoryDataItem d) { return d.TradeDate; }, delegate(IndustryFundHistoryDataItem d) { return d.NetAmount; }));
        }
    }
}
