/*
 * Builds a volume-window guide with a single line that takes the position values in
 * QuickWinGuideData.CwData and places each on the K-line bar with the same trade date.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 信用量：指数的仓位数据（QuickWinGuideData.CwData）按交易日画在成交量窗口；
    /// 只在仓位模式下使用，不列入指标选择。
    /// </summary>
    [GuideTarget(GuideTargetType.Volumn)]
    public class SYL : Guide
    {
        public SYL()
        {
            // Marked as a quick-win guide and hidden, so it is not offered through normal guide
            // selection.
            this.IsQuickWinGuide = true;
            this.GuideVisible = false;
            // Drops any items the base constructor added, leaving exactly one line.
            Items.Clear();

            GuideItem item = new GuideItem();
            item.FormulaData.FormulaName = item.FormulaData.Name = "SYL";
            item.LineType = GuideLineType.SYLLine;
            item.Color = Const.Colors[0];
            Items.Add(item);

            Description = "信用量";
            ShowTag = "SYL";
        }

        /// <summary>
        /// 每根K线当日的仓位值，没有仓位数据的K线为 0
        /// </summary>
        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            // Length matches the bar count, so bars with no matching date keep 0.
            float[] syl = new float[klineData.Count];
            if (guideData.CwData != null)
            {
                foreach (CWDataItem cw in guideData.CwData.Items)
                {
                    // Only non-negative indexes are written; any other result drops that position
                    // entry.
                    int i = klineData.FindIndex(cw.TradeDate, 0);
                    if (i >= 0) syl[i] = cw.CWValue;
                }
            }
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            // The key matches the name given to the single item in the constructor.
            values.Add("SYL", syl);
            return values;
        }
    }
}
