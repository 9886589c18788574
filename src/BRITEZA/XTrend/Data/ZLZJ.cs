/*
 * Builds a net-inflow series and its running cumulative line on the K-line bars from main-force
 * fund history. The constructor installs the shared net and sum items. GetValues places each
 * item's NetAmount on the K-line by TradeDate, or returns an empty dictionary when MFHD is null.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力资金：每日主力（特大单与大单）的净流入与其累计（QuickWinGuideData.MFHD，50015）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class ZLZJ : Guide
    {
        public ZLZJ()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "主力资金";
            ShowTag = "主力资金";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            if (guideData.MFHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<MainFundHistoryDataItem>(klineData, guideData.MFHD.Items,
                delegate(MainFundHistoryDataItem d) { return d.TradeDate; }, delegate(MainFundHistoryDataItem d) { return d.NetAmount; }));
        }
    }
}
