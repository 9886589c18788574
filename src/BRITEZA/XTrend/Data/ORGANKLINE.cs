/*
 * Defines a hidden price-panel guide with one item, "K", drawn with the ORG line type. It holds
 * two parameters that GetValues passes, together with the bars, to Formula.Organ. Both the item
 * and the guide start with visibility off.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Price)]
    public class ORGANKLINE : Guide
    {
        public ORGANKLINE()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.ItemVisible = false;
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "K";
            guideItem.FormulaData.InitParameters(new int[] { 9, 36 });
            guideItem.LineType = GuideLineType.ORG;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            GuideVisible = false;
            Description = "多空博弈";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("K");
            // By default, Parameters[0] is 9 and Parameters[1] is 36.
            ret.Add(item.FormulaData.Name, Formula.Organ(item.FormulaData.Parameters[0], item.FormulaData.Parameters[1], klineData));
            
            return ret;
        }
    }
}
