/*
 * Follows the same pattern as HMCJ but calls Formula.NGCJ, which takes no parameter. It builds a
 * hidden guide with a candle item and a hidden, flagged NGCJ item, and returns one series under
 * the literal key NGCJ. DNG inherits it unchanged.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 牛股出击
    [GuideTarget(GuideTargetType.Select)]
    public class NGCJ : Guide
    {
        public NGCJ()
            : base()
        {
            Items.Clear();

            GuideItem newItem = new GuideItem();
            Items.Add(newItem);
            newItem.LineType = GuideLineType.KCandletick;

            newItem = new GuideItem();
            newItem.ItemVisible = false;
            newItem.FormulaData.Name = newItem.FormulaData.FormulaName = "NGCJ";
            newItem.LineType = GuideLineType.NGCJ;
            newItem.Color = Const.Colors[0];
            newItem.Flag = true;
            Items.Add(newItem);

            GuideVisible = false;
            this.Description = "牛股出击";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var returnValue = new Dictionary<string, float[]>();

            // Keyed by a literal rather than the item's Name, so the key stays NGCJ even if the
            // item is renamed.
            returnValue.Add("NGCJ", Formula.NGCJ(klineData, publicFloatShare));

            return returnValue;
        }
    }
}
