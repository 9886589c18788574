/*
 * Builds two series from candle data: GetValues computes ASI from the candles with a default
 * parameter of 6, then computes MASI from that ASI array with its own default of 6, and returns
 * both keyed by name.
 */
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    public class ASI : Guide
    {
        public ASI()
            : base()
        {
            // Empties whatever the base constructor put in Items, so the list holds just the two
            // series registered below.
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "ASI";
            newItem.FormulaData.InitParameters(new int[] { 6 });
            newItem.Color = Const.Colors[0];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "MASI";
            newItem.FormulaData.InitParameters(new int[] { 6 });
            newItem.BeginIndex = GuideBeginIndex.FirstParm;
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);


            this.Description = "振动升降指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            var returnValue = new Dictionary<string, float[]>();

            var gi = GetItem("ASI");

            returnValue.Add("ASI", Formula.ASI(gi.FormulaData.Parameters[0], klineData));

            gi = GetItem("MASI");

            // Reads the ASI array back from the dictionary, so the ASI entry must be added before
            // this line.
            returnValue.Add("MASI", Formula.MASI(gi.FormulaData.Parameters[0], returnValue["ASI"]));


            
            return returnValue;
        }
    }
}
