/*
 * Repeats the DIF, DEA and bar chain with shorter default periods: 4 and 8 for the first line and
 * 5 for the second. It uses the same Formula.MACD_DIF, MACD_DEA and MACD_MACD calls, under
 * "_OPTIMIZE" keys. Both lines are drawn bold, the bar item gets no color here, and the guide
 * starts with GuideVisible false.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    public class MACDOPTIMIZE : Guide
    {
        public MACDOPTIMIZE()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "DIF_OPTIMIZE";
            guideItem.Color = Const.Colors[0];
            guideItem.FormulaData.InitParameters(new int[] { 4, 8 });
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "DEA_OPTIMIZE";
            guideItem.Color = Const.Colors[1];
            guideItem.FormulaData.InitParameters(new int[] { 5 });
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "MACD_OPTIMIZE";
            guideItem.LineType = GuideLineType.Bar;
            Items.Add(guideItem);

            GuideVisible = false;
            Description = "优化平滑异同平均线";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            float[] pxPart = klineData.GetLastPxItems();

            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;

            item = GetItem("DIF_OPTIMIZE");
            // Keys are literal strings that match the item names set in the constructor. Later
            // steps read ret["DIF_OPTIMIZE"] and ret["DEA_OPTIMIZE"], so these three Adds must
            // stay in this order.
            ret.Add("DIF_OPTIMIZE", Formula.MACD_DIF(item.FormulaData.Parameters[0], item.FormulaData.Parameters[1], pxPart));

            item = GetItem("DEA_OPTIMIZE");
            ret.Add("DEA_OPTIMIZE", Formula.MACD_DEA(item.FormulaData.Parameters[0], ret["DIF_OPTIMIZE"]));


            item = GetItem("MACD_OPTIMIZE");
            ret.Add("MACD_OPTIMIZE", Formula.MACD_MACD(ret["DIF_OPTIMIZE"], ret["DEA_OPTIMIZE"]));


            return ret;
        }
    }
}
