/*
 * Places rows of a data table on the candle timeline as a bar series, then stacks three moving
 * averages on it. The first row's ReportDate picks the starting candle, and later rows fill the
 * following candles one by one. Each average takes the previous series as input: DLX1 averages the
 * bars over 60, DLX2 averages DLX1 over 5, and DLX3 averages DLX2 over 5.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    // 动量线
    [GuideTarget(GuideTargetType.TVGuide)]
    public class DLX : Guide
    {
        public DLX()
            : base()
        {
            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DLX柱";
            newItem.LineType = GuideLineType.Bar;
            newItem.Color = Const.Colors[0];
            this.Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.InitParameters(new int[] { 60 });
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DLX1";
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DLX2";
            newItem.FormulaData.InitParameters(new int[] { 5 });
            newItem.Color = Const.Colors[2];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DLX3";
            newItem.FormulaData.InitParameters(new int[] { 5 });
            newItem.Color = Const.Colors[3];
            Items.Add(newItem);

            this.Description = "动量线";
        }

        public override IDictionary<string, float[]> GetValues(DataTable dt, KLineData klineData)
        {
            var returnValue = new Dictionary<string, float[]>();

            var dlx = new float[klineData.Items.Count];
            // 偏到的第一个数据交易日期索引
            var tdi = dt.Rows.Count > 0 ? klineData.FindIndex(Convert.ToInt32(dt.Rows[0]["ReportDate"]), 0) : 0;
            // A date not found among the candles starts the fill at the first candle, the same as
            // an empty table.
            if (tdi == -1)
            {
                tdi = 0;
            }

            // Rows are assumed to be consecutive per candle; rows beyond the remaining candles
            // are not stored.
            foreach (DataRow row in dt.Rows)
            {
                // Example: the first row is found at candle 7 of 10 and the table has 5 rows. The
                // rows fill candles 7 to 9, and the last two rows are dropped.
                if (tdi >= dlx.Length)
                    break;

                // Null DLX cells become 0, so the averages below still get a value for that
                // candle.
                if (row["DLX"].GetType() != typeof(DBNull))
                    dlx[tdi] = (float)Convert.ToDouble(row["DLX"]);
                else
                    dlx[tdi] = 0;

                tdi++;
            }

            returnValue.Add("DLX柱", dlx);

            GuideItem gi = GetItem("DLX1");

            // The result is keyed by the item's Name, and the next step reads it back as "DLX1".
            // Renaming the item would break that lookup.
            returnValue.Add(gi.FormulaData.Name, Formula.MA(gi.FormulaData.Parameters[0], dlx));

            gi = GetItem("DLX2");

            returnValue.Add(gi.FormulaData.Name, Formula.MA(gi.FormulaData.Parameters[0], returnValue["DLX1"]));

            gi = GetItem("DLX3");

            returnValue.Add(gi.FormulaData.Name, Formula.MA(gi.FormulaData.Parameters[0], returnValue["DLX2"]));

            return returnValue;
        }
    }
}
