/*
 * Builds and draws a letter profile of the current security's last 20 K-lines at most. Init copies
 * those bars into a SiDuKLineData and sizes a grid of price rows and character columns to the
 * control. It then hands the grid to FourDimCalculate, which fills Signs with each letter's screen
 * position and colour. OnDraw only reads those results, so Init must run before drawing and again
 * after any resize. OnSizeChanged does not call Init itself; it only raises OnCalculate for a
 * handler to do so.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 四度空间图：当前证券最近若干根K线（最多 20 根，依次记作 A、B、C……）在各价位出现的字母，
    /// 按价位从下到上排成行；全部K线为一段，另有前四分之一、二分之一、四分之三三段，四段从左到右并排。
    /// 左边标价位。字母位置按控件大小算出，所以控件大小改变后发出 OnCalculate 请重算。
    /// </summary>
    public class FourDimDataControl : JStyleChart
    {
        /// <summary>
        /// 最多取的K线根数
        /// </summary>
        private const int MaxBars = 20;

        /// <summary>
        /// This field stays null until Init succeeds. OnDraw uses that to skip everything but the
        /// title.
        /// </summary>
        private FourDimCalculate calculate = null;
        private SiDuKLineData siDuData = null;
        private RectangleF dataBounds = RectangleF.Empty;
        private float offsetX = 0;
        private float offsetPrice = 0;
        private int rows = 0;

        /// <summary>
        /// 需要重新计算（控件大小变了）
        /// </summary>
        public event EventHandler OnCalculate;

        /// <summary>
        /// 按当前证券的K线和控件大小计算各字母的位置
        /// </summary>
        public void Init()
        {
            // Reset first, so that an early return leaves the control drawing only its title
            // instead of stale letters.
            calculate = null;
            KLineData kline = Data.SED.CurrentKData.KLineData;
            int count = Math.Min(kline.Count, MaxBars);
            float axisWidth = 60;
            // The layout leaves a 60-pixel left margin for price labels, two rows on top for the
            // main title and segment titles, and one row at the bottom.
            dataBounds = new RectangleF(axisWidth, 2 * Style.RowHeight, this.Width - axisWidth - Style.Space, this.Height - 3 * Style.RowHeight);
            if (count == 0 || dataBounds.Width <= 0 || dataBounds.Height <= 0)
            {
                return;
            }

            siDuData = new SiDuKLineData();
            siDuData.MaxPrice = float.MinValue;
            siDuData.MinPrice = float.MaxValue;
            // Only the newest count bars are taken, oldest first. The loop also records the
            // overall high and low of those bars.
            for (int i = kline.Count - count; i < kline.Count; i++)
            {
                SiDuKLineDataItem item = new SiDuKLineDataItem();
                item.HighPx = kline[i].HighPx;
                item.LowPx = kline[i].LowPx;
                item.OpenPx = kline[i].OpenPx;
                item.ClosePx = kline[i].LastPx;
                item.TradeData = kline[i].TradeDate;
                siDuData.Items.Add(item);
                siDuData.MaxPrice = Math.Max(siDuData.MaxPrice, item.HighPx);
                siDuData.MinPrice = Math.Min(siDuData.MinPrice, item.LowPx);
            }

            float offsetY = Style.DefaultFont.Height;
            // Each price row is one font height tall, and there is always at least one row.
            rows = Math.Max((int)(dataBounds.Height / offsetY), 1);
            // The price per row is floored at 0.01 so a flat range still advances. For example, a
            // range from 10 to 12 over 40 rows gives 0.05.
            offsetPrice = Math.Max((siDuData.MaxPrice - siDuData.MinPrice) / rows, 0.01f);
            // 四段并排：全部 count 列、三段前缀各约四分之一到四分之三，段间空一列
            float columns = count + (count / 4 + 1) + (count / 2 + 1) + (count * 3 / 4 + 1) + 6;
            // With 20 bars there are 20+6+11+16+6 = 59 columns, so each column is a 59th of the
            // data width.
            offsetX = dataBounds.Width / columns;
            calculate = new FourDimCalculate();
            calculate.Init(count, 0, count, 1, rows, offsetPrice, siDuData, dataBounds, offsetX, offsetY);
        }

        /// <summary>
        /// The event is raised before the base handler runs. Letter positions stay at their old
        /// values until a subscriber calls Init.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (OnCalculate != null)
            {
                OnCalculate(this, EventArgs.Empty);
            }
            base.OnSizeChanged(e);
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            JStyleDraw.DrawString("四度空间", bounds.X + bounds.Width / 2, bounds.Y + Style.RowHeight / 2, StringAlignment.Center, Style.TitleColor, Style.DefaultFont, g);
            if (calculate == null)
            {
                return;
            }
            // 价位刻度：每五行标一次
            for (int j = 0; j < rows; j += 5)
            {
                // Labels go on every fifth row, starting at MinPrice. Each label is centred
                // vertically on its row, counted up from the bottom of the data area.
                float price = siDuData.MinPrice + j * offsetPrice;
                float y = dataBounds.Bottom - j * Style.DefaultFont.Height - Style.DefaultFont.Height / 2;
                JStyleDraw.DrawString(price.ToString("F" + Style.Decimals), dataBounds.X - Style.TextSpace, y, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            }
            // Each segment title starts where the previous segment ended.
            float titleX = dataBounds.X;
            for (int index = 0; index < calculate.Signs.Length; index++)
            {
                FourDimSignFlag flag = calculate.Signs[index];
                if (index != 0)
                {
                    FourDimSignFlag previous = calculate.Signs[index - 1];
                    // The title moves right by the previous segment's EndChar-StartChar+2 columns.
                    // For example, StartChar 0 and EndChar 19 move it 21 columns.
                    titleX += (previous.EndChar - previous.StartChar + 2) * offsetX;
                }
                JStyleDraw.DrawString(flag.TitleStr, titleX, bounds.Y + Style.RowHeight * 1.5f, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
                // Signs is a two-dimensional array and is walked by its own bounds, so it need not
                // start at zero.
                for (int x = flag.Signs.GetLowerBound(0); x <= flag.Signs.GetUpperBound(0); x++)
                {
                    for (int y = flag.Signs.GetLowerBound(1); y <= flag.Signs.GetUpperBound(1); y++)
                    {
                        FourDimSign sign = flag.Signs[x, y];
                        // Only cells holding a letter are drawn, at the XPos and YPos that
                        // FourDimCalculate computed for the current size.
                        if (sign.IsSigned)
                        {
                            JStyleDraw.DrawString(sign.SignChar.ToString(), sign.XPos, sign.YPos, StringAlignment.Near, sign.CharColor, Style.DefaultFont, g);
                        }
                    }
                }
            }
        }
    }
}
