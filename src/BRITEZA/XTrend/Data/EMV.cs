/*
 * Computes two series in sequence: EMV from the candle data with a default period of 14, then
 * MAEMV from the EMV array with a default period of 9. Both periods are read from the items at
 * call time, so a changed parameter takes effect on the next GetValues.
 */
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class EMV : Guide
    {
        public EMV()
            : base()
        {
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "EMV";
            newItem.FormulaData.InitParameters(new int[] { 14 });
            newItem.BeginIndex = GuideBeginIndex.FirstParm;
            newItem.Color = Const.Colors[0];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "MAEMV";
            newItem.FormulaData.InitParameters(new int[] { 9 });
            newItem.BeginIndex = GuideBeginIndex.SumAll;
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);

            this.Description = "简易波动指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var returnValue = new Dictionary<string, float[]>();

            var gi = GetItem("EMV");

            returnValue.Add("EMV", Formula.EMV(gi.FormulaData.Parameters[0], klineData));

            gi = GetItem("MAEMV");

            // Depends on the EMV entry already being in the dictionary. Swapping the two Add calls
            // would throw a KeyNotFoundException.
            returnValue.Add("MAEMV", Formula.MAEMV(gi.FormulaData.Parameters[0], returnValue["EMV"]));


          
            return returnValue;
        }
    }
}
