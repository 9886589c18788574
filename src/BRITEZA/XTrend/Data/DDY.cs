/*
 * Aligns per-day DDY records from QuickWin data to the candles by trade date and derives three
 * series from them. Candles with no matching record stay 0, and where records repeat a date the
 * last match is kept. DDY1 is a 60-period EMA of the aligned values. DDY2 and DDY3 are 5- and
 * 10-period moving averages of those same raw values, not of DDY1. All periods are fixed in code.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    [GuideTarget(GuideTargetType.QuickWin)]
    public class DDY : Guide
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DDY()
            : base()
        {
            this.IsQuickWinGuide = true;


            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDY";
            newItem.LineType = GuideLineType.Bar;
            newItem.Color = Const.Colors[0];
            this.Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDY1";
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDY2";
            newItem.Color = Const.Colors[2];
            Items.Add(newItem);


            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDY3";
            newItem.Color = Const.Colors[3];
            Items.Add(newItem);


            this.Description = "DDY(60,5,10)";
            ShowTag = "DDY";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            var returnValue = new Dictionary<string, float[]>();

            var ddy = new float[klineData.Items.Count];
            var ddy1 = new float[klineData.Items.Count];
            var ddy2 = new float[klineData.Items.Count];
            var ddy3 = new float[klineData.Items.Count];
            var trade = new float[klineData.Items.Count];

            var source = guideData.DDY;
            // If either list is empty, the method returns an empty dictionary rather than
            // zero-filled arrays.
            if (source.Count > 0 && klineData.Count > 0)
            {
                for (var i = 0; i < klineData.Count; i++)
                {
                    for (var j = 0; j < source.Count; j++)
                    {
                        if (source[j].TradeDate == klineData[i].TradeDate)
                        {
                            ddy[i] = source[j].DDY;
                        }
                    }
                }
                var tema = Formula.EMA(60, ddy);
                // Copies the EMA element by element into ddy1, which was sized to the candle
                // count, instead of keeping the array the EMA call returned.
                for (var k = 0; k < klineData.Count; k++)
                {
                    ddy1[k] = tema[k];
                }

                // Averages the raw aligned series. The DDX guide, by contrast, averages its EMA
                // line.
                ddy2 = Formula.MA(5, ddy);

                ddy3 = Formula.MA(10, ddy);

                returnValue.Add("DDY", ddy);

                returnValue.Add("DDY1", ddy1);
                returnValue.Add("DDY2", ddy2);
                returnValue.Add("DDY3", ddy3);
            }

            return returnValue;
        }
    }
}
