/*
 * Builds net-inflow and cumulative lines on the K-line bars for an index's constituent fund flow,
 * with four selectable index subtypes. ApplySubType maps a zero-based index to an IndexFundType
 * counted from SMEIndex, so the four index members must stay consecutive in the enum.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 指数资金：所选指数（CurrentFundType）成分股每日的资金净流入与其累计（QuickWinGuideData.IndexFHD，50019）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class ZSZJ : Guide
    {
        /// <summary>
        /// Stays BigIndex until the setter or ApplySubType changes it.
        /// </summary>
        private IndexFundType currentFundType = IndexFundType.BigIndex;

        public ZSZJ()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "指数资金";
            ShowTag = "指数资金";
        }

        /// <summary>
        /// 所看的指数（SMEIndex、BigIndex、SHAIndex、SZAIndex）
        /// </summary>
        public IndexFundType CurrentFundType
        {
            get { return currentFundType; }
            set { currentFundType = value; }
        }

        /// <summary>
        /// 子类型为四个指数（SMEIndex 到 SZAIndex）
        /// </summary>
        protected override int SubTypeCount
        {
            get { return 4; }
        }

        protected override void ApplySubType(int index)
        {
            // Index 0 gives SMEIndex and each higher index gives the next enum value, up to index
            // 3.
            currentFundType = (IndexFundType)(index + (int)IndexFundType.SMEIndex);
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // GetValues reads only IndexFHD; the chosen fund type does not enter the computation
            // here.
            if (guideData.IndexFHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<IndexFundHistoryDataItem>(klineData, guideData.IndexFHD.Items,
                delegate(IndexFundHistoryDataItem d) { return d.TradeDate; }, delegate(IndexFundHistoryDataItem d) { return d.NetAmount; }));
        }
    }
}
