/*
 * Applies the same moving-average setup to the volume panel: one volume-bar item plus three "MA"
 * lines named "MA1" to "MA3", with periods 5, 10 and 30. GetValues fetches the volume series once
 * and passes it, with each line's period, to Formula.MA.
 */
namespace BRITEZA.XTrend.Data
{
    using System;
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Volumn)]
    public class MA2 : Guide
    {
        public MA2()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            Items.Add(guideItem);
            guideItem.LineType = GuideLineType.Volumn;

            int[] Paras = new int[] { 5, 10, 30 };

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

            Description = "成交量简单移动平均";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            // The volume series is read once and shared by every line. Only items whose
            // FormulaName is "MA" add a series, each keyed by its distinct Name.
            float[] volumes = klineData.GetVolumnItems();

            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            foreach (GuideItem item in this.Items)
            {
                if (item.FormulaData.FormulaName == "MA")
                {
                    ret.Add(item.FormulaData.Name, Formula.MA(item.FormulaData.Parameters[0], volumes));
                }
            }

            return ret;
        }
    }
}
