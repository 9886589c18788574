/*
 * Produces "OBV" directly from the bars, then "MAOBV" from that series with a default period of
 * 30. Only the second item sets BeginIndex, to FirstParm, and results are stored under literal
 * keys equal to the item names.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class OBV : Guide
    {
        public OBV()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "OBV";
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "MAOBV";
            guideItem.FormulaData.InitParameters(new int[] { 30 });
            guideItem.BeginIndex = GuideBeginIndex.FirstParm;
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            Description = "累积能量线";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("OBV");
            // OBV holds no parameters and depends on klineData alone. MAOBV must come after it,
            // because it reads ret["OBV"].
            ret.Add("OBV", Formula.OBV(klineData));
            item = GetItem("MAOBV");
            ret.Add("MAOBV", Formula.MAOBV(item.FormulaData.Parameters[0], ret["OBV"]));

            return ret;
        }
    }
}
