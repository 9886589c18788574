/*
 * Draws a quote panel and a one-line security banner for the current security read from SED, and
 * wraps each in a chart control. MarketReport.OnDraw walks down the bounds one RowHeight at a
 * time. It draws an optional title, then, when ShowBook is set, a ratio row and ten book levels
 * between separator lines, then five two-column summary rows, and it finally stores the drawn
 * height. MarketReportChart toggles ShowBook and redraws, then after each draw resizes itself to
 * that stored height unless it is docked to fill. SecurityBanner lays its texts out left to right
 * by measuring each one, and places the rating stars at the right edge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 行情报价表：当前证券的委比委差、五档卖盘买盘和成交概况。不显示盘口时只画成交概况。
    /// 每行高一个 RowHeight，Height 为所画的高度。
    /// </summary>
    public class MarketReport : JBoundsDiagram
    {
        private bool showBook = true;
        private string title = null;
        /// <summary>
        /// Written only at the end of OnDraw, so it is 0 until the first draw and describes the
        /// last layout drawn, not the current settings.
        /// </summary>
        private float height = 0;

        /// <summary>
        /// 是否画五档盘口。
        /// </summary>
        public bool ShowBook
        {
            get { return showBook; }
            set { showBook = value; }
        }

        /// <summary>
        /// 标题；为 null 时不画标题行。
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 上次绘制所占的高度。
        /// </summary>
        public float Height
        {
            get { return height; }
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            MarketData marketData = SED.CurrentMarketData;
            float prevClose = SED.CurrentStaticInfo.PrevClosePx;
            float rowHeight = Style.RowHeight;
            float left = bounds.X + Style.TextSpace;
            float middle = bounds.X + bounds.Width / 2;
            float right = bounds.Right - Style.TextSpace;
            // y always holds the vertical centre of the current row; each row advances it by
            // rowHeight, so separators drawn at y - rowHeight / 2 fall on the boundary between two
            // rows.
            float y = bounds.Y + rowHeight / 2;
            // Builds a fixed-point format, for example "F2" when Style.Decimals is 2, which is
            // used for every price in the panel.
            string priceFormat = "F" + Style.Decimals;

            if (title != null)
            {
                DrawString(title, bounds.X + bounds.Width / 2, y, StringAlignment.Center, Style.TitleColor, Style.DefaultFont, g);
                y += rowHeight;
            }

            if (showBook)
            {
                // 委比 = (委买 - 委卖) / (委买 + 委卖)，委差 = 委买 - 委卖
                float bidQty = 0, offerQty = 0;
                // Sums only the first five levels of each side; GetLevel supplies a new level past
                // the array end, so short or null arrays don't throw.
                for (int i = 0; i < 5; i++)
                {
                    bidQty += GetLevel(marketData.Bids, i).Size;
                    offerQty += GetLevel(marketData.Offers, i).Size;
                }
                // The ratio is in percent and falls back to 0 when both sides sum to zero, which
                // avoids dividing by zero; with bids 300 and offers 100 it is (300 - 100) / 400 *
                // 100 = 50, shown as 50.00%.
                float ratio = bidQty + offerQty == 0 ? 0 : (bidQty - offerQty) / (bidQty + offerQty) * 100;
                DrawString("委比", left, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                // Left-hand values are right-aligned just before the middle, and right-hand labels
                // start just after it, so each row reads as two label/value pairs.
                DrawString(ratio.ToString("F2") + "%", middle - Style.TextSpace, y, StringAlignment.Far, JStyleDraw.GetColor(ratio, 0), Style.DefaultFont, g);
                DrawString("委差", middle + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString((bidQty - offerQty).ToString("F0"), right, y, StringAlignment.Far, JStyleDraw.GetColor(bidQty - offerQty, 0), Style.DefaultFont, g);
                y += rowHeight;
                DrawHLine(y - rowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);

                // 卖五在上、卖一在下，其下为买一到买五
                string[] names = new string[] { "一", "二", "三", "四", "五" };
                // Offers run from level five down to level one, so the first offer level sits
                // directly above the first bid level.
                for (int i = 4; i >= 0; i--)
                {
                    DrawLevel("卖" + names[i], GetLevel(marketData.Offers, i), prevClose, priceFormat, left, middle, right, y, g);
                    y += rowHeight;
                }
                DrawHLine(y - rowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);
                for (int i = 0; i < 5; i++)
                {
                    DrawLevel("买" + names[i], GetLevel(marketData.Bids, i), prevClose, priceFormat, left, middle, right, y, g);
                    y += rowHeight;
                }
                DrawHLine(y - rowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);
            }

            // Change is forced to 0 when there is no last price, so an untraded security doesn't
            // show minus the previous close; last 10.50 against previous close 10.00 gives 0.50
            // and 5.00%.
            float change = marketData.LastPx == 0 ? 0 : marketData.LastPx - prevClose;
            // Each row holds label, value, label, value, while colors holds the two value colours
            // for the same row, so both arrays must keep the same row count.
            string[,] cells = new string[,] {
                { "现价", marketData.LastPx.ToString(priceFormat), "今开", marketData.OpenPx.ToString(priceFormat) },
                { "涨跌", change.ToString(priceFormat), "最高", marketData.HighPx.ToString(priceFormat) },
                { "涨幅", prevClose == 0 ? "-" : (change / prevClose * 100).ToString("F2") + "%", "最低", marketData.LowPx.ToString(priceFormat) },
                { "总量", JStyleDraw.FormatAmount(marketData.TotalVolumeTraded), "金额", JStyleDraw.FormatAmount(marketData.TotalValueTraded) },
                { "外盘", JStyleDraw.FormatAmount(marketData.TotalBuy), "内盘", JStyleDraw.FormatAmount(marketData.TotalSell) },
            };
            Color[,] colors = new Color[,] {
                { JStyleDraw.GetColor(marketData.LastPx, prevClose), JStyleDraw.GetColor(marketData.OpenPx, prevClose) },
                { JStyleDraw.GetColor(change, 0), JStyleDraw.GetColor(marketData.HighPx, prevClose) },
                { JStyleDraw.GetColor(change, 0), JStyleDraw.GetColor(marketData.LowPx, prevClose) },
                { Style.VolumnColor, Style.OtherColor },
                { Style.UpColor, Style.DownColor },
            };
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                DrawString(cells[r, 0], left, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(cells[r, 1], middle - Style.TextSpace, y, StringAlignment.Far, colors[r, 0], Style.DefaultFont, g);
                DrawString(cells[r, 2], middle + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(cells[r, 3], right, y, StringAlignment.Far, colors[r, 1], Style.DefaultFont, g);
                y += rowHeight;
            }
            // Removes the half row that y sits past the last row's centre, so the height ends at
            // the last row's bottom edge; with a title, no book and rowHeight 20, y ends at
            // bounds.Y + 130 and height is 120.
            height = y - rowHeight / 2 - bounds.Y;
        }

        /// <summary>
        /// Returns level i, or a newly constructed OfferBid when the array is null or has no index
        /// i, so callers can ask for five levels regardless of array length.
        /// </summary>
        private static MarketData.OfferBid GetLevel(MarketData.OfferBid[] levels, int i)
        {
            return levels != null && i < levels.Length ? levels[i] : new MarketData.OfferBid();
        }

        private void DrawLevel(string name, MarketData.OfferBid level, float prevClose, string priceFormat, float left, float middle, float right, float y, Graphics g)
        {
            DrawString(name, left, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            // An empty level still shows its label but leaves price and size blank.
            if (level.IsEmpty)
                return;
            // Uses the DrawString overload that takes the level price and the previous close in
            // place of a colour and font.
            DrawString(level.Price.ToString(priceFormat), middle + Style.TextSpace, y, level.Price, prevClose, g);
            // The size is divided by 100 before display, unlike the ratio row, which sums raw
            // sizes.
            DrawString((level.Size / 100).ToString(), right, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
        }
    }

    /// <summary>
    /// 行情报价表控件：SetPopUpBottom 显示五档盘口和成交概况，SetPopUp 只显示成交概况；
    /// 控件高度随所画内容。
    /// </summary>
    public class MarketReportChart : JStyleChart<MarketReport>
    {
        /// <summary>
        /// 标题；为 null 时不画标题行。
        /// </summary>
        public string Title
        {
            get { return Diagram.Title; }
            set { Diagram.Title = value; }
        }

        /// <summary>
        /// 只显示成交概况。
        /// </summary>
        public void SetPopUp()
        {
            Diagram.ShowBook = false;
            // Redraws at once so the new layout, and with it the control height, takes effect.
            Draw();
        }

        /// <summary>
        /// 显示五档盘口和成交概况。
        /// </summary>
        public void SetPopUpBottom()
        {
            Diagram.ShowBook = true;
            Draw();
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            base.OnDraw(bounds, g);
            // Takes the height the diagram stored during this draw, rounded up; for example, 230.4
            // becomes 231.
            int height = (int)Math.Ceiling(Diagram.Height);
            // Skips a zero height, a fill-docked control whose size the parent sets, and an
            // unchanged height, so Height is assigned only when it would actually change.
            if (height > 0 && this.Dock != DockStyle.Fill && this.Height != height)
            {
                this.Height = height;
            }
        }
    }

    /// <summary>
    /// 证券横幅：名称、代码、现价、涨跌、涨幅，以及评级星（Rating 为 1～5 时画星，其余不画）。
    /// </summary>
    public class SecurityBanner : JBoundsDiagram
    {
        /// <summary>
        /// The default of -1 draws no stars; only values 1 to 5 draw them.
        /// </summary>
        private int rating = -1;

        public int Rating
        {
            get { return rating; }
            set { rating = value; }
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            SecurityStaticInfo staticInfo = SED.CurrentStaticInfo;
            MarketData marketData = SED.CurrentMarketData;
            float y = bounds.Y + bounds.Height / 2;
            float x = bounds.X + Style.TextSpace;
            string name = string.Format("{0} {1}", staticInfo.Symbol, staticInfo.SecurityID);
            DrawString(name, x, y, StringAlignment.Near, Style.TitleColor, Style.TitleFont, g);
            // Moves x past the measured name plus a gap, so the next text starts right after it
            // whatever the name's length.
            x += g.MeasureString(name, Style.TitleFont).Width + Style.TextSpace;

            float prevClose = staticInfo.PrevClosePx;
            // The price block is skipped when there is no positive last price; the stars stay put
            // because they are right-aligned to the bounds.
            if (marketData.LastPx > 0)
            {
                float change = marketData.LastPx - prevClose;
                string text = string.Format("{0} {1} {2}", marketData.LastPx.ToString("F" + Style.Decimals), change.ToString("F" + Style.Decimals),
                    prevClose == 0 ? "-" : (change / prevClose * 100).ToString("F2") + "%");
                DrawString(text, x, y, StringAlignment.Near, JStyleDraw.GetColor(marketData.LastPx, prevClose), Style.DefaultFont, g);
                x += g.MeasureString(text, Style.DefaultFont).Width + Style.TextSpace;
            }

            if (rating >= 1 && rating <= 5)
            {
                // Filled stars for the rating, then hollow ones up to five; rating 3 gives ★★★☆☆.
                string stars = new string('★', rating) + new string('☆', 5 - rating);
                DrawString(stars, bounds.Right - Style.TextSpace, y, StringAlignment.Far, Style.FlagColor, Style.DefaultFont, g);
            }
        }
    }

    public class SecurityBannerChart : JStyleChart<SecurityBanner>
    {
        /// <summary>
        /// 评级（1～5 星）；-1 或 0 为不显示。
        /// </summary>
        public int Rating
        {
            get { return Diagram.Rating; }
            set { Diagram.Rating = value; }
        }
    }
}
