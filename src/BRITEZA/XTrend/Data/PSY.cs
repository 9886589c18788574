/*
 * Computes "PSY" from the bars over a default period of 26, then "PSYMA" from the PSY series over
 * 6. The two items differ in BeginIndex: FirstParm for PSY and SumAll for PSYMA. Results are keyed
 * by item Name.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class PSY : Guide
    {
        public PSY()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "PSY";
            guideItem.FormulaData.InitParameters(new int[] { 26 });
            guideItem.BeginIndex = GuideBeginIndex.FirstParm;
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "PSYMA";
            guideItem.FormulaData.InitParameters(new int[] { 6 });
            guideItem.BeginIndex = GuideBeginIndex.SumAll;
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            Description = "心理线";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("PSY");
            ret.Add(item.FormulaData.Name, Formula.PSY(item.FormulaData.Parameters[0], klineData));
            item = GetItem("PSYMA");
            // This reads ret["PSY"], which exists only because the line above added it under the
            // item's Name. Renaming the PSY item would make this lookup throw
            // KeyNotFoundException.
            ret.Add(item.FormulaData.Name, Formula.PSYMA(item.FormulaData.Parameters[0], ret["PSY"]));

            return ret;
        }
    }
}
