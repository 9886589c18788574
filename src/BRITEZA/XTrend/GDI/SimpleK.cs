/*
 * Lays out a compact K-line chart inside one bounds rectangle: a header row on top, a price panel
 * over the upper two thirds of the rest, and a volume panel below it. Each child diagram is
 * created for a single draw, given this diagram's exchange and ID, drawn and then disposed. Before
 * the panels are drawn, the background is painted from the newest K-line item's last and open
 * prices, but only when items exist.
 */
using System.Drawing;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;


namespace BRITEZA.XTrend.GDI
{
    public class SimpleK : SimpleDiagram
    {
        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.RectangleF bounds)
        {
            float tbSpace = 10;
            // The bounds are inset by Style.Space on the left and right and by tbSpace at top and
            // bottom, and one RowHeight is reserved above for the header. For example, a height of
            // 300 with RowHeight 20 leaves 300 - 10 - 10 - 20 = 260.
            RectangleF drawRange = new RectangleF(bounds.X + Custom.Style.Space, bounds.Y + tbSpace + Custom.Style.RowHeight, bounds.Width - Custom.Style.Space - Custom.Style.Space,
                bounds.Height - tbSpace - tbSpace - Custom.Style.RowHeight);

            using (SimpleHeader simpleHeader = new SimpleHeader())
            {
                simpleHeader.SecurityData.SecurityExchange = this.SecurityData.SecurityExchange;
                simpleHeader.SecurityData.SecurityID = this.SecurityData.SecurityID;
                // The header goes into the row reserved above drawRange, so it sits just outside
                // the charted area.
                simpleHeader.Draw(g, new RectangleF(drawRange.X, drawRange.Y - Custom.Style.RowHeight, drawRange.Width, Custom.Style.RowHeight));
            }

            // The count test keeps the newest-item index from becoming -1 on an empty list.
            if (Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items.Count != 0)
            {
                int i = Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items.Count - 1;
                DrawBackground(drawRange,
                    Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items[i].LastPx,
                    Custom.Data[this.SecurityData.SecurityExchange].KDataList[SecurityData].KLineData.Items[i].OpenPx, g);
            }

            using (SimpleKK simpleKK = new SimpleKK())
            {
                simpleKK.SecurityData.SecurityExchange = this.SecurityData.SecurityExchange;
                simpleKK.SecurityData.SecurityID = this.SecurityData.SecurityID;
                simpleKK.Draw(g, new RectangleF(drawRange.X, drawRange.Y, drawRange.Width, drawRange.Height / 3 * 2));
            }

            using (SimpleKVolumn simpleKVolumn = new SimpleKVolumn())
            {
                simpleKVolumn.SecurityData.SecurityExchange = this.SecurityData.SecurityExchange;
                simpleKVolumn.SecurityData.SecurityID = this.SecurityData.SecurityID;
                // The volume panel starts at Bottom - Height/3, so it meets the price panel
                // exactly. With a height of 260, the price panel takes 173.33 and the volume panel
                // the last 86.67.
                simpleKVolumn.Draw(g, new RectangleF(drawRange.X, drawRange.Bottom - drawRange.Height / 3, drawRange.Width, drawRange.Height / 3));
            }
        }
    }
}
