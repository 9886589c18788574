/*
 * Institution fund indicator with the same pipeline as the other fund guides. The constructor sets
 * up the net and cumulative lines through FundGuideValues.AddNetAndSum. GetValues maps the
 * IndexFHD items by trade date onto the K-line series and passes their net amounts to NetAndSum.
 * CurrentFundType stores a category, starting at Fund.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构资金：所选机构类别（CurrentFundType）每日的资金净流入与其累计（QuickWinGuideData.IndexFHD，50019）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class JGZJ : Guide
    {
        private IndexFundType currentFundType = IndexFundType.Fund;

        public JGZJ()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "机构资金";
            ShowTag = "机构资金";
        }

        /// <summary>
        /// 所看的机构类别（TRST、Fund、Insu、QFII、Ssb、Srti）
        /// </summary>
        public IndexFundType CurrentFundType
        {
            get { return currentFundType; }
            set { currentFundType = value; }
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // Missing index-fund data gives an empty dictionary, never null.
            if (guideData.IndexFHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<IndexFundHistoryDataItem>(klineData, guideData.IndexFHD.Items,
                delegate(IndexFundHistoryDataItem d) { return d.TradeDate; }, delegate(IndexFundHistoryDataItem d) { return d.NetAmount; }));
        }
    }
}
