/*
 * Compares two order-size classes. The constructor clears whatever lines the base put in Items and
 * adds two flex lines, at indexes 0 and 1. GetValues builds one series per line from the OFCHD
 * items, aligned by trade date to the K-line series and passed through FundGuideValues.Sum.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 机构资金对比：特大单与大单各自净流入的累计（QuickWinGuideData.OFCHD，50023）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class JGZJQRDB : Guide
    {
        public JGZJQRDB()
        {
            this.IsQuickWinGuide = true;
            Items.Clear();
            Items.Add(FundGuideValues.Item("特大单", GuideLineType.FlexLine, 0));
            Items.Add(FundGuideValues.Item("大单", GuideLineType.FlexLine, 1));
            Description = "机构资金对比";
            ShowTag = "机构资金对比";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            if (guideData.OFCHD == null) return values;
            // The same items are walked twice with different value selectors, SuperNet and then
            // LargeNet, and stored under the same two names the constructor gave its lines.
            values.Add("特大单", FundGuideValues.Sum(FundGuideValues.ByDate<OrgFundCompareHistoryDataItem>(klineData, guideData.OFCHD.Items,
                delegate(OrgFundCompareHistoryDataItem d) { return d.TradeDate; }, delegate(OrgFundCompareHistoryDataItem d) { return d.SuperNet; })));
            values.Add("大单", FundGuideValues.Sum(FundGuideValues.ByDate<OrgFundCompareHistoryDataItem>(klineData, guideData.OFCHD.Items,
                delegate(OrgFundCompareHistoryDataItem d) { return d.TradeDate; }, delegate(OrgFundCompareHistoryDataItem d) { return d.LargeNet; })));
            return values;
        }
    }
}
