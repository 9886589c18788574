/*
 * Turns the rows of a DataTable into two per-bar series aligned with klineData. The first row's
 * ReportDate locates the starting bar, and each row then fills the next bar with its HolderNum and
 * yhr values. These are stored under "散户账号数" and "占盘增减率", the names of the constructor's two
 * items, the second drawn as bars. This override takes a DataTable in place of the float-share
 * argument the other guides receive.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.XTrend.Data
{
    [GuideTarget(GuideTargetType.TVGuide)]
    public class SHX : Guide
    {
        public SHX()
        {
            Items.Clear();

            GuideItem guideItem;
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "散户账号数";
            guideItem.Color = Const.Colors[0];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem = new GuideItem();
            guideItem.FormulaData.Name = guideItem.FormulaData.FormulaName = "占盘增减率";
            guideItem.LineType = GuideLineType.Bar;
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            Description = "散户线";
        }

        public override IDictionary<string, float[]> GetValues(DataTable dt, KLineData klineData)
        {
            IDictionary<string, float[]> ret = new Dictionary<string, float[]>();

            float[] yAxis1 = new float[klineData.Items.Count];
            float[] yAxis2 = new float[klineData.Items.Count];  
            float[] yAxis3 = new float[klineData.Items.Count];

            

            // An empty table leaves every bar at 0.
            int ReportIndex = dt.Rows.Count > 0 ? klineData.FindIndex(Convert.ToInt32(dt.Rows[0]["ReportDate"]), 0) : 0;
            // When no bar matches, writing starts at bar 0.
            if (ReportIndex == -1) //index is not found
            { 
                ReportIndex = 0; ;
            }


            foreach (DataRow dr in dt.Rows)
            {
                // Stops once the bar arrays are full. For example, with 100 bars and a start at
                // bar 97, only three rows are stored, at bars 97, 98 and 99. With zero bars, the
                // loop exits on the first row.
                if (ReportIndex >= yAxis1.Length)
                    break;

                if (dr["HolderNum"].GetType() != typeof(System.DBNull))
                    yAxis1[ReportIndex] = (float)Convert.ToDouble(dr["HolderNum"]);
                else
                    yAxis1[ReportIndex] = 0f;

                if (dr["yhr"].GetType() != typeof(System.DBNull))
                    yAxis3[ReportIndex] = (float)Convert.ToDouble(dr["yhr"]);
                else
                    yAxis3[ReportIndex] = 0f;

                // The index advances per row, not per date. Rows beyond the remaining bars
                // are not stored.
                ReportIndex += 1;
            }

            ret.Add("散户账号数", yAxis1);
            ret.Add("占盘增减率", yAxis3);
            return ret;
        }

    }
    
}
