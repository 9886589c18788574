/*
 * Computes two independent EXPMA lines over the same price array from GetLastPxItems, one with a
 * default period of 12 and one with 250, keyed EXPMA1 and EXPMA2.
 */
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 指数移动均线
    public class EXPMA : Guide
    {
        public EXPMA()
            : base()
        {
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "EXPMA1";
            newItem.FormulaData.InitParameters(new int[] { 12 });
            newItem.Color = Const.Colors[0];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "EXPMA2";
            newItem.FormulaData.InitParameters(new int[] { 250 });
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);


            this.Description = "指数平滑移动均线";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            // Fetched once and shared by both calls. Neither result depends on the other, so their
            // order does not matter.
            var px = klineData.GetLastPxItems();

            var returnValue = new Dictionary<string, float[]>();

            GuideItem gi = GetItem("EXPMA1");

            // Parameters are read at call time, so edits to either item's parameter apply on the
            // next call.
            returnValue.Add("EXPMA1", Formula.EXPMA(gi.FormulaData.Parameters[0], px));

            gi = GetItem("EXPMA2");

            returnValue.Add("EXPMA2", Formula.EXPMA(gi.FormulaData.Parameters[0], px));

            return returnValue;
        }
    }
}
