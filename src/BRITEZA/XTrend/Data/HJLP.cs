/*
 * Defines a price-panel guide made of a candlestick item and four named lines, each with one
 * integer period and a palette color. GetValues builds one series per named line. It passes that
 * line's stored period and the series from klineData.GetLastPxItems() to Formula.EXPMA, and keys
 * the result by the line's FormulaName. The names set in the constructor are the lookup keys
 * GetValues uses, so renaming a line in only one place breaks the lookup.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Price)]
    public class HJLP : Guide
    {
        public HJLP()
        {
            // Empties the item list first, so it holds exactly the five items built below.
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            Items.Add(guideItem);
            // The first item gets no formula name or parameters. It only selects candlestick
            // drawing and gets no entry from GetValues.
            guideItem.LineType = GuideLineType.KCandletick;

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "龙盘Ⅰ";
            guideItem.FormulaData.InitParameters(new int[] { 250 });
            guideItem.Color = Const.Colors[0];
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "虎踞Ⅰ";
            guideItem.FormulaData.InitParameters(new int[] { 30 });
            guideItem.Color = Const.Colors[1];
            guideItem.LineType = GuideLineType.LittleBoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "龙盘Ⅱ";
            guideItem.FormulaData.InitParameters(new int[] { 120 });
            guideItem.Color = Const.Colors[2];
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "虎踞Ⅱ";
            guideItem.FormulaData.InitParameters(new int[] { 18 });
            guideItem.Color = Const.Colors[3];
            guideItem.LineType = GuideLineType.LittleBoldLine;
            Items.Add(guideItem);

            GuideVisible = false;
            Description = "虎踞龙盘";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();
            GuideItem item;
            item = GetItem("龙盘Ⅰ");
            // Each call re-reads the price series. With the default periods, the four results use
            // 250, 30, 120 and 18.
            ret.Add(item.FormulaData.FormulaName, Formula.EXPMA(item.FormulaData.Parameters[0], klineData.GetLastPxItems()));
            item = GetItem("虎踞Ⅰ");
            ret.Add(item.FormulaData.FormulaName, Formula.EXPMA(item.FormulaData.Parameters[0], klineData.GetLastPxItems()));
            item = GetItem("龙盘Ⅱ");
            ret.Add(item.FormulaData.FormulaName, Formula.EXPMA(item.FormulaData.Parameters[0], klineData.GetLastPxItems()));
            item = GetItem("虎踞Ⅱ");
            ret.Add(item.FormulaData.FormulaName, Formula.EXPMA(item.FormulaData.Parameters[0], klineData.GetLastPxItems()));
            return ret;
        }
    }
}
