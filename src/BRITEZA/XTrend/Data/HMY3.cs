/*
 * Declares a selection guide with one flagged item, "HMY3", whose single parameter is 3. GetValues
 * returns a new empty dictionary, so no series comes from this method.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Select)]
    public class HMY3 : Guide
    {
        public HMY3()
        {
            // Clearing first leaves the single item below as the whole list.
            Items.Clear();

            GuideItem guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "HMY3";
            guideItem.FormulaData.InitParameters(new int[] { 3 });
            guideItem.Flag = true;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            Description = "波段王三号";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            return ret;
        }
    }
}
