/*
 * Produces two intraday cumulative lines, main-force buying and selling, with one value per minute
 * point. GetValues copies the bills and sorts them by time. It then walks them with a single
 * forward pointer while stepping through the minute points, which works only when minuteData is in
 * ascending time order.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 主力对决：分时图上主力买入额与卖出额的当日累计，数据来自快赢的当日主力买卖（QuickWinGuideData.MBMD）。
    /// </summary>
    [GuideTarget(GuideTargetType.Time)]
    public class ZLDJCM : Guide
    {
        public ZLDJCM()
        {
            this.IsQuickWinGuide = true;
            this.IsMinuteGuide = true;
            Items.Clear();

            GuideItem item = new GuideItem();
            // These names are also the dictionary keys in GetValues, so the two must change
            // together.
            item.FormulaData.FormulaName = item.FormulaData.Name = "主力买入";
            item.Color = Const.Colors[7];
            Items.Add(item);

            item = new GuideItem();
            item.FormulaData.FormulaName = item.FormulaData.Name = "主力卖出";
            item.Color = Const.Colors[8];
            Items.Add(item);

            Description = "主力对决";
            ShowTag = "主力对决";
        }

        /// <summary>
        /// 每个分时点上，到该分钟为止的主力买入额、卖出额之和
        /// </summary>
        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, MinuteData minuteData)
        {
            // Sorting a copy leaves guideData.MBMD.Items in its original order.
            List<MainBillDateItem> bills = new List<MainBillDateItem>(guideData.MBMD.Items);
            bills.Sort(delegate(MainBillDateItem a, MainBillDateItem b) { return a.TimeStamp.CompareTo(b.TimeStamp); });

            float[] buy = new float[minuteData.Count];
            float[] sell = new float[minuteData.Count];
            float buySum = 0, sellSum = 0;
            int j = 0;
            for (int i = 0; i < minuteData.Count; i++)
            {
                // Every bill at or before this minute is added exactly once. For example, bills at
                // 9:31 (buy 100) and 9:33 (buy 50) give 100 at 9:31 and 9:32, and 150 from 9:33
                // on. Bills later than the last minute point are never added.
                while (j < bills.Count && bills[j].TimeStamp <= minuteData[i].TimeStamp)
                {
                    buySum += bills[j].BuyValue;
                    sellSum += bills[j].SellValue;
                    j++;
                }
                buy[i] = buySum;
                sell[i] = sellSum;
            }

            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            values.Add("主力买入", buy);
            values.Add("主力卖出", sell);
            return values;
        }
    }
}
