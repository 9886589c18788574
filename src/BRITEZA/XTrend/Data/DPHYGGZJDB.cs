/*
 * Comparison indicator with a stock line and an industry line. Each takes the daily main-fund net
 * inflow, matches it to the K-lines by trade date, and sums it bar by bar. Both lines therefore
 * show cumulative flow across the loaded K-lines, starting from the first bar.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 资金对比：个股与其所属行业的主力资金净流入各自的累计（QuickWinGuideData.FCHD，50022）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class DPHYGGZJDB : Guide
    {
        public DPHYGGZJDB()
        {
            this.IsQuickWinGuide = true;
            Items.Clear();
            Items.Add(FundGuideValues.Item("个股", GuideLineType.FlexLine, 0));
            Items.Add(FundGuideValues.Item("行业", GuideLineType.FlexLine, 1));
            Description = "资金对比";
            ShowTag = "资金对比";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            // Without comparison data no lines are returned, and GuideData then keeps an empty
            // set, so Contains is false for both names.
            if (guideData.FCHD == null) return values;
            // Example: daily nets 10, -4 and a day with no data give the bars 10, 6, 6, because a
            // missing day counts as 0.
            values.Add("个股", FundGuideValues.Sum(FundGuideValues.ByDate<FundCompareHistoryDataItem>(klineData, guideData.FCHD.Items,
                delegate(FundCompareHistoryDataItem d) { return d.TradeDate; }, delegate(FundCompareHistoryDataItem d) { return d.StockNet; })));
            values.Add("行业", FundGuideValues.Sum(FundGuideValues.ByDate<FundCompareHistoryDataItem>(klineData, guideData.FCHD.Items,
                delegate(FundCompareHistoryDataItem d) { return d.TradeDate; }, delegate(FundCompareHistoryDataItem d) { return d.IndustryNet; })));
            return values;
        }
    }
}
