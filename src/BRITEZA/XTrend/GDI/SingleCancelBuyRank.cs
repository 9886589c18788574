/*
 * Draws the CancelBuy rank as a three-column table and maps a vertical position back to the listed
 * security. When SED.SecurityExchange equals Const.ExchangeOfSZA, OnDraw paints only a filled
 * strip and a notice, then returns. In that case it skips the base drawing and the rank lookup.
 * Otherwise it follows the same title strip, header row and six-row grid as the other rank
 * diagrams, and scales each item's value down by 100 before display. GetSecurityData reverses that
 * row layout and does not look at the exchange.
 */
using System;
using System.Text;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// Empty subclass that binds SpecialRankView to SingleCancelBuyRank.
    /// </summary>
    public class SingleCancelBuyRankView : SpecialRankView<SingleCancelBuyRank>
    {

    }
    public class SingleCancelBuyRank : SpecialRankDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            if (SED.SecurityExchange == Const.ExchangeOfSZA)
            {
                // The filled strip matches the 20 pixel height of the normal title strip, and the
                // notice sits at the vertical middle of the area beneath it.
                DrawRectangle(new RectangleF(bounds.X, bounds.Y, bounds.Width, 20), Style.ForeColor, DrawMode.Fill, g);
                DrawString("当前不可用", bounds.X + (bounds.Width - g.MeasureString("当前不可用", Style.DefaultFont).Width) / 2f, bounds.Y + 20 + (bounds.Height - 20) / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Returning here means base.OnDraw is never called while this exchange is
                // selected.
                return;
            }
            base.OnDraw(g, bounds);
            SingleSpecialRank rank = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.CancelBuy);
            Font boldFont = new Font("system", 8f, FontStyle.Bold);

            DrawString("当日单笔委买撤单排名", (bounds.X + bounds.Width - g.MeasureString("当日单笔委买撤单排名", boldFont).Width) / 2f, bounds.Y + 25 - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            float width_Gap = bounds.Width / 3f;
            float height_Gap = (bounds.Height - 20) / 6f;
            DrawString("名称", (bounds.X + width_Gap - g.MeasureString("名称", boldFont).Width) / 2f, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("单笔撤买（手）", bounds.X + width_Gap * 3 / 2 - g.MeasureString("单笔撤买（手）", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("现价", bounds.X + width_Gap * 5 / 2 - g.MeasureString("现价", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            if (rank == null || rank.Items.Length == 0)
                return;
            for (int i = 1; i <= rank.Items.Length; i++)
            {
                string wind_code = SED.StaticInfoList[rank.Items[i - 1].SecurityID].Symbol;
                // The value is divided by 100 and formatted with no decimals, so 12345 shows as
                // "123"; the other rank diagrams pass the value to Functions.Convert instead.
                string value = (rank.Items[i - 1].Value / 100f).ToString("f0");
                string price = Functions.Convert(rank.Items[i - 1].Price, 2);
                DrawString(wind_code, (bounds.X + width_Gap - g.MeasureString(wind_code, Style.DefaultFont).Width) / 2f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Value and price are right-aligned 20 pixels inside the right edges of the second
                // and third columns, at X + 2 and X + 3 column widths.
                DrawString(value, bounds.X + width_Gap * 2 - g.MeasureString(value, Style.DefaultFont).Width - 20f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Colour follows the sign of price minus the previous close: positive gives
                // UpColor, exactly zero gives EqualColor, and anything else gives DownColor.
                if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx > 0)
                    DrawString(price, bounds.X + width_Gap * 3 - g.MeasureString(price, Style.DefaultFont).Width - 20f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.UpColor, Style.DefaultFont, g);
                else if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx == 0)
                    DrawString(price, bounds.X + width_Gap * 3 - g.MeasureString(price, Style.DefaultFont).Width - 20f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.EqualColor, Style.DefaultFont, g);
                else
                    DrawString(price, bounds.X + width_Gap * 3 - g.MeasureString(price, Style.DefaultFont).Width - 20f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.DownColor, Style.DefaultFont, g);
            }

        }

        public override SecurityData GetSecurityData(int height, int y)
        {
            int gridHeight = height - 20;
            int itemHeight = gridHeight / 6;
            // Rows are (height - 20) / 6 tall below the 20 pixel title strip; subtracting 1 skips
            // the header row. Example: height 200 gives rows of 30; y = 70 maps to item 0.
            int item_index = (y - 20) / itemHeight - 1;
            // With no CancelBuy rank, or an index outside 0 to Count - 1, the call defers to the
            // base class.
            if (SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.CancelBuy) != null)
                if (item_index >= 0 && item_index < SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.CancelBuy).Count)
                {
                    SingleSpecialRankItem item = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.CancelBuy).Items[item_index];
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }

            return base.GetSecurityData(height, y);
        }
    }
}
