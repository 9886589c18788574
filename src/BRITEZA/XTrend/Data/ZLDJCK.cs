/*
 * Builds three K-line series from main-force trade history: a bar of each day's buy amount minus
 * sell amount, and its 5-day and 10-day moving averages. The three item names must match the
 * dictionary keys that GetValues adds, or a series will find no values.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力单净差（K线）：每日主力买入额与卖出额之差及其5日、10日均线，数据来自快赢的主力买卖历史（QuickWinGuideData.MBHD，50012）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class ZLDJCK : Guide
    {
        public ZLDJCK()
        {
            this.IsQuickWinGuide = true;
            Items.Clear();
            Items.Add(FundGuideValues.Item("净差", GuideLineType.Bar, 0));
            Items.Add(FundGuideValues.Item("MA5", GuideLineType.FlexLine, 1));
            Items.Add(FundGuideValues.Item("MA10", GuideLineType.FlexLine, 2));
            Description = "主力单净差(5,10)";
            ShowTag = "主力单净差";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            if (guideData.MBHD == null) return values;
            // The daily net is buy minus sell; for example, a buy of 5.0e7 and a sell of 3.2e7
            // give 1.8e7. Each value is placed on the K-line bars by TradeDate.
            float[] net = FundGuideValues.ByDate<MainBillDateHisItem>(klineData, guideData.MBHD.Items,
                delegate(MainBillDateHisItem d) { return d.TradeDate; }, delegate(MainBillDateHisItem d) { return d.BuyAmount - d.SellAmount; });
            values.Add("净差", net);
            // Both averages are taken over the aligned net array, so they follow the K-line bars
            // rather than the raw history rows.
            values.Add("MA5", Formula.MA(5, net));
            values.Add("MA10", Formula.MA(10, net));
            return values;
        }
    }
}
