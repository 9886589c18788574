/*
 * Draws a three-column ranking table from the BiValue entry of SED.SpecialRank, and maps a
 * vertical position back to the security in that row. OnDraw lays out a 20 pixel title strip with
 * six equal rows below it. The first row holds the column headers, and each later row holds one
 * item: its symbol from SED.StaticInfoList, its value and its price. GetSecurityData uses the same
 * row geometry in reverse, so the two methods have to change together.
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
    public class SingleBiValueRank : SpecialRankDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            base.OnDraw(g, bounds);
            // The rank is fetched here but checked for null or empty only after the title and
            // headers are drawn, so those appear even without data.
            SingleSpecialRank rank = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiValue);
            Font boldFont = new Font("system", 8f, FontStyle.Bold);

            DrawString("单笔成交金额排名", (bounds.X + bounds.Width - g.MeasureString("单笔成交金额排名", boldFont).Width) / 2f, bounds.Y + 25 - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            // Three equal columns and six rows share the space under the 20 pixel strip; bounds of
            // 300 by 140 give columns 100 wide and rows 20 tall.
            float width_Gap = bounds.Width / 3f;
            float height_Gap = (bounds.Height - 20) / 6f;
            // The first header's x is half of (X + column width - measured width), which centres
            // it in the first column when X is 0; the other two headers are centred on 1.5 and 2.5
            // column widths.
            DrawString("名称", (bounds.X + width_Gap - g.MeasureString("名称", boldFont).Width) / 2f, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("成交金额", bounds.X + width_Gap * 3 / 2 - g.MeasureString("成交金额", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);
            DrawString("现价", bounds.X + width_Gap * 5 / 2 - g.MeasureString("现价", boldFont).Width / 2, bounds.Y + 20 + height_Gap - 15, StringAlignment.Near, Style.TagColor, boldFont, g);

            if (rank == null || rank.Items.Length == 0)
                return;
            // i starts at 1 so that item i - 1 lands in row i + 1, one row below the header; with
            // rows of 20 the first item is drawn at Y + 50.
            for (int i = 1; i <= rank.Items.Length; i++)
            {
                string wind_code = SED.StaticInfoList[rank.Items[i - 1].SecurityID].Symbol;
                string value = Functions.Convert(rank.Items[i - 1].Value, 0);
                string price = Functions.Convert(rank.Items[i - 1].Price, 2);
                DrawString(wind_code, bounds.X + width_Gap / 2, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                DrawString(value, bounds.X + width_Gap * 1.5f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                // The price colour follows its difference from the same security's previous close:
                // above uses UpColor, exactly equal uses EqualColor, below uses DownColor.
                if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx > 0)
                    DrawString(price, bounds.X + width_Gap * 2.5f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Center, Style.UpColor, Style.DefaultFont, g);
                else if (rank.Items[i - 1].Price - SED.StaticInfoList[rank.Items[i - 1].SecurityID].PrevClosePx == 0)
                    DrawString(price, bounds.X + width_Gap * 2.5f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Center, Style.EqualColor, Style.DefaultFont, g);
                else
                    DrawString(price, bounds.X + width_Gap * 2.5f, bounds.Y + 20 + (i + 1) * height_Gap - 10, StringAlignment.Center, Style.DownColor, Style.DefaultFont, g);
            }

        }

        public override SecurityData GetSecurityData(int height, int y)
        {
            int gridHeight = height - 20;
            int itemHeight = gridHeight / 6;
            // Rows are (height - 20) / 6 tall below the 20 pixel title strip, and the first row is the
            // header, so y is shifted by the strip and one row. Example: height 140 gives rows of 20;
            // y = 45 is grid row 1, which is item 0.
            int item_index = (y - 20) / itemHeight - 1;
            // A missing BiValue rank, or an index outside 0 to Count - 1, falls through to the
            // base class result.
            if (SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiValue) != null)
                if (item_index >= 0 && item_index < SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiValue).Count)
                {
                    SingleSpecialRankItem item = SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.BiValue).Items[item_index];
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }

            return base.GetSecurityData(height, y);
        }
    }
}
