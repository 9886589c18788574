/*
 * Defines a selection guide with one flagged item, "JJXXG", holding three parameters: 250, 18 and
 * 3. GetValues returns an empty dictionary, so no series is computed from them.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Select)]
    public class JJXXG : Guide
    {
        public JJXXG()
        {
            // Clearing first makes this item the only one in the list.
            Items.Clear();

            GuideItem guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "JJXXG";
            guideItem.FormulaData.InitParameters(new int[] { 250, 18, 3 });
            guideItem.Color = Const.Colors[0];
            guideItem.Flag = true;
            Items.Add(guideItem);

            Description = "激进型选股";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();

            return ret;
        }
    }
}
