/*
 * Builds a daily total net-inflow series and its cumulative line on the K-line bars. The shared
 * net and sum items are installed in the constructor. GetValues places each AllFundInDateHisItem's
 * NetAmount on the K-line by TradeDate, or returns an empty dictionary when AFIHD is null.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 总资金净流入（K线）：每日全部资金的净流入与其累计，数据来自快赢的资金历史（QuickWinGuideData.AFIHD，50014）。
    /// </summary>
    [GuideTarget(GuideTargetType.FundGuide)]
    public class ZZJJLRK : Guide
    {
        public ZZJJLRK()
        {
            this.IsQuickWinGuide = true;
            FundGuideValues.AddNetAndSum(this);
            Description = "总资金净流入";
            ShowTag = "总资金净流入";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            if (guideData.AFIHD == null) return new Dictionary<string, float[]>();
            return FundGuideValues.NetAndSum(FundGuideValues.ByDate<AllFundInDateHisItem>(klineData, guideData.AFIHD.Items,
                delegate(AllFundInDateHisItem d) { return d.TradeDate; }, delegate(AllFundInDateHisItem d) { return d.NetAmount; }));
        }
    }
}
