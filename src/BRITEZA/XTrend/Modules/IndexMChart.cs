/*
 * Draws the main index of the current security's exchange. The index is 399001 when the exchange
 * is Shenzhen A and 000001 otherwise. The title row shows the name, last value and change,
 * computed from the last minute point and the previous close. The remaining area is split
 * two-thirds to IndexMM for price and one-third to IndexMVolumn for volume. Both are drawn with
 * the chart's XYStatus.
 */
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 大盘分时图：当前证券所在交易所的综合指数（上海 000001、深圳 399001）当日的走势（上三分之二，
    /// 以昨收为中线）和成交量（下三分之一）。标题行写指数名称、最新点位和涨跌幅。
    /// </summary>
    public class IndexMChart : JDataXYChart
    {
        private IndexMM price = new IndexMM();
        private IndexMVolumn volume = new IndexMVolumn();
        private XYFrame priceFrame = new XYFrame();
        private XYFrame volumeFrame = new XYFrame();

        public IndexMChart()
        {
            // 一个交易日的分钟数：数据位置 0 到 250，横轴 241 个单位（与小分时图相同）
            XYStatus.Count = 251;
            // Amount is the number of horizontal units the frame spans.
            XYStatus.Amount = 241;
            // End is the last data index, 250.
            XYStatus.End = XYStatus.Count - 1;
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            // Any exchange other than Shenzhen A falls back to the Shanghai index.
            string indexID = Data.SecurityExchange == Const.ExchangeOfSZA ? "399001" : "000001";
            byte exchange = Data.SecurityExchange == Const.ExchangeOfSZA ? Const.ExchangeOfSZA : Const.ExchangeOfSHA;
            SecurityStaticInfo info = Data[exchange].StaticInfoList[indexID];
            MinuteData minutes = Data[exchange].MinuteDataList[exchange, indexID];

            float rowHeight = Style.RowHeight;
            float y = bounds.Y + rowHeight / 2;
            JStyleDraw.DrawString(info.Symbol, bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            // Without minute data, only the index name is drawn in the title row.
            if (minutes.Count > 0)
            {
                float last = minutes[minutes.Count - 1].LastPx;
                float change = last - info.PrevClosePx;
                Color color = JStyleDraw.GetColor(last, info.PrevClosePx);
                JStyleDraw.DrawString(last.ConvertToString(2), bounds.X + bounds.Width / 2, y, StringAlignment.Center, color, Style.DefaultFont, g);
                // The percentage is skipped when the previous close is 0, to avoid dividing by
                // zero. For example, a previous close of 3000 and a last value of 3030 give 1.00%.
                if (info.PrevClosePx != 0)
                {
                    JStyleDraw.DrawString((change / info.PrevClosePx * 100).ConvertToString(2) + "%", bounds.Right - Style.TextSpace, y, StringAlignment.Far, color, Style.DefaultFont, g);
                }
            }

            RectangleF area = new RectangleF(bounds.X, bounds.Y + rowHeight, bounds.Width - Style.Space, bounds.Height - rowHeight - Style.Space);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            // The area is split two to one. For example, a height of 300 gives a 200-pixel price
            // frame and a 100-pixel volume frame below it.
            float priceHeight = area.Height * 2 / 3;
            priceFrame.SetBounds(area.X, area.Y, area.Width, priceHeight);
            volumeFrame.SetBounds(area.X, area.Y + priceHeight, area.Width, area.Height - priceHeight);
            price.Draw(g, priceFrame, XYStatus);
            volume.Draw(g, volumeFrame, XYStatus);
        }

        protected override void Dispose(bool disposing)
        {
            // The two drawers and two frames are created by this chart, so it disposes them.
            if (disposing)
            {
                price.Dispose();
                volume.Dispose();
                priceFrame.Dispose();
                volumeFrame.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
