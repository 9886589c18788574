/*
 * A hidden select-type guide. The constructor adds an unnamed candle item and a hidden, flagged
 * CDFT item named HMCJ with a default parameter of 34. GetValues returns only the Formula.CDFT
 * result, which also uses the float share data. DHM inherits all of this.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 黑马出击
    [GuideTarget(GuideTargetType.Select)]
    public class HMCJ : Guide
    {
        public HMCJ()
            : base()
        {
            Items.Clear();

            // This item gets no formula name, so GetValues never produces a series for it; it only
            // sets the candle line type.
            GuideItem newItem = new GuideItem();
            Items.Add(newItem);
            newItem.LineType = GuideLineType.KCandletick;

            newItem = new GuideItem();
            newItem.ItemVisible = false;
            newItem.FormulaData.Name = newItem.FormulaData.FormulaName = "HMCJ";
            newItem.FormulaData.InitParameters(new int[] { 34 });
            newItem.Color = Const.Colors[0];
            newItem.Flag = true;
            newItem.LineType = GuideLineType.CDFT;
            Items.Add(newItem);

            GuideVisible = false;
            this.Description = "黑马出击";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var returnValue = new Dictionary<string, float[]>();

            GuideItem gi = GetItem("HMCJ");

            returnValue.Add(gi.FormulaData.Name, Formula.CDFT(gi.FormulaData.Parameters[0], klineData, publicFloatShare));

            return returnValue;
        }
    }
}
