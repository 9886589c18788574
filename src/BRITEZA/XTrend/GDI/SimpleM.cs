/*
 * Draws a compact intraday chart for one security. SimpleM lays out a header strip, a price area
 * over the top two thirds and a volume area over the bottom third, and hands each to SimpleHeader,
 * SimpleMM or SimpleMVolumn. Each child is created per draw, given the parent's exchange and
 * security ID, drawn, and disposed at once. All of them read market, minute and static data from
 * the shared Custom.Data store, keyed by exchange and then by security. SimpleMM and SimpleMVolumn
 * each keep a coordinate object across draws and release it in Dispose.
 */
using System;
using System.Drawing;

using ZedGraph;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    public class SimpleM : SimpleDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            float offsetTop = 10;
            RectangleF rect = GetRealBounds(bounds);
            // Insets by Custom.Style.Space on both sides, keeps offsetTop free at top and bottom,
            // and reserves one RowHeight above for the header. With a height of 300 and a
            // RowHeight of 20, Y moves down 30 and the height becomes 300-10-10-20 = 260.
            rect = new RectangleF(rect.X + Custom.Style.Space, rect.Y + offsetTop + Custom.Style.RowHeight, rect.Width - Custom.Style.Space - Custom.Style.Space, rect.Height - offsetTop - offsetTop - Custom.Style.RowHeight);
            using (SimpleHeader header = new SimpleHeader())
            {
                header.SecurityData.SecurityExchange = SecurityData.SecurityExchange;
                header.SecurityData.SecurityID = SecurityData.SecurityID;
                header.Draw(g, new RectangleF(rect.X, rect.Y - Custom.Style.RowHeight, rect.Width, Custom.Style.RowHeight));
            }
            // Paints the background from the last price and the previous close before the
            // sub-charts, so they draw over it.
            DrawBackground(rect, Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx, Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx, g);
            using (SimpleMVolumn m_volumn = new SimpleMVolumn())
            {
                m_volumn.SecurityData.SecurityExchange = SecurityData.SecurityExchange;
                m_volumn.SecurityData.SecurityID = SecurityData.SecurityID;
                // Volume fills the bottom third. With a height of 260 it starts about 86.7 above
                // rect.Bottom.
                m_volumn.Draw(g, new RectangleF(rect.X, (rect.Bottom - rect.Height / 3.0F), rect.Width, rect.Height / 3.0F));
            }
            using (SimpleMM m_m = new SimpleMM())
            {
                m_m.SecurityData.SecurityExchange = SecurityData.SecurityExchange;
                m_m.SecurityData.SecurityID = SecurityData.SecurityID;
                // Price fills the top two thirds and ends where the volume area begins, so the two
                // never overlap.
                m_m.Draw(g, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height / 3.0F * 2.0F)); 
            }
        }
    }

    public class SimpleMM : SimpleDiagram
    {
        /// <summary>
        /// Kept for the life of the diagram and reused on every draw. Released only in Dispose.
        /// </summary>
        private CoordinateMM coordinate = new CoordinateMM();

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            using (XYStatus xyStatus = new XYStatus())
            {
                // Uses 251 slots with 241 as the X range. End is the last slot index, 250. Begin
                // keeps whatever default XYStatus gives it.
                xyStatus.Count = 251;
                xyStatus.Amount = 241;
                xyStatus.End = xyStatus.Count - 1;

                using (XYFrame frame = new XYFrame())
                {
                    int index1 = 0, index2 = 0;
                    // Gets two indices into the minute list within Begin..End. Their LastPx values
                    // give the deviations used for scaling.
                    Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData].GetHLPriceIndex(xyStatus.Begin, xyStatus.End, out index1, out index2);
                    float abs1 = Math.Abs(Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData][index1].LastPx - Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx);
                    float abs2 = Math.Abs(Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData][index2].LastPx - Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx);
                    // The Y range is twice the larger deviation from the previous close. With a
                    // previous close of 10 and points at 10.5 and 9.8, the deviations are 0.5 and
                    // 0.2, so the range is 1.0.
                    float max = abs1 > abs2 ? abs1 * 2.0F : abs2 * 2.0F;
                    frame.SetBounds(bounds);
                    frame.X_Bounds = xyStatus.Amount;
                    frame.Y_Bounds = max;
                    frame.X_OffSet = 0;
                    // Chosen so that previous close plus offset equals half of Y_Bounds. In the
                    // example, 0.5 - 10 = -9.5, and 10 + (-9.5) = 0.5.
                    frame.Y_OffSet = frame.Y_Bounds / 2.0F - Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx;

                    // The grid is drawn first. Then the average-price line goes on top in
                    // DefineColors[0], and the last-price line goes over both in EqualColor.
                    coordinate.Draw(g, frame, xyStatus);
                    Drawer.DrawIdenticalDiagram<FlexLine>(g, Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData].GetAvgPxItems(), frame, xyStatus, Custom.Style.DefineColors[0], DrawMode.Line);
                    Drawer.DrawIdenticalDiagram<FlexLine>(g, Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData].GetLastPxItems(), frame, xyStatus, Custom.Style.EqualColor, DrawMode.Line);
                }
            }
        }

        /// <summary>
        /// The owned coordinate is disposed only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                coordinate.Dispose();
            }
        }
    }

    public class SimpleMVolumn : SimpleDiagram
    {
        /// <summary>
        /// Same lifetime as in SimpleMM: reused on every draw and disposed in Dispose.
        /// </summary>
        private CoordinateMVolumn coordinate = new CoordinateMVolumn();

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {

            using (XYStatus xyStatus = new XYStatus())
            {
                xyStatus.Count = 251;
                xyStatus.Amount = 241;
                xyStatus.End = xyStatus.Count - 1;

                using (XYFrame frame = new XYFrame())
                {
                    int index1 = 0, index2 = 0;
                    // Only index1 is used below. Its Volume sets the scale.
                    Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData].GetHVolumnAmountIndex(xyStatus.Begin, xyStatus.End, out index1, out index2);
                    frame.SetBounds(bounds);
                    frame.X_Bounds = xyStatus.Amount;
                    // Adds 5% headroom above that volume. A volume of 20000 gives a range of
                    // 21000.
                    frame.Y_Bounds = Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData][index1].Volume * 1.05F;
                    frame.X_OffSet = 0;
                    // Zero offset, so values are scaled from zero volume.
                    frame.Y_OffSet = 0.0F;

                    coordinate.Draw(g, frame, xyStatus);
                    Drawer.DrawIdenticalDiagram<Lines>(g, Custom.Data[SecurityData.SecurityExchange].MinuteDataList[SecurityData].GetVolumnItems(), frame, xyStatus, Custom.Style.VolumnColor, DrawMode.Line);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                coordinate.Dispose();
            }
        }
    }

    public class SimpleHeader : SimpleDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // The symbol starts at the left edge, centred vertically. The bracketed security ID
            // follows right after the symbol's measured width.
            string strSymbol = string.Format("{0}", Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].Symbol);
            base.DrawString(strSymbol, bounds.X, bounds.Y + bounds.Height / 2, StringAlignment.Near, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
            string strSecurityID = string.Format("[{0}]", Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].SecurityID);
            base.DrawString(strSecurityID, bounds.X + g.MeasureString(strSymbol, Custom.Style.DefaultFont).Width, bounds.Y + bounds.Height / 2, StringAlignment.Near, Custom.Style.TagColor, Custom.Style.DefaultFont, g);

            float right = bounds.Right;
            // left1 marks the start of the rightmost quarter. The last price needs more than 60 of
            // width there, and the percentage needs more than 40. With a width of 200 the quarter
            // is 50, so only the percentage is drawn.
            float left1 = bounds.Right - bounds.Width / 4.0F;
            if (right - left1 > 60)
            {
                // Right-aligned at left1. Like the other DrawDecimal call here, it also passes the
                // last price and the previous close.
                base.DrawDecimal(Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx, string.Empty, left1, bounds.Y + bounds.Height / 2, Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx, Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx, StringAlignment.Far, g);
            }

            // The change is stored as a fraction of the previous close. It is 0 when the previous
            // close is 0, which avoids dividing by zero. A move from 10 to 10.5 gives 0.05, shown
            // as 5 followed by "%↑".
            float zdf = Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx == 0.0F ? 0.0F : (Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx - Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx) / Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx;

            // Stays empty when the last price equals the previous close, so no arrow is drawn.
            string strSign = string.Empty;
            if (Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx > Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx)
            {
                strSign = "↑";
            }
            else if(Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx < Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx)
            {
                strSign = "↓";
            }

            if (right - left1 > 40)
            {
                base.DrawDecimal(zdf * 100.0F, "%" + strSign, right, bounds.Y + bounds.Height / 2, Custom.Data[SecurityData.SecurityExchange].MarketDataList[SecurityData].LastPx, Custom.Data[SecurityData.SecurityExchange].StaticInfoList[SecurityData.SecurityID].PrevClosePx, StringAlignment.Far, g);
            }
        }

    }
}
