/*
 * Shows the current security's trade-by-trade records, or minute records when it is an index, as a
 * paged table spread over several columns, and lets the user page through it.
 * TransactionDetailTable rebuilds its rows from SED on every draw and on every Count read. It lays
 * the rows out column by column and clamps StartIndex so the final page is filled when there are
 * enough rows. TransactionDetailControl only moves StartIndex and redraws. Because the clamp
 * happens in the table's draw, the control may push StartIndex past the end and let the next draw
 * pull it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 交易明细表：当前证券的逐笔成交（指数为分时数据）分几栏排满整个区域，每行为时间、价格、
    /// 手数；自 StartIndex 起显示一页。
    /// </summary>
    public class TransactionDetailTable : JBoundsDiagram
    {
        /// <summary>
        /// Target width of one column; the table fits as many whole columns of this width as the
        /// bounds allow, then stretches them to share the full width.
        /// </summary>
        private const float ColumnWidth = 200;
        private int startIndex = 0;
        /// <summary>
        /// Rows that fit on screen at the last draw; zero until the first draw.
        /// </summary>
        private int pageSize = 0;

        /// <summary>
        /// 第一显示行。
        /// </summary>
        public int StartIndex
        {
            get { return startIndex; }
            // No range check here; OnDraw clamps the value, so callers may set anything, including
            // int.MaxValue to reach the end.
            set { startIndex = value; }
        }

        /// <summary>
        /// 一页能显示的行数（上次绘制时）。
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
        }

        /// <summary>
        /// 数据行数。
        /// </summary>
        public int Count
        {
            // Rebuilds the whole row list just to count it, so each read costs a full pass over
            // the data.
            get { return GetRows().Count; }
        }

        /// <summary>
        /// 时间 hhmmss（或 hhmm）写成 hh:mm:ss（hh:mm）。
        /// </summary>
        public static string FormatTime(int time)
        {
            // Values above 9999 are read as hhmmss and the rest as hhmm, e.g. 93015 gives 09:30:15
            // and 930 gives 09:30.
            if (time > 9999)
                return string.Format("{0:00}:{1:00}:{2:00}", time / 10000, time / 100 % 100, time % 100);
            return string.Format("{0:00}:{1:00}", time / 100, time % 100);
        }

        /// <summary>
        /// 各行：时间、价格、手数。
        /// </summary>
        private IList<KeyValuePair<int, PointF>> GetRows()
        {
            List<KeyValuePair<int, PointF>> rows = new List<KeyValuePair<int, PointF>>();
            // Each row keeps the time as the key, with price in the PointF's X and quantity in its
            // Y; an index uses minute records with their volume, anything else uses trades with
            // the quantity divided by 100.
            if (SED.CurrentStaticInfo.IsIndex)
            {
                foreach (MinuteDataItem item in SED.CurrentMinuteData(0).Items)
                {
                    rows.Add(new KeyValuePair<int, PointF>(item.TimeStamp, new PointF(item.LastPx, item.Volume)));
                }
            }
            else
            {
                foreach (TransactionItem item in SED.Transaction.Items)
                {
                    rows.Add(new KeyValuePair<int, PointF>(item.TradeTime, new PointF(item.TradePrice, item.TradeQty / 100)));
                }
            }
            return rows;
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            IList<KeyValuePair<int, PointF>> rows = GetRows();
            float prevClose = SED.CurrentStaticInfo.PrevClosePx;
            // E.g. a width of 650 gives 3 columns, each about 216.7 wide; Max(1, …) keeps at least
            // one column, and one row, when the bounds are smaller than that.
            int columns = Math.Max(1, (int)(bounds.Width / ColumnWidth));
            float columnWidth = bounds.Width / columns;
            // The top row of each column holds the header, so one row height is taken off before
            // dividing.
            int rowsPerColumn = Math.Max(1, (int)((bounds.Height - Style.RowHeight) / Style.RowHeight));
            pageSize = rowsPerColumn * columns;
            // Clamps so the page ends at the last row: with 500 rows and pageSize 60, anything
            // above 440 becomes 440; with fewer rows than a page, rows.Count - pageSize is
            // negative and the start becomes 0.
            startIndex = Math.Max(0, Math.Min(startIndex, rows.Count - pageSize));

            for (int c = 0; c < columns; c++)
            {
                float x = bounds.X + columnWidth * c;
                float headerY = bounds.Y + Style.RowHeight / 2f;
                DrawString("时间", x + Style.TextSpace, headerY, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString("价格", x + columnWidth * 0.65f, headerY, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                DrawString("手数", x + columnWidth - Style.TextSpace, headerY, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                if (c > 0)
                    JStyleDraw.DrawLine(x, bounds.Y, x, bounds.Bottom, 1, Style.ForeColor, DashStyle.Solid, g);
                for (int r = 0; r < rowsPerColumn; r++)
                {
                    // Rows run down one column and then continue at the top of the next, so column
                    // c begins rowsPerColumn * c rows after startIndex.
                    int i = startIndex + c * rowsPerColumn + r;
                    if (i >= rows.Count)
                        break;
                    // The +1.5 skips the header row and puts y at the middle of row r, matching
                    // the half-row offset of the header text.
                    float y = bounds.Y + Style.RowHeight * (r + 1.5f);
                    DrawString(FormatTime(rows[i].Key), x + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                    // The price goes through the overload that takes the price and the previous
                    // close instead of a fixed colour.
                    DrawString(rows[i].Value.X.ToString("F" + Style.Decimals), x + columnWidth * 0.65f, y, rows[i].Value.X, prevClose, g);
                    DrawString(rows[i].Value.Y.ToString("F0"), x + columnWidth - Style.TextSpace, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                }
            }
            // The rule under the header is drawn last and runs across the full width, over every
            // column.
            DrawHLine(bounds.Y + Style.RowHeight, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);
        }
    }
}

namespace BRITEZA.XTrend.GDI.TransactionDetail
{
    /// <summary>
    /// 交易明细控件：翻页键、上下键和滚轮前后翻页，GotoEnd 翻到最后一页。
    /// </summary>
    public class TransactionDetailControl : JStyleChart<TransactionDetailTable>
    {
        /// <summary>
        /// Set by GotoEnd and consumed by the next OnDraw, so the end is worked out from the rows
        /// that exist when drawing actually happens.
        /// </summary>
        private bool gotoEnd = false;

        /// <summary>
        /// 翻到最后一页（下次绘制时按当时的数据）。
        /// </summary>
        public void GotoEnd()
        {
            gotoEnd = true;
            Draw();
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            if (gotoEnd)
            {
                // The table's clamp pulls int.MaxValue back to rows.Count - pageSize, the start of
                // the last full page.
                Diagram.StartIndex = int.MaxValue;
                gotoEnd = false;
            }
            base.OnDraw(bounds, g);
        }

        private void Page(int pages)
        {
            // Moves by whole pages of the last measured PageSize, which is floored at 1 before
            // anything has been drawn; only the lower bound is kept here, and the next draw keeps
            // the upper one. E.g. start 120, PageSize 60 and pages -1 give 60.
            Diagram.StartIndex = Math.Max(0, Diagram.StartIndex + pages * Math.Max(1, Diagram.PageSize));
            Draw();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Up and Down move a full page, the same as PageUp and PageDown, not a single row.
            switch (e.KeyCode)
            {
                case Keys.PageDown:
                case Keys.Down:
                    Page(1);
                    break;
                case Keys.PageUp:
                case Keys.Up:
                    Page(-1);
                    break;
                case Keys.End:
                    GotoEnd();
                    break;
                case Keys.Home:
                    Diagram.StartIndex = 0;
                    Draw();
                    break;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A negative Delta, with the wheel turned toward the user, pages forward; any other
            // value pages back.
            Page(e.Delta < 0 ? 1 : -1);
        }
    }
}
