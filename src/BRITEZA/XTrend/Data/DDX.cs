/*
 * Turns per-day DDX records from QuickWin data into four chart series aligned to the candles.
 * GetValues copies each record whose trade date matches a candle into that candle's slot, scaled
 * by 10. DDX1 is a 60-period EMA of that series multiplied by a fixed constant, and DDX2 and DDX3
 * are 5- and 10-period moving averages of DDX1. The constructor sets only names, colours and a bar
 * style; the periods are fixed in GetValues and are not taken from item parameters.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    [GuideTarget(GuideTargetType.QuickWin)]
    public class DDX : Guide
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DDX()
            : base()
        {
            this.IsQuickWinGuide = true;


            Items.Clear();

            GuideItem newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDX";
            newItem.LineType = GuideLineType.Bar;
            newItem.Color = Const.Colors[0];
            this.Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDX1";
            newItem.Color = Const.Colors[1];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDX2";
            newItem.Color = Const.Colors[2];
            Items.Add(newItem);

            newItem = new GuideItem();
            newItem.FormulaData.FormulaName = newItem.FormulaData.Name = "DDX3";
            newItem.Color = Const.Colors[3];
            Items.Add(newItem);

            this.Description = "DDX(60,5,10)";
            ShowTag = "DDX";
        }

        public override IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            var returnValue = new Dictionary<string, float[]>();

            var ddx = new float[klineData.Count];
            var ddx1 = new float[klineData.Count];
            var ddx2 = new float[klineData.Count];
            var ddx3 = new float[klineData.Count];
            var trade = new float[klineData.Count];

            var source = guideData.DDX;
            var dif = new float[source.Count];

            try
            {
                // If there are no source records or no candles, nothing is added and an empty
                // dictionary comes back.
                if (source.Count > 0 && klineData.Count > 0)
                {
                    for (var i = 0; i < klineData.Count; i++)
                    {
                        for (var j = 0; j < source.Count; j++)
                        {
                            // Every record is compared with every candle. Candles with no matching
                            // date stay 0, and when several records share a date the last one
                            // wins. For example, a record of 0.3 on a candle's date gives ddx[i] =
                            // 3.
                            if (source[j].TradeDate == klineData[i].TradeDate)
                            {
                                ddx[i] = source[j].DDX * 10;
                            }
                        }
                    }

                    var tema1 = Formula.EMA(60, ddx);
                    for (var i = 0; i < klineData.Count; i++)
                    {
                        
                        ddx1[i] = tema1[i] * 60.177f;
                    }
                    ddx2 = Formula.MA(5, ddx1);
                    ddx3 =Formula.MA(10, ddx1);

                    returnValue.Add("DDX", ddx);

                    returnValue.Add("DDX1", ddx1);
                    returnValue.Add("DDX2", ddx2);
                    returnValue.Add("DDX3", ddx3);
                }
            }
            catch
            {
            }

            return returnValue;
        }
    }
}
