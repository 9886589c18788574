/*
 * Registers BR and AR series that both default to 26, and fills both from the candle data in one
 * Formula.BRAR call.
 */
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class BRAR : Guide
    {
        public BRAR()
            : base()
        {
            // Clearing first leaves Items with exactly the BR and AR entries added below.
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "BR";
            newItem.FormulaData.InitParameters(new int[] { 26 });
            newItem.BeginIndex = GuideBeginIndex.FirstParm;
            newItem.Color = Const.Colors[0];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "AR";
            newItem.FormulaData.InitParameters(new int[] { 26 });
            newItem.BeginIndex = GuideBeginIndex.FirstParm;
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);


            this.Description = "情绪指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var px = klineData.GetLastPxItems();

            var returnValue = new Dictionary<string, float[]>();


            var gi = GetItem("BR");

            // Both start as null and are replaced by the arrays the out parameters return.
            float[] br = null, ar = null;

            // Only the BR item's first parameter is passed here. Formula.BRAR uses it for both
            // outputs, so the AR item's own parameter is not read.
            Formula.BRAR(gi.FormulaData.Parameters[0], klineData, out br, out ar);

            returnValue.Add("BR", br);
            returnValue.Add("AR", ar);

            return returnValue;
            
        }
    }
}
