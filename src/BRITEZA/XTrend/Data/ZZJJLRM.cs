/*
 * Produces one intraday line of total net fund inflow, with one value per minute point. The flows
 * are copied and sorted by time. A single forward pointer then carries the most recent NetAmount,
 * so each stored value is taken as already cumulative.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 总资金净流入（分时）：到各分钟为止全部资金的净流入，数据来自快赢的当日资金分时（QuickWinGuideData.AFIMD，50013）。
    /// </summary>
    [GuideTarget(GuideTargetType.Time)]
    public class ZZJJLRM : Guide
    {
        public ZZJJLRM()
        {
            this.IsQuickWinGuide = true;
            this.IsMinuteGuide = true;
            Items.Clear();
            Items.Add(FundGuideValues.Item("总资金净流入", GuideLineType.FlexLine, 7));
            Description = "总资金净流入";
            ShowTag = "总资金净流入";
        }

        /// <summary>
        /// 每个分时点取该分钟或之前最近一笔的累计净流入
        /// </summary>
        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, MinuteData minuteData)
        {
            List<AllFundInDateItem> flows = new List<AllFundInDateItem>(guideData.AFIMD.Items);
            flows.Sort(delegate(AllFundInDateItem a, AllFundInDateItem b) { return a.TimeStamp.CompareTo(b.TimeStamp); });

            float[] net = new float[minuteData.Count];
            float last = 0;
            int j = 0;
            for (int i = 0; i < minuteData.Count; i++)
            {
                // This keeps the latest value rather than summing. For example, flows of 200 at
                // 9:31 and 350 at 9:34 give 0 before 9:31, 200 from 9:31 to 9:33, and 350 from
                // 9:34 on. minuteData must ascend in time for the pointer to work.
                while (j < flows.Count && flows[j].TimeStamp <= minuteData[i].TimeStamp)
                {
                    last = flows[j].NetAmount;
                    j++;
                }
                net[i] = last;
            }

            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            values.Add("总资金净流入", net);
            return values;
        }
    }
}
