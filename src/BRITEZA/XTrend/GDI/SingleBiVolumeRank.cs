/*
 * Draws the BiVolume ranking table, with the same title strip, header row and three-column grid as
 * the other rank diagrams, and resolves a vertical position to the ranked security.
 * SingleBiVolumeRankView only binds the generic SpecialRankView to this diagram. OnDraw centres
 * each symbol in the first column and right-aligns value and price in the other two.
 * GetSecurityData inverts the row geometry used for drawing.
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
    public class SingleBiVolumeRankView : SpecialRankView<SingleBiVolumeRank>
    {

    }
    public class SingleBiVolumeRank : SpecialRankDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            base.OnDraw(g, bounds);
            SingleSpecialRank rank = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiVolume);
            Font boldFont = new Font("system", 8f, FontStyle.Bold);

            DrawString("单笔成交量排名", (bounds.X + bounds.Width - g.MeasureString("单笔成交量排名", boldFont).Width) / 2f, bounds.Y + 25 - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            float width_Gap = bounds.Width / 3f;
            float height_Gap = (bounds.Height - 20) / 6f;
            DrawString("名称", (bounds.X + width_Gap - g.MeasureString("名称", boldFont).Width) / 2f, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("成交量（手）", bounds.X + width_Gap * 3 / 2 - g.MeasureString("成交量（手）", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("现价", bounds.X + width_Gap * 5 / 2 - g.MeasureString("现价", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            if (rank == null || rank.Items.Length == 0)
                return;
            for (int i = 1; i <= rank.Items.Length; i++)
            {
                string wind_code = SED.StaticInfoList[rank.Items[i - 1].SecurityID].Symbol;
                // The symbol's x uses the same formula as the first header, half of (X + column
                // width - measured width), so the name and its header share a centre line.
                float f1 = (bounds.X + width_Gap - g.MeasureString(wind_code, Style.DefaultFont).Width) / 2f;
                
                string value = Functions.Convert(rank.Items[i - 1].Value, 0);
                // Right-aligns the value 20 pixels inside the second column's right edge at X + 2
                // column widths; with X 0, columns 100 wide and a value 40 wide, it starts at 140.
                float f2 = bounds.X + width_Gap * 2 - g.MeasureString(value, Style.DefaultFont).Width - 20f;
                
                
                string price = Functions.Convert(rank.Items[i - 1].Price, 2);
                // Same right alignment against the third column's edge at X + 3 column widths, so
                // prices end 20 pixels short of the right of bounds.
                float f3 = bounds.X + width_Gap * 3 - g.MeasureString(price, Style.DefaultFont).Width - 20f;

                // Near alignment is passed because f1, f2 and f3 already hold each string's left
                // edge.
                DrawString(wind_code, f1, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(value, f2, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // Price colour compares with the security's previous close: UpColor above,
                // EqualColor on an exact match, DownColor below.
                if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx > 0)
                    DrawString(price, f3, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.UpColor, Style.DefaultFont, g);
                else if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx == 0)
                    DrawString(price, f3, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.EqualColor, Style.DefaultFont, g);
                else
                    DrawString(price, f3, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Near, Style.DownColor, Style.DefaultFont, g);
            }

        }

        public override SecurityData GetSecurityData(int height, int y)
        {
            int gridHeight = height - 20;
            int itemHeight = gridHeight / 6;
            // Same row mapping as the draw code: the 20 pixel title strip and one header row come
            // before item 0. Example: height 80 gives rows of 10; y = 35 maps to item 0.
            int item_index = (y - 20) / itemHeight - 1;
            // Falls through to the base result when there is no BiVolume rank, or when the index
            // is negative or not below its Count.
            if (SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiVolume) != null)
                if (item_index >= 0 && item_index < SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiVolume).Count)
                {
                    SingleSpecialRankItem item = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiVolume).Items[item_index];
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }

            return base.GetSecurityData(height, y);
        }
    }
}
