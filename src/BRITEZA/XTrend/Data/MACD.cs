/*
 * Sets up three chained items. "DIF" comes from the close series with two periods, "DEA" from DIF
 * with one, and "MACD" from DIF and DEA, drawn as bars. GetValues must compute them in that order,
 * because each later formula reads the earlier results from ret. The defaults are 12 and 26 for
 * DIF and 9 for DEA.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class MACD : Guide
    {
        public MACD()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "DIF";
            guideItem.Color = Const.Colors[0];
            guideItem.FormulaData.InitParameters(new int[] { 12, 26 });
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "DEA";
            guideItem.Color = Const.Colors[1];
            guideItem.FormulaData.InitParameters(new int[] { 9 });
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "MACD";
            guideItem.LineType = GuideLineType.Bar;
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            Description = "平滑异同平均线";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            float[] pxPart = klineData.GetLastPxItems();

            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;

            item = GetItem("DIF");
            // Results are keyed by literal strings, not by item names.
            ret.Add("DIF", Formula.MACD_DIF(item.FormulaData.Parameters[0], item.FormulaData.Parameters[1], pxPart));

            item = GetItem("DEA");
            ret.Add("DEA", Formula.MACD_DEA(item.FormulaData.Parameters[0], ret["DIF"]));
            

            // The MACD item holds no parameters, so its result depends only on the DIF and DEA
            // series already in ret.
            item = GetItem("MACD");
            ret.Add("MACD", Formula.MACD_MACD(ret["DIF"], ret["DEA"]));
            

            return ret;
        }
    }
}
