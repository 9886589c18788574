/*
 * Draws the ranking of type SpecialRankType.SingleCancelSell from Data.SED.SpecialRank and maps
 * clicks back to the ranked security. OnDraw and GetSecurityData share one layout: a 20 pixel
 * title band, with the rest split into six equal slots. Slot 0 holds the column headers and item k
 * is drawn in slot k+1, across three columns of width/3. For the exchange equal to
 * Const.ExchangeOfSZA the ranking is not drawn and a fixed message is centered instead.
 */
using System;
using System.Text;
using System.Drawing;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class SingleCancelSellRank : SpecialRankDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // This check comes before base.OnDraw, so for that exchange only an outlined 20 pixel
            // band and the message are drawn.
            if (Data.SED.SecurityExchange == Const.ExchangeOfSZA)
            {
                this.DrawRectangle(new RectangleF(bounds.X, bounds.Y, bounds.Width, 20), Style.ForeColor, DrawMode.Transparent, g);

                // X centers the measured text across the width; Y puts it midway through the area
                // below the band.
                this.DrawString("当前不可用", bounds.X + (bounds.Width - g.MeasureString("当前不可用", Style.DefaultFont).Width) / 2,
                   bounds.Y + 20 + (bounds.Height - 20) / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                return;
            }
            base.OnDraw(g, bounds);

            // May be null when no ranking of this type is loaded; this is checked before any rows
            // are read.
            SingleSpecialRank singleSpecialRank = Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.SingleCancelSell);
            System.Drawing.Font font = new Font("system", 8, FontStyle.Bold);

            this.DrawString("当日单笔委卖撤单排名", (bounds.X + bounds.Width - g.MeasureString("当日单笔委卖撤单排名", font).Width) / 2,
                bounds.Y + 25 - 15, StringAlignment.Near, Style.TagColor, font, g);

            // Three equal columns and six row slots below the 20 pixel band; e.g. bounds of 300 by
            // 140 give offsetX 100 and rowHeight 20.
            float offsetX = bounds.Width / 3;
            float rowHeight = (bounds.Height - 20) / 6;

            this.DrawString("名称", (bounds.X + offsetX - g.MeasureString("名称", font).Width) / 2,
                bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            this.DrawString("单笔撤卖（手）", bounds.X + 3 * offsetX / 2 - g.MeasureString("单笔撤卖（手）", font).Width / 2,
               bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            this.DrawString("现价", bounds.X + 5 * offsetX / 2 - g.MeasureString("现价", font).Width / 2,
              bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            // The headers are drawn even when there is nothing to rank.
            if (singleSpecialRank == null || singleSpecialRank.Items.Length == 0)
                return;

            // i is 1-based so that item i-1 lands in slot i+1, one slot below the headers.
            for (int i = 1; i <= singleSpecialRank.Items.Length; i++)
            {
                // The name and the previous close are looked up by SecurityID in
                // Data.SED.StaticInfoList.
                string name = Data.SED.StaticInfoList[singleSpecialRank.Items[i - 1].SecurityID].Symbol;
                // The value is divided by 100 and shown with no decimals; e.g. 12345 becomes
                // "123".
                string value = string.Format("{0:f0}", singleSpecialRank.Items[i - 1].Value / 100f);
                string price = Functions.Convert(singleSpecialRank.Items[i - 1].Price, 2);

                this.DrawString(name, (bounds.X + offsetX - g.MeasureString(name, Style.DefaultFont).Width) / 2,
                       bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // Value and price are right-aligned 20 pixels before the end of the second and
                // third columns.
                this.DrawString(value, bounds.X + 2 * offsetX - g.MeasureString(value, Style.DefaultFont).Width - 20,
                    bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // Price color follows the sign of the price minus the previous close: up color
                // above, equal color when equal, down color below.
                if (singleSpecialRank.Items[i - 1].Price - Data.SED.StaticInfoList[singleSpecialRank.Items[i - 1].SecurityID].PrevClosePx > 0)
                    this.DrawString(price, bounds.X + 3 * offsetX - g.MeasureString(price, Style.DefaultFont).Width - 20,
                        bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.UpColor, Style.DefaultFont, g);
                else if (singleSpecialRank.Items[i - 1].Price - Data.SED.StaticInfoList[singleSpecialRank.Items[i - 1].SecurityID].PrevClosePx == 0)
                    this.DrawString(price, bounds.X + 3 * offsetX - g.MeasureString(price, Style.DefaultFont).Width - 20,
                        bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.EqualColor, Style.DefaultFont, g);
                else
                    this.DrawString(price, bounds.X + 3 * offsetX - g.MeasureString(price, Style.DefaultFont).Width - 20,
                        bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.DownColor, Style.DefaultFont, g);
            }

        }


        /// <summary>
        /// Maps a click height to a rank item; (y - 20) / rowHeight - 1 skips the title band and
        /// header slot, e.g. height 140 gives rowHeight 20, so y 45 is item 0.
        /// </summary>
        public override SecurityData GetSecurityData(int height, int y)
        {
            // Must match the OnDraw layout, using integer pixels here.
            int rankHeaderHeight = height - 20;
            int rowHeight = rankHeaderHeight / 6;

            // Integer division truncates toward zero, so with rowHeight 20 every y below 40 gives
            // -1, including the title band (y 5 gives -15 / 20 = 0, then -1).
            int index = (y - 20) / rowHeight - 1;

            if (Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.SingleCancelSell) != null)
            {
                // Negative indexes and indexes at or beyond the ranking's Count fall through to
                // the base result.
                if (index >= 0 && index < Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.SingleCancelSell).Count)
                {
                    SingleSpecialRankItem item = Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.SingleCancelSell).Items[index];
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }
            }

            // Reached for clicks on the title, the headers or empty slots.
            return base.GetSecurityData(height, y);
        }

    }
}
