/*
 * Builds three RSI lines, with periods 6, 12 and 24, each computed from one shared close series.
 * No line reads another's result from ret. Keys are literal strings that match the item names.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class RSI : Guide
    {
        public RSI()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "RSI1";
            guideItem.FormulaData.InitParameters(new int[] { 6 });
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "RSI2";
            guideItem.FormulaData.InitParameters(new int[] { 12 });
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "RSI3";
            guideItem.FormulaData.InitParameters(new int[] { 24 });
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            Description = "相对强弱指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            // Fetched once and passed to all three calls.
            float[] pxPart = klineData.GetLastPxItems();

            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;

            item = GetItem("RSI1");
            // Parameters[0] is the only parameter each item holds; for RSI2 it is 12.
            ret.Add("RSI1", Formula.RSI(item.FormulaData.Parameters[0], pxPart));

            item = GetItem("RSI2");
            ret.Add("RSI2", Formula.RSI(item.FormulaData.Parameters[0], pxPart));

            item = GetItem("RSI3");
            ret.Add("RSI3", Formula.RSI(item.FormulaData.Parameters[0], pxPart));

            return ret;
        }
    }
}
