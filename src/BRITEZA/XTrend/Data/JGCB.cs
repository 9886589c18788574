/*
 * Sets up a guide marked GuideTargetType.TVGuide with three items, "日成本", "5日成本" and "10日成本",
 * colored from the first three palette entries. None of them gets parameters. The class overrides
 * nothing, so value calculation is whatever Guide itself provides.
 */
namespace BRITEZA.XTrend.Data
{
    [GuideTarget(GuideTargetType.TVGuide)]
    public class JGCB : Guide
    {
        public JGCB()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "日成本";
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "5日成本";
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "10日成本";
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            Description = "机构成本";
        }
    }
}
