/*
 * Declares a selection guide with one flagged item, "HMY1", whose single parameter is 1. GetValues
 * returns a new empty dictionary, so no series comes from this method.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Select)]
    public class HMY1 : Guide
    {
        public HMY1()
        {
            // Clearing first leaves the single item below as the whole list.
            Items.Clear();
            
            GuideItem guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "HMY1";
            guideItem.FormulaData.InitParameters(new int[] { 1 });
            guideItem.Flag = true;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            Description = "波段王一号";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            return ret;
        }
    }
}
