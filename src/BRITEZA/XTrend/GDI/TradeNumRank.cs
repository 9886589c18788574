/*
 * Draws the ranking of type SpecialRankType.TradeNum and maps clicks back to a ranked security,
 * with TradeNumRankView hosting it through SpecialRankView. The layout matches the other
 * special-rank diagrams: a 20 pixel title band, six equal slots below it with headers in slot 0
 * and item k in slot k+1, and three columns of width/3, which GetSecurityData inverts. It has no
 * exchange check, and the value is shown through Functions.Convert with 0 as its second argument.
 */
using System;
using System.Text;
using System.Drawing;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// Supplies TradeNumRank as the diagram type of the generic SpecialRankView and adds no
    /// members.
    /// </summary>
    public class TradeNumRankView : SpecialRankView<TradeNumRank>
    {
        public TradeNumRankView()
        { }
    }

    public class TradeNumRank:SpecialRankDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // The base drawing happens first, so the ranking text is painted over it.
            base.OnDraw(g, bounds);
            // Null when no ranking of this type is loaded; the header row is still drawn in that
            // case.
            SingleSpecialRank singleSpecialRank = Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.TradeNum);
            System.Drawing.Font font = new Font("system", 8, FontStyle.Bold);

            this.DrawString("成交笔数排名", (bounds.X + bounds.Width - g.MeasureString("成交笔数排名", font).Width) / 2,
                bounds.Y + 25 - 15, StringAlignment.Near, Style.TagColor, font, g);

            float offsetX = bounds.Width / 3;
            // E.g. height 140 gives rowHeight 20, so the headers sit at bounds.Y + 25 and the
            // first item at bounds.Y + 50.
            float rowHeight = (bounds.Height - 20) / 6;

            this.DrawString("名称", (bounds.X + offsetX - g.MeasureString("名称", font).Width) / 2,
                bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            this.DrawString("成交笔数", bounds.X + 3 * offsetX / 2 - g.MeasureString("成交笔数", font).Width / 2,
               bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            this.DrawString("现价", bounds.X + 5 * offsetX / 2 - g.MeasureString("现价", font).Width / 2,
              bounds.Y + 20 + rowHeight - 15, StringAlignment.Near, Style.TagColor, font, g);

            if (singleSpecialRank == null || singleSpecialRank.Items.Length == 0)
                return;

            // i is 1-based so that item i-1 lands in slot i+1, below the headers.
            for (int i = 1; i <= singleSpecialRank.Items.Length; i++)
            {
                string name = Data.SED.StaticInfoList[singleSpecialRank.Items[i-1].SecurityID].Symbol;
                string value = Functions.Convert(singleSpecialRank.Items[i-1].Value, 0);
                string price = Functions.Convert(singleSpecialRank.Items[i - 1].Price, 2);

                this.DrawString(name, (bounds.X + offsetX - g.MeasureString(name, Style.DefaultFont).Width) / 2,
                       bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // Right-aligned 20 pixels before the end of the second column; the price is placed
                // the same way in the third.
                this.DrawString(value, bounds.X + 2 * offsetX - g.MeasureString(value, Style.DefaultFont).Width - 20, 
                    bounds.Y + 20 + (i + 1) * rowHeight - 10, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);

                // The price color is chosen by the price minus the previous close: positive, zero
                // or negative.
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
        /// Inverse of the row layout in OnDraw: below the 20 pixel title band, subtracting 1 skips
        /// the header slot so the first data row maps to item 0.
        /// </summary>
        public override SecurityData GetSecurityData(int height, int y)
        {
            // Integer version of the OnDraw row height; the two must stay in step.
            int rankHeaderHeight = height - 20;
            int rowHeight = rankHeaderHeight / 6;

            // The -1 skips the header slot, and truncation toward zero makes every y in the title
            // band and header slot give -1.
            int index = (y - 20) / rowHeight - 1;

            if (Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.TradeNum) != null)
            {
                // Out-of-range indexes, including -1, fall through to the base result.
                if (index >= 0 && index < Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.TradeNum).Count)
                {
                    SingleSpecialRankItem item = Data.SED.SpecialRank.GetSingleSepcialRankByType(SpecialRankType.TradeNum).Items[index];
                    return new SecurityData(item.SecurityExchange, item.SecurityID);
                }
            }
            return base.GetSecurityData(height, y);
        }
    }



}
