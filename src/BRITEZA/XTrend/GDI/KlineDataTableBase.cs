/*
 * Draws a paged table of the current security's K-line bars: a title row, then one row per bar in
 * six equal-width, right-aligned columns. Each OnDraw reloads the bars from SED.CurrentKData,
 * raises DataChanged, and then clamps the page, so StartIndex, EndIndex and MaxRowNum describe
 * what was just drawn. A caller that scrolls sets StartIndex and reads these values back after the
 * next draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// K线数据表：当前证券当前周期的K线，每行一根（日期、开盘、最高、最低、收盘、成交量），
    /// 自 StartIndex 起显示一页。
    /// </summary>
    public class KlineDataTableBase : JBoundsDiagram
    {
        private static readonly string[] titles = new string[] { "日期", "开盘", "最高", "最低", "收盘", "成交量" };

        /// <summary>
        /// Refilled on every draw, so Count is the number of bars seen by the last draw.
        /// </summary>
        private List<KLineDataItem> dataList = new List<KLineDataItem>();
        private int startIndex = 0;
        private int endIndex = -1;
        private int maxRowNum = 0;

        /// <summary>
        /// 每次绘制取到数据后、排页之前发生。
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// 数据行数。
        /// </summary>
        public int Count
        {
            get { return dataList.Count; }
        }

        /// <summary>
        /// 一页能显示的行数。
        /// </summary>
        public int MaxRowNum
        {
            get { return maxRowNum; }
        }

        /// <summary>
        /// 第一显示行。
        /// </summary>
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }

        /// <summary>
        /// 最后显示行（含）；没有数据时为 -1。
        /// </summary>
        public int EndIndex
        {
            get { return endIndex; }
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            float titleHeight = Style.RowHeight;
            // Rows that fit below the title: a 230-pixel area with RowHeight 20 gives (230 - 20) /
            // 20 = 10 rows.
            maxRowNum = Math.Max(0, (int)((bounds.Height - titleHeight) / Style.RowHeight));
            dataList.Clear();
            dataList.AddRange(SED.CurrentKData.KLineData.Items);
            // Raised before the clamp, so a StartIndex set by a handler is still kept within the
            // data.
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }

            // 页不越出数据：不足一页时从头显示，末页总是满页
            startIndex = Math.Max(0, Math.Min(startIndex, dataList.Count - maxRowNum));
            // Example: 100 bars, 20 rows and StartIndex 95 give start 80 and end 99. With 5 bars,
            // start is 0 and end is 4. With no bars, end is -1 and no rows are drawn.
            endIndex = Math.Min(dataList.Count, startIndex + maxRowNum) - 1;

            float columnWidth = bounds.Width / titles.Length;
            for (int c = 0; c < titles.Length; c++)
            {
                // Each title is right-aligned at its column's right edge less TextSpace, the same
                // x as the values below it.
                DrawString(titles[c], bounds.X + columnWidth * (c + 1) - Style.TextSpace, bounds.Y + titleHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            }
            DrawHLine(bounds.Y + titleHeight, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g);

            for (int i = startIndex; i <= endIndex; i++)
            {
                KLineDataItem item = dataList[i];
                // Prices are colored against the previous bar's close. The first bar has none, so
                // its own open is used.
                float prev = i > 0 ? dataList[i - 1].LastPx : item.OpenPx;
                float y = bounds.Y + titleHeight + (i - startIndex) * Style.RowHeight + Style.RowHeight / 2f;
                string[] values = new string[] {
                    CoordinateK.FormatDate(item),
                    item.OpenPx.ToString("F" + Style.Decimals),
                    item.HighPx.ToString("F" + Style.Decimals),
                    item.LowPx.ToString("F" + Style.Decimals),
                    item.LastPx.ToString("F" + Style.Decimals),
                    item.TradeQty.ToString("F0"),
                };
                // compared starts with prev so that its indices line up with the columns in
                // values.
                float[] compared = new float[] { prev, item.OpenPx, item.HighPx, item.LowPx, item.LastPx };
                for (int c = 0; c < values.Length; c++)
                {
                    Color color = c == 0 ? Style.TagColor : (c == values.Length - 1 ? Style.VolumnColor : JStyleDraw.GetColor(compared[c], prev));
                    DrawString(values[c], bounds.X + columnWidth * (c + 1) - Style.TextSpace, y, StringAlignment.Far, color, Style.DefaultFont, g);
                }
            }
        }
    }
}
