/*
 * Builds a price guide of one candlestick item plus five "MA" lines, each computed from the close
 * series in GetValues. The loop names the lines "MA1" through "MA5" and gives them periods 5, 10,
 * 30, 60 and 120. For example, i = 2 yields "MA3" with period 30 and Colors[2].
 */
namespace BRITEZA.XTrend.Data
{
    using System;
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Price)]
    public class MA : Guide
    {
        public MA()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            Items.Add(guideItem);
            guideItem.LineType = GuideLineType.KCandletick;

            int[] Paras = new int[] { 5, 10, 30, 60, 120 };

            for (int i = 0; i < Paras.Length; i++)
            {
                guideItem = new GuideItem();
                Items.Add(guideItem);
                guideItem.FormulaData.Name = String.Format("{0}{1}", "MA", (i + 1));
                guideItem.FormulaData.FormulaName = "MA";
                guideItem.BeginIndex = GuideBeginIndex.FirstParm;
                guideItem.Color = Const.Colors[i];
                guideItem.FormulaData.InitParameters(new int[] { Paras[i] });
            }

            Description = "价格简单移动平均";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            float[] lastPrice = klineData.GetLastPxItems();

            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            foreach (GuideItem item in this.Items)
            {
                // Filtering by FormulaName picks the loop items; the candlestick item's
                // FormulaName is never set here. Distinct Names keep Add from meeting a duplicate
                // key.
                if (item.FormulaData.FormulaName == "MA")
                {
                    ret.Add(item.FormulaData.Name, Formula.MA(item.FormulaData.Parameters[0], lastPrice));
                }
            }

            return ret;
        }
    }
}
