/*
 * Indicator with one DDZ line. The constructor replaces any inherited lines with it. GetValues
 * matches the daily DDZ values to the K-lines by trade date, so days missing from the data get 0.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// DDZ：每日特大单的净买入占成交额的比例，K线图按正负着色画柱（QuickWinGuideData.DDZ，50018）。
    /// </summary>
    [GuideTarget(GuideTargetType.QuickWin)]
    public class DDZ : Guide
    {
        public DDZ()
        {
            this.IsQuickWinGuide = true;
            Items.Clear();
            // The line name must equal the key GetValues stores, because values are looked up by
            // line name.
            Items.Add(FundGuideValues.Item("DDZ", GuideLineType.DDZ, 0));
            Description = "DDZ";
            ShowTag = "DDZ";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            // guideData.DDZ is read without a null check, unlike the other fund indicators.
            values.Add("DDZ", FundGuideValues.ByDate<DDZDataItem>(klineData, guideData.DDZ.Items,
                delegate(DDZDataItem d) { return d.TradeDate; }, delegate(DDZDataItem d) { return d.DDZ; }));
            return values;
        }
    }
}
