/*
 * Produces two series from the price array returned by GetLastPxItems. DIF uses a pair of periods
 * that default to 10 and 50. AMA is computed by Formula.DMA_AMA from DIF with a default period of
 * 10, so DIF must be added to the dictionary first.
 */
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class DMA : Guide
    {
        public DMA()
            : base()
        {
            // Clearing keeps only the DIF and AMA items in Items.
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DIF";
            // DIF is the only item with two parameters, and GetValues passes them to DMA_DIF in
            // this order.
            newItem.FormulaData.InitParameters(new int[] { 10, 50 });
            newItem.BeginIndex = GuideBeginIndex.SecondParm;
            newItem.Color = Const.Colors[0];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "AMA";
            newItem.FormulaData.InitParameters(new int[] { 10 });
            newItem.BeginIndex = GuideBeginIndex.Sum;
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);


            this.Description = "平均差";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var px = klineData.GetLastPxItems();

            var returnValue = new Dictionary<string, float[]>();

            var gi = GetItem("DIF");

            returnValue.Add("DIF", Formula.DMA_DIF(gi.FormulaData.Parameters[0], gi.FormulaData.Parameters[1], px));

            gi = GetItem("AMA");

            returnValue.Add("AMA", Formula.DMA_AMA(gi.FormulaData.Parameters[0], returnValue["DIF"]));


            return returnValue;
        }
    }
}
