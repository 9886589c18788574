/*
 * Builds a guide with a single CCI line whose one parameter defaults to 14, and computes that
 * line's series from K-line data through Formula.CCI, keyed by the line's name.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BRITEZA.XTrend.Data
{
    public class CCI:Guide
    {
        public CCI()
        {
            // Drops any items the base class set up, so this guide holds only the CCI line that
            // GetValues looks up by name.
            this.Items.Clear();

            GuideItem item = new GuideItem();
            item.FormulaData.Name = item.FormulaData.FormulaName = "CCI";
            item.FormulaData.InitParameters(new int[] { 14 });
            item.BeginIndex = GuideBeginIndex.FirstParm;
            item.Color = Const.Colors[0];
            this.Items.Add(item);

            this.Description = "商品路径指标";
        }

        public override IDictionary<string, float[]> GetValues(KLineData klineData,

            FloatShareItem publicFloatShare)
        {
            IDictionary<string, float[]> values = new Dictionary<string, float[]>();

            GuideItem item = this.GetItem("CCI");
            values.Add(item.FormulaData.Name,

                Formula.CCI(item.FormulaData.Parameters[0], klineData));

            return values;
        }
    }
}
