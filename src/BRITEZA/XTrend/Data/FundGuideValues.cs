using System;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 快赢资金指标共用的取值：按交易日把资金数据对到K线上。
    /// </summary>
    internal static class FundGuideValues
    {
        /// <summary>
        /// 每根K线当日的值；没有当日数据的K线为 0
        /// </summary>
        public static float[] ByDate<T>(KLineData klineData, IEnumerable<T> items, Func<T, int> date, Func<T, float> value)
        {
            Dictionary<int, float> days = new Dictionary<int, float>();
            if (items != null)
            {
                foreach (T item in items)
                {
                    // A date listed twice keeps the last item's value.
                    days[date(item)] = value(item);
                }
            }
            // Sized by klineData, so every line has exactly one value per bar whatever the items
            // hold.
            float[] values = new float[klineData.Count];
            for (int i = 0; i < klineData.Count; i++)
            {
                // A missing date leaves 0 through the out parameter, so the running total stays
                // flat over that bar.
                days.TryGetValue(klineData[i].TradeDate, out values[i]);
            }
            return values;
        }

        /// <summary>
        /// 逐根累计
        /// </summary>
        public static float[] Sum(float[] values)
        {
            float[] sum = new float[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Running total: net [5, -2, 0, 3] gives [5, 3, 3, 6]; an empty input gives an
                // empty array.
                sum[i] = (i == 0 ? 0 : sum[i - 1]) + values[i];
            }
            return sum;
        }

        /// <summary>
        /// 一条指标线
        /// </summary>
        public static GuideItem Item(string name, GuideLineType lineType, int color)
        {
            GuideItem item = new GuideItem();
            // Name is what GetItem matches, and it must equal the keys NetAndSum returns.
            item.FormulaData.FormulaName = item.FormulaData.Name = name;
            item.LineType = lineType;
            // color is an index into Const.Colors, not a color value.
            item.Color = Const.Colors[color];
            return item;
        }
        /// <summary>
        /// 净流入柱与其累计线（NetAndSum 的两条线）
        /// </summary>
        public static void AddNetAndSum(Guide guide)
        {
            // Cleared first so the two lines are never added twice.
            guide.Items.Clear();
            guide.Items.Add(Item("净流入", GuideLineType.Bar, 0));
            guide.Items.Add(Item("累计", GuideLineType.FlexLine, 1));
        }

        /// <summary>
        /// 每根K线的净流入与到该K线为止的累计
        /// </summary>
        public static IDictionary<string, float[]> NetAndSum(float[] net)
        {
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            // net goes in as is, not copied; these keys must match the line names set by
            // AddNetAndSum.
            values.Add("净流入", net);
            values.Add("累计", Sum(net));
            return values;
        }
    }
}
