/*
 * Draws a compact, heading-less version of the price detail table, showing as many of the latest
 * items as fit in the given bounds. OnDraw picks the trailing items from the shared price detail
 * data, and DrawItems renders each one as price, volume, inner and outer volume plus a scaled
 * inner/outer bar. Most columns are placed at fixed fractions of the width instead of pixel
 * offsets, so the tip scales with its size, and the bar scale comes only from the rows being
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 详细报价提示图
    /// </summary>
    public class PriceDetailTipBase : JBoundsDiagram
    {
        #region 各个列的左边空白
        /// <summary>
        /// 高度
        /// </summary>
        private const float titleHeight = 5;
        /// <summary>
        /// 比例图的最大长度
        /// </summary>
        private const float PorportionMaxSize = 30;
        /// <summary>
        /// 价格列的左边空白
        /// </summary>
        private const float PriceLeftMargin = 20;
        /// <summary>
        /// 成交量列的左边空白
        /// </summary>
        private const float VolumeLeftMargin = 80;
        /// <summary>
        /// 内盘的左边空白
        /// </summary>
        private const float InnerLeftMargin = 120;
        /// <summary>
        /// 外盘的左边空白
        /// </summary>
        private const float OuterLeftMargin = 160;
        /// <summary>
        /// 比例的左边空白
        /// </summary>
        private const float ProportionLeftMargin = 170;
        #endregion

        /// <summary>
        /// 在指定图形绘制图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // Rows that fit, e.g. height 100 and row height 20 give 5, capped at the item count,
            // so 3 items give 3 rows.
            int priceItemsNumber = (int)(bounds.Height / Style.RowHeight);
            if (priceItemsNumber > SED.PriceDetail.Count)
            {
                priceItemsNumber = SED.PriceDetail.Count;
            }
            // Takes the newest items: with 40 items and 5 rows it passes start 35 and count 5, in
            // list order.
            DrawItems(SED.PriceDetail.GetRangeItems(SED.PriceDetail.Count - priceItemsNumber, priceItemsNumber), bounds, g);
        }

        /// <summary>
        /// 绘制数据项
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        private void DrawItems(IList<PriceDetailItem> items, RectangleF bounds, Graphics g)
        {
            float prevPrice = SED.CurrentStaticInfo.PrevClosePx;
            Color color = Style.EqualColor;
            // Scale comes from the displayed items only, so the largest visible row fills the full
            // 30-pixel bar.
            float maxProportion = GetMaxProportion(items);
            string priceFormat = "{0:f" + Style.Decimals.ToString() + "}";
            for (int i = 0; i < items.Count;i++)
            {
                PriceDetailItem item = items[i];
                switch (item.Price.CompareTo(prevPrice))
                {
                    case 1:
                        color = Style.UpColor;
                        break;
                    case -1:
                        color = Style.DownColor;
                        break;
                    case 0:
                        color = Style.EqualColor;
                        break;
                }
                DrawString(string.Format(priceFormat, items[i].Price), bounds.X + PriceLeftMargin, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Center, color, Style.DefaultFont, g);
                // Volume, inner and outer columns are right-aligned at 2/5, 3/5 and 4/5 of the
                // width.
                DrawString(string.Format("{0:f0}", items[i].Volumn), bounds.X + bounds.Width*2/5, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                DrawString(string.Format("{0:f0}", items[i].InnerVolume), bounds.X + bounds.Width * 3 / 5, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.DownColor, Style.DefaultFont, g);
                DrawString(string.Format("{0:f0}", items[i].OuterVolume), bounds.X + bounds.Width * 4 / 5, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.UpColor, Style.DefaultFont, g);
                // Skips the bars when every visible sum is 0, avoiding division by zero.
                if (maxProportion > 0)
                {
                    // Bars begin 5 pixels right of the outer column; e.g. max 60, inner 20 and
                    // outer 40 give widths 10 and 20.
                    RectangleF innerProportionRec = new RectangleF(bounds.X + bounds.Width*4/5+5, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 3, PorportionMaxSize * items[i].InnerVolume / maxProportion, Style.RowHeight/2);
                    RectangleF OuterProportionRec = new RectangleF(innerProportionRec.X + innerProportionRec.Width, bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 3, PorportionMaxSize * items[i].OuterVolume / maxProportion, Style.RowHeight/2);
                    DrawRectangle(innerProportionRec, Style.DownColor, DrawMode.XorPen, g);
                    DrawRectangle(OuterProportionRec, Style.UpColor, DrawMode.XorPen, g);
                }
            }
        }

        /// <summary>
        /// 取数据项中外盘和内盘总和的最大值
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private float GetMaxProportion(IList<PriceDetailItem> items)
        {
            // An empty range returns 0, which suppresses all bars.
            if (items.Count > 0)
            {
                float result = items[0].InnerVolume + items[0].OuterVolume;
                for (int i = 1; i < items.Count;i++ )
                {
                    if (result < items[i].InnerVolume + items[i].OuterVolume)
                    {
                        result = items[i].InnerVolume + items[i].OuterVolume;
                    }
                }
                return result;
            }
            return 0;
        }
    }
}
