/*
 * Computes "ROC" from the bars over 12 periods, then two series derived from it: "MAROC" over 6
 * via Formula.ROCMA and "EMAROC" over 9 via Formula.ROCEMA. Each item sets a different BeginIndex:
 * Zero, FirstParm and SumAll. The derived series read ret["ROC"], so ROC must be added first, and
 * every key comes from an item Name.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class ROC : Guide
    {
        public ROC()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "ROC";
            guideItem.FormulaData.InitParameters(new int[] { 12 });
            guideItem.BeginIndex = GuideBeginIndex.Zero;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "MAROC";
            guideItem.FormulaData.InitParameters(new int[] { 6 });
            guideItem.BeginIndex = GuideBeginIndex.FirstParm;
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "EMAROC";
            guideItem.FormulaData.InitParameters(new int[] { 9 });
            guideItem.BeginIndex = GuideBeginIndex.SumAll;
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            Description = "变动率指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("ROC");
            // Keying by Name means the literal "ROC" used in the next two lookups must match the
            // name set in the constructor.
            ret.Add(item.FormulaData.Name, Formula.ROC(item.FormulaData.Parameters[0], klineData));
            item = GetItem("MAROC");
            ret.Add(item.FormulaData.Name, Formula.ROCMA(item.FormulaData.Parameters[0], ret["ROC"]));
            item = GetItem("EMAROC");
            ret.Add(item.FormulaData.Name, Formula.ROCEMA(item.FormulaData.Parameters[0], ret["ROC"]));

            return ret;
        }
    }
}
