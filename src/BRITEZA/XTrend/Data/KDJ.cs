/*
 * Builds a three-line guide in which each line depends on the earlier ones. "K" comes from the
 * bars with two parameters, "D" from K with one, and "J" from K and D with none. The parameter
 * counts set in the constructor match the Parameters indices that GetValues reads.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class KDJ : Guide
    {
        public KDJ()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "K";
            guideItem.Color = Const.Colors[0];
            // K holds both 9 and 3, which GetValues reads as Parameters[0] and Parameters[1].
            guideItem.FormulaData.InitParameters(new int[] { 9, 3 });
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "D";
            guideItem.FormulaData.InitParameters(new int[] { 3 });
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "J";
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            Description = "随机指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("K");
            ret.Add(item.FormulaData.Name, Formula.KDJ_K(item.FormulaData.Parameters[0], item.FormulaData.Parameters[1], klineData));
            item = GetItem("D");
            // K must be added before D, and both before J, since each later call reads earlier
            // results from ret.
            ret.Add(item.FormulaData.Name, Formula.KDJ_D(item.FormulaData.Parameters[0], ret["K"]));
            item = GetItem("J");
            ret.Add(item.FormulaData.Name, Formula.KDJ_J(ret["K"], ret["D"]));
            return ret;
        }
    }
}
