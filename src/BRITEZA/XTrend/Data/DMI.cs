/*
 * Defines a chart indicator with four output lines named +DI, -DI, ADX and ADXR. The constructor
 * sets two numeric parameters and one display item per line. GetValues hands both parameters and
 * the bar data to Formula.DMI and returns its four result arrays keyed by the same names.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 指标
    /// </summary>
    public class DMI : Guide
    {
        public DMI()
        {
            // GetValues passes these as Parameters[0] and Parameters[1] to Formula.DMI, in this
            // order.
            InitParameters(14, 6);
            // Items is emptied first so these four lines are the only ones; each takes a distinct
            // palette color by index 0 to 3.
            Items.Clear();
            GuideItem guideItem = new GuideItem();
            // Keep this name equal to the dictionary key GetValues adds for the same line; the
            // other three items follow the same rule.
            guideItem.FormulaData.FormulaName = guideItem.FormulaData.Name = "+DI";//为了方便查找自定义indicator时也能取得name
            guideItem.Color = Const.Colors[0];
            guideItem.BeginIndex = GuideBeginIndex.Other;
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.FormulaName = guideItem.FormulaData.Name = "-DI";//为了方便查找自定义indicator时也能取得name
            guideItem.BeginIndex = GuideBeginIndex.Other;
            guideItem.Color = Const.Colors[1];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.FormulaName = guideItem.FormulaData.Name = "ADX";//为了方便查找自定义indicator时也能取得name
            guideItem.BeginIndex = GuideBeginIndex.Other;
            guideItem.Color = Const.Colors[2];
            Items.Add(guideItem);

            guideItem = new GuideItem();
            guideItem.FormulaData.FormulaName = guideItem.FormulaData.Name = "ADXR";//为了方便查找自定义indicator时也能取得name
            guideItem.BeginIndex = GuideBeginIndex.Other;
            guideItem.Color = Const.Colors[3];
            Items.Add(guideItem);

            Description = "趋向指标";
        }

        public override System.Collections.Generic.IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            float[] ys = klineData.GetLastPxItems();
            System.Collections.Generic.Dictionary<string, float[]> values = new System.Collections.Generic.Dictionary<string, float[]>();
            float[] pDI = null;
            float[] mDI = null;
            float[] adx = null;
            float[] adxr = null;
            // Formula.DMI fills all four arrays through out parameters in one call.
            Formula.DMI(Parameters[0], Parameters[1], klineData,
                out pDI, out mDI, out adx, out adxr);
            // Dictionary.Add throws on a repeated key, so each of the four names is added exactly
            // once.
            values.Add("+DI", pDI);
            values.Add("-DI", mDI);
            values.Add("ADX", adx);
            values.Add("ADXR", adxr);
            return values;
        }
    }
}
