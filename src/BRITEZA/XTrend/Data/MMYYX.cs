/*
 * Describes a TVGuide-target guide with a bar item, "YYX值", and three lines, "YYX1", "YYX2" and
 * "YYX3", holding single parameters 1, 5 and 20. Their colors come from palette entries 0 to 3.
 * The class overrides no methods, so its values come from Guide itself.
 */
namespace BRITEZA.XTrend.Data
{
    [GuideTarget(GuideTargetType.TVGuide)]
    public class MMYYX : Guide
    {
        public MMYYX()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "YYX值";
            // This first item is the only one with no parameters, and the only one drawn as bars.
            guideItem.LineType = GuideLineType.Bar;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.InitParameters(new int[] { 1 });
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "YYX1";
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "YYX2";
            guideItem.FormulaData.InitParameters(new int[] { 5 });
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "YYX3";
            guideItem.FormulaData.InitParameters(new int[] { 20 });
            guideItem.Color = Const.Colors[3];
            Items.Add(guideItem);

            Description = "买卖意愿线";
        }
    }
}
