/*
 * Defines the fund-unusual indicator as a single bar series aligned to the K-line dates. GetValues
 * returns an empty dictionary when FUHD is null. Otherwise it places each
 * FundUnusualHistoryDataItem on the K-line by its TradeDate and takes its Unusual value.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 资金异动：每日主力净流入相对此前几日成交的倍数（QuickWinGuideData.FUHD，50024）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class ZJYD : Guide
    {
        public ZJYD()
        {
            this.IsQuickWinGuide = true;
            // Clearing the inherited items first leaves exactly one series, whose name matches the
            // dictionary key added in GetValues.
            Items.Clear();
            Items.Add(FundGuideValues.Item("异动", GuideLineType.Bar, 0));
            Description = "资金异动";
            ShowTag = "资金异动";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            if (guideData.FUHD == null) return values;
            values.Add("异动", FundGuideValues.ByDate<FundUnusualHistoryDataItem>(klineData, guideData.FUHD.Items,
                delegate(FundUnusualHistoryDataItem d) { return d.TradeDate; }, delegate(FundUnusualHistoryDataItem d) { return d.Unusual; }));
            return values;
        }
    }
}
