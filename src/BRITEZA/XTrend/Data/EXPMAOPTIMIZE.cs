/*
 * Builds an indicator with two bold lines, one computed with parameter 15 and one with 50, drawn
 * in the first two palette colours. The indicator is hidden by default. GetValues takes the LastPx
 * series from the candle data and runs Formula.EXPMA_OPTIMIZE once per line, each time with that
 * line's first parameter. The results go into a dictionary keyed by the same names the constructor
 * gave the lines. The names used in GetItem and as keys must stay in step with the constructor's
 * names.
 */
using System.Collections.Generic;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Data
{   
    public class EXPMAOPTIMIZE:Guide
    {
        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            float[] datas = klineData.GetLastPxItems();
            Dictionary<string, float[]> values = new Dictionary<string, float[]>();
            GuideItem item = this.GetItem("EXPMA_OPTIMIZE1");
            // Parameters[0] holds the period passed to InitParameters in the constructor, 15 for
            // this line and 50 for the second, unless it was changed later.
            values.Add("EXPMA_OPTIMIZE1", Formula.EXPMA_OPTIMIZE(item.FormulaData.Parameters[0], datas));
            item = this.GetItem("EXPMA_OPTIMIZE2");
            values.Add("EXPMA_OPTIMIZE2", Formula.EXPMA_OPTIMIZE(item.FormulaData.Parameters[0], datas));
            return values;
        }
        public EXPMAOPTIMIZE()
        {
            this.Items.Clear();
            GuideItem gi = new GuideItem();
            gi.FormulaData.FormulaName = gi.FormulaData.Name = "EXPMA_OPTIMIZE1";
            gi.FormulaData.InitParameters(new int[]{15});
            gi.Color = Const.Colors[0];
            gi.LineType = GuideLineType.BoldLine;
            this.Items.Add(gi);
            gi = new GuideItem();
            gi.FormulaData.FormulaName = gi.FormulaData.Name = "EXPMA_OPTIMIZE2";
            gi.FormulaData.InitParameters(new int[]{50});
            gi.Color = Const.Colors[1];
            gi.LineType = GuideLineType.BoldLine;
            this.Items.Add(gi);
            this.GuideVisible = false;
            this.Description = "优化指数平滑移动均线";
        }
    }
}
