/*
 * Builds a selection guide in which the first item's series feeds every other series. GetValues
 * computes "汽车" from the bars and publicFloatShare, then derives the two range lines and the two
 * lane lines from that result. Formula.ChangeRedGreenLight then fills the "红灯" and "绿灯" arrays
 * from "汽车", "快道线" and "慢道线". Results are keyed by FormulaData.Name, so the lookups by literal key
 * depend on each Name matching these literals.
 */
namespace BRITEZA.XTrend.Data
{
    using System.Collections.Generic;

    [GuideTarget(GuideTargetType.Select)]
    public class HLD : Guide
    {
        public HLD()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "汽车";
            // The base series uses period 8. The four derived items below each default to 20.
            guideItem.FormulaData.InitParameters(new int[] { 8 });
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "快道边界";
            guideItem.FormulaData.InitParameters(new int[] { 20 });
            guideItem.Color = Const.Colors[1];
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "快道线";
            guideItem.FormulaData.InitParameters(new int[] { 20 });
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "慢道边界";
            guideItem.FormulaData.InitParameters(new int[] { 20 });
            guideItem.Color = Const.Colors[3];
            guideItem.LineType = GuideLineType.BoldLine;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "慢道线";
            guideItem.FormulaData.InitParameters(new int[] { 20 });
            guideItem.Color = Const.Colors[4];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "红灯";
            guideItem.Color = Const.Colors[7];
            // The two light items have no parameters and start hidden. Their data comes only from
            // the ref outputs in GetValues, and their LineType chooses red or green drawing.
            guideItem.ItemVisible = false;
            guideItem.LineType = GuideLineType.Red;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "绿灯";
            guideItem.ItemVisible = false;
            guideItem.Color = Const.Colors[8];
            guideItem.LineType = GuideLineType.Green;
            Items.Add(guideItem);

            GuideVisible = false;
            Description = "红绿灯";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            Dictionary<string, float[]> ret = new Dictionary<string, float[]>();

            GuideItem item;
            item = GetItem("汽车");
            ret.Add(item.FormulaData.Name, Formula.Car(item.FormulaData.Parameters[0], klineData, publicFloatShare));
            item = GetItem("快道边界");
            // Reading ret["汽车"] needs the base series added first. Moving this block above it
            // would throw KeyNotFoundException.
            ret.Add(item.FormulaData.Name, Formula.CarFastRange(item.FormulaData.Parameters[0], ret["汽车"]));
            item = GetItem("快道线");
            ret.Add(item.FormulaData.Name, Formula.CarFastLine(item.FormulaData.Parameters[0], ret["汽车"]));
            item = GetItem("慢道边界");
            ret.Add(item.FormulaData.Name, Formula.CarLowRange(item.FormulaData.Parameters[0], ret["汽车"]));
            item = GetItem("慢道线");
            ret.Add(item.FormulaData.Name, Formula.CarLowLine(item.FormulaData.Parameters[0], ret["汽车"]));
            // Both arrays start null and are assigned through ref by ChangeRedGreenLight. They are
            // added under literal keys, not item names, so renaming those items would not change
            // these keys.
            float[] redLight = null;
            float[] greenLight = null;
            // This runs after the lane lines exist, because it reads "快道线" and "慢道线" from ret.
            Formula.ChangeRedGreenLight(ref redLight, ref greenLight, ret["汽车"], ret["快道线"], ret["慢道线"]);
            ret.Add("红灯", redLight);
            ret.Add("绿灯", greenLight);

            return ret;
        }
    }
}
