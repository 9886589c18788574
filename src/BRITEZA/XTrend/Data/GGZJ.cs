/*
 * Stock-fund indicator with net-inflow bars and a cumulative line, both taken from daily stock
 * fund history matched to the K-lines. It has three subtypes; selecting one through Guide's
 * subtype navigation sets CurrentFundType.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 个股资金：个股所选一类资金（CurrentFundType：大、中、小单）每日的净流入与其累计（QuickWinGuideData.SFHD，50021）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class GGZJ : Guide
    {
        /// <summary>
        /// Starts on Big, the same type that subtype index 0 selects.
        /// </summary>
        private StockFundType currentFundType = StockFundType.Big;

        public GGZJ()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "个股资金";
            ShowTag = "个股资金";
        }

        /// <summary>
        /// 所看的资金类别
        /// </summary>
        public StockFundType CurrentFundType
        {
            get { return currentFundType; }
            set { currentFundType = value; }
        }

        /// <summary>
        /// 子类型为大、中、小单
        /// </summary>
        protected override int SubTypeCount
        {
            get { return 3; }
        }

        protected override void ApplySubType(int index)
        {
            // Maps subtype 0, 1 and 2 onto the three enum values that start at Big; e.g. index 2
            // gives Big + 2.
            currentFundType = (StockFundType)(index + (int)StockFundType.Big);
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // Without stock fund history no lines are returned.
            if (guideData.SFHD == null) return new Dictionary<string, float[]>();
            // Day by day, NetAmount is matched to K-lines by date; days with no data count as 0 in
            // both the bars and the running sum.
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<StockFundHistoryDataItem>(klineData, guideData.SFHD.Items,
                delegate(StockFundHistoryDataItem d) { return d.TradeDate; }, delegate(StockFundHistoryDataItem d) { return d.NetAmount; }));
        }
    }
}
