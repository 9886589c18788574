/*
 * Draws a price chart as columns of marks, with an O in green for each price step of a fall and an
 * X in red for each step of a rise, plus a labelled price grid. OnDraw sets the step and layout
 * (SetBaseData inside InitialBounds), draws the grid (DrawPrice), turns close prices into marks
 * (CalculateSigns) and paints them (DrawOX). All of these share the layout fields row, offsetY,
 * offsetPrice, dataBounds, minY, maxY and maxX. Because of that, the order inside OnDraw matters.
 * Price data is rebuilt from CurrentKLineData over the StartKLinePos..EndKLinePos range each time
 * OXData is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Data;
using System.ComponentModel.Design;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class OXDataDiagram : JBoundsDiagram
    {
        #region Ajust Defined

        /// <summary>
        /// Pixel margins around the plot area. TopMargin only feeds the defaultRow estimate,
        /// because the real top margin is recomputed in InitialBounds.
        /// </summary>
        private const float BottomMargin = 30;
        private const float LeftMargin = 60;
        private const float RightMargin = 10;
        private const float TopMargin = 40;

        #endregion

        #region Defined Value

        /// <summary>
        /// Actual top margin: whatever height is left after the rows are stacked up from the bottom
        /// margin.
        /// </summary>
        private float topMargin = TopMargin;
        /// <summary>
        /// Number of price steps (box rows) between minPrice and maxPrice, set by SetBaseData.
        /// </summary>
        private int row;
        private int column;
        private float offsetX;
        private float offsetY;
        /// <summary>
        /// Rows that fit the drawing height. OnDraw recomputes it before every layout, and
        /// SetBaseData uses it both as a fallback row count and to scale offsetY.
        /// </summary>
        private int defaultRow = 40;
        /// <summary>
        /// Both positions are compared with TradeDate in SetKLineData, where the end is inclusive.
        /// In the CalculateSigns loop the end is exclusive.
        /// </summary>
        private int startKLinePos = 20080102;
        private int endKLinePos = 20080729;
        /// <summary>
        /// Price change per box row. A value of zero or less means it is derived from the price
        /// range. SetBaseData may overwrite it, and the new value persists into later draws.
        /// </summary>
        private float offsetPrice = 1.33f;
        /// <summary>
        /// Minimum number of boxes a move must span before it is charted. Values of 1 or less chart
        /// every move of at least one step.
        /// </summary>
        private int signNum = 1;
        private int kNumber = 1;
        private string pointMessage = string.Empty;

        /// <summary>
        /// Pixel limits of dataBounds, cached by InitialBounds. DrawOX uses them for clipping, and
        /// DrawPrice and CalculateSigns use maxY as the zero-row baseline.
        /// </summary>
        private float minY;
        private float maxY;
        private float maxX;
        private float maxPrice;
        private float minPrice;

        private RectangleF dataBounds;

        /// <summary>
        /// Marks produced by CalculateSigns for the current draw. The list is cleared and refilled
        /// on every OnDraw.
        /// </summary>
        private List<OXSign> signs = new List<OXSign>();

        #endregion
        
        public RectangleF DataBounds
        {
            get { return dataBounds; }
        }

        public float RowHeight
        {
            get { return Style.RowHeight; }
        }

        public Font CharFont
        {
            get { return Style.InfoFont; }
        }

        public Color CharColor
        {
            get { return Style.ForeColor; }
        }

        public int StartKLinePos
        {
            set { startKLinePos = value; }
            get { return startKLinePos; }
        }

        public int EndKLinePos
        {
            set { endKLinePos = value; }
            get { return endKLinePos; }
        }

        public int SignNum
        {
            set { signNum = value; }
            get { return signNum; }
        }

        public int KNumber
        {
            set { kNumber = value; }
            get { return kNumber; }
        }

        public float OffsetPrice
        {
            set { offsetPrice = value; }
            get { return offsetPrice; }
        }

        /// <summary>
        /// When this is non-empty, OnDraw shows only this text, centred, instead of the chart.
        /// </summary>
        public string PointMessage
        {
            set { pointMessage = value; }
            get { return pointMessage; }
        }
        
        private KLineData kLineData;
        public KLineData CurrentKLineData
        {
            get { return kLineData; }
            set { kLineData = value; }
        }
        
        /// <summary>
        /// Builds a new SiDuKLineData on every read, so callers that read it repeatedly rescan
        /// kLineData each time.
        /// </summary>
        public SiDuKLineData OXData
        {
            get { return SetKLineData(startKLinePos, endKLinePos); }
        }

        /// <summary>
        /// Nothing is drawn without data. The layout must be computed before the grid and the
        /// marks, because both read dataBounds, maxY, offsetY and offsetPrice.
        /// </summary>
        protected override void OnDraw(Graphics g, RectangleF bounds)             
        {
            if (null == kLineData) return;
            if (!string.IsNullOrEmpty(pointMessage))
            {
                DrawString(pointMessage, bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f,
                    StringAlignment.Center, Style.FlagColor, new Font("宋体", 15f), g);
                return;
            }
            // Example: a height of 470 with RowHeight 20 gives ceil((470-40-30)/20) = 20 rows.
            // SetBaseData needs this value, so it must be set before InitialBounds.
            defaultRow = (int)Math.Ceiling((bounds.Height - TopMargin - BottomMargin) / RowHeight);
            InitialBounds(g, bounds);

            DrawRectangle(dataBounds, CharColor, DrawMode.CopyPen, g);
            DrawPrice(g, dataBounds);

            // Marks are calculated only after InitialBounds, because their pixel positions come
            // from dataBounds.X, maxY and offsetY.
            CalculateSigns();
            DrawOX(g, dataBounds);
        }

        /// <summary>
        /// Sizes the plot area so that the row grid sits on top of the bottom margin, and caches
        /// its edges.
        /// </summary>
        private void InitialBounds(Graphics g, RectangleF bounds)
        {
            SetBaseData();
            // row*offsetY is about RowHeight*defaultRow, which is at least the usable height. So
            // topMargin ends up at or below 40. Example: height 470, 20 rows of 20 gives
            // 470-30-400 = 40.
            topMargin = bounds.Height - BottomMargin - row * offsetY;
            // If the rows overflow the height, the top margin is held at one row height.
            if (topMargin <= 0)
            {
                topMargin = offsetY;
            }

            dataBounds = new RectangleF(bounds.X + LeftMargin, bounds.Y + topMargin,
                bounds.Width - LeftMargin - RightMargin, bounds.Height - topMargin - BottomMargin);
            minY = dataBounds.Y;
            maxY = dataBounds.Y + dataBounds.Height;
            maxX = dataBounds.X + dataBounds.Width;
        }

        /// <summary>
        /// Reads the price range and picks the row count and price step. It then scales offsetY so
        /// that row rows span the same height as defaultRow rows of RowHeight.
        /// </summary>
        private void SetBaseData()
        {
            maxPrice = OXData.MaxPrice;
            minPrice = OXData.MinPrice;

            // With no step given, the range is split evenly into defaultRow rows.
            if (offsetPrice <= 0)
            {
                row = defaultRow;
                offsetPrice = (maxPrice - minPrice) / row;
            }
            else
            {
                // The range is rounded up before the division, and the quotient is then truncated.
                // Example: max 12.4, min 10.0 and step 1.33 give ceil(2.4) = 3, and 3/1.33 = 2.26,
                // so 2 rows.
                row = (int)(Math.Ceiling(maxPrice - minPrice) / offsetPrice);
                // Row counts outside 1..100 fall back to defaultRow rows, and offsetPrice is
                // overwritten with the matching step.
                if (row < 1 || row > 100)
                {
                    row = defaultRow;
                    offsetPrice = (maxPrice - minPrice) / row;
                }
            }

            // Example: RowHeight 20, defaultRow 20 and row 2 give offsetY = 200 pixels per box.
            // Columns use the same width, so the boxes are square.
            offsetY = RowHeight * defaultRow / row;
        }

        /// <summary>
        /// Draws row+1 price labels, one step apart, right-aligned just left of the plot. Dotted
        /// grid lines go at each label above the bottom edge.
        /// </summary>
        private void DrawPrice(Graphics g, RectangleF bounds)
        {
            // Example: Decimals 2 gives "{0:f2}", so 10.5 is shown as 10.50.
            string N = "{0:f" + Style.Decimals.ToString() + "}";
            for (int i = 0; i <= row; i++)
            {
                float price = minPrice + offsetPrice * i;
                string txt = string.Format(N, price);
                // Skips labels whose y coordinate lies within one row of the top edge of the
                // drawing surface.
                if (maxY - (offsetY * i) < offsetY) continue;
                DrawString(txt, dataBounds.X - 2, maxY - offsetY * i, 
                    StringAlignment.Far, CharColor, CharFont, g);
                // Row 0 sits on the bottom edge of the rectangle that is already drawn, so it gets
                // no grid line.
                if (i != 0)
                {
                    DrawHLine(maxY - offsetY * i, dataBounds.X, maxX, 1.0f, CharColor, DashStyle.Dot, g);
                }
            }
        }

        /// <summary>
        /// Paints each falling mark as an O and each rising mark as an X. Marks left of the plot or
        /// outside its vertical range are skipped.
        /// </summary>
        private void DrawOX(Graphics g, RectangleF bounds)
        {
            foreach(OXSign sign in signs)
            {
                switch (sign.Status)
                {
                    case OXStatus.Down:
                        if(sign.XPos >= dataBounds.X && sign.YPos <= maxY && sign.YPos >= minY)
                        {
                            DrawO(sign.XPos, sign.YPos, g);
                        }
                        break;
                    case OXStatus.Up:
                         if(sign.XPos >= dataBounds.X && sign.YPos <= maxY && sign.YPos >= minY)
                        {
                            DrawX(sign.XPos, sign.YPos, g);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Walks close prices in order and converts each move of at least one step into marks in
        /// box rows. A change of direction starts a new column (count). top and bottom hold the
        /// highest row reached by rising marks and the lowest row reached by falling marks.
        /// </summary>
        private void CalculateSigns()
        {
            signs.Clear();
            // offsetPrice can be zero when the fallback splits a zero price range. The row
            // divisions below need a positive step.
            if (offsetPrice <= 0) return;
            if (signNum <= 1)
            {
                bool isFirstTime = true;
                int newPos = -1;
                int count = 0;
                int top = 0;
                int bottom = 0;
                float lastPx = 0;
                bool isSeeded = false;
                OXStatus newStatus = OXStatus.Down;
                for (int i = startKLinePos; i < endKLinePos; i++)
                {
                    SiDuKLineDataItem item = OXData[i];
                    if (null == item) continue;
                    // Starting values come from the first item found in the range.
                    if (!isSeeded)
                    {
                        isSeeded = true;
                        lastPx = item.ClosePx;
                        // Example: close 11.0, min 10.0 and step 0.5 give ceil(2) = row 2, so top
                        // and bottom both start at row 2.
                        newPos = (int)Math.Ceiling((item.ClosePx - OXData.MinPrice) / offsetPrice);
                        bottom = newPos;
                        top = newPos;
                    }
                    else
                    {
                        // Moves smaller than one step are skipped without updating lastPx, so
                        // small moves add up until they reach a full step.
                        float high = Math.Abs(item.ClosePx - lastPx);
                        if (high < offsetPrice)
                        {
                            continue;
                        }
                        newPos = (int)Math.Ceiling((item.ClosePx - OXData.MinPrice) / offsetPrice);
                        // An equal close counts as falling. The first qualifying move fixes the
                        // starting direction, and it stays in column 0.
                        if (lastPx >= item.ClosePx)
                        {
                            if (isFirstTime)
                            {
                                newStatus = OXStatus.Down;
                                isFirstTime = false;
                            }
                            // A reversal moves to the next column and fills from one row below the
                            // last top down to newPos. Example: top 6 and newPos 3 give O marks at
                            // rows 5, 4 and 3 in column 1.
                            if (newStatus != OXStatus.Down)
                            {
                                count++;
                                newStatus = OXStatus.Down;
                                for (int j = top - 1; j >= newPos; j--)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Down;
                                    // Columns are one offsetY wide, starting at the plot's left
                                    // edge for column 0. The value is rounded up to a whole pixel.
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    // The mark's top-left corner is row j's price line, so the
                                    // mark fills the box between rows j and j-1.
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            else
                            {
                                // A continued fall extends the column below the previous bottom.
                                // If newPos is not below bottom, no marks are added, but bottom is
                                // still reset.
                                for (int j = bottom - 1; j >= newPos; j--)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Down;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            bottom = newPos;
                        }
                        else if (lastPx < item.ClosePx)
                        {
                            if (isFirstTime)
                            {
                                newStatus = OXStatus.Up;
                                isFirstTime = false;
                            }
                            if (newStatus != OXStatus.Up)
                            {
                                count++;
                                newStatus = OXStatus.Up;
                                // A rising reversal fills upward from one row above the last
                                // bottom.
                                for (int j = bottom + 1; j <= newPos; j++)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Up;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            else
                            {
                                // Example: top 4 and newPos 6 give X marks at rows 5 and 6 in the
                                // current column.
                                for (int j = top + 1; j <= newPos; j++)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Up;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            top = newPos;
                        }
                        // Every move of at least one step becomes the new reference, even when no
                        // marks are added for it.
                        lastPx = item.ClosePx;
                    }
                }
            }
            else if (SignNum > 1)
            {
                bool isFirstTime = true;
                int newPos = -1;
                int count = 0;
                int top = 0;
                int bottom = 0;
                float lastPx = 0;
                OXStatus newStatus = OXStatus.Down;
                bool isSeeded = false;
                for (int i = startKLinePos; i < endKLinePos; i++)
                {
                    SiDuKLineDataItem item = OXData[i];
                    if (null == item) continue;
                    if (!isSeeded)
                    {
                        isSeeded = true;
                        lastPx = item.ClosePx;
                        newPos = (int)Math.Ceiling((item.ClosePx - OXData.MinPrice) / offsetPrice);
                        bottom = newPos;
                        top = newPos;
                    }
                    else
                    {
                        float high = Math.Abs(item.ClosePx - lastPx);
                        if (high < offsetPrice)
                        {
                            continue;
                        }
                        newPos = (int)Math.Ceiling((item.ClosePx - OXData.MinPrice) / offsetPrice);
                        // Example: signNum 3, top 6, bottom 3 and a fall to newPos 4 give 6-4 = 2
                        // and 3-4 = -1. Both are below 3, so nothing is added, but lastPx still
                        // moves on.
                        if (lastPx >= item.ClosePx && (top - newPos >= signNum || bottom - newPos >= signNum))
                        {
                            if (isFirstTime)
                            {
                                newStatus = OXStatus.Down;
                                isFirstTime = false;
                            }
                            if (newStatus != OXStatus.Down)
                            {
                                count++;
                                newStatus = OXStatus.Down;
                                for (int j = top - 1; j >= newPos; j--)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Down;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            else
                            {
                                for (int j = bottom - 1; j >= newPos; j--)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Down;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            bottom = newPos;
                        }
                        else if (lastPx < item.ClosePx && (newPos - bottom >= signNum || newPos - top >= signNum))
                        {
                            if (isFirstTime)
                            {
                                newStatus = OXStatus.Up;
                                isFirstTime = false;
                            }
                            if (newStatus != OXStatus.Up)
                            {
                                count++;
                                newStatus = OXStatus.Up;
                                for (int j = bottom + 1; j <= newPos; j++)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Up;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            else
                            {
                                for (int j = top + 1; j <= newPos; j++)
                                {
                                    OXSign sign = new OXSign();
                                    sign.Status = OXStatus.Up;
                                    sign.XPos = (int)Math.Ceiling(dataBounds.X + offsetY * count);
                                    sign.YPos = (int)Math.Ceiling(maxY - offsetY * j);
                                    signs.Add(sign);
                                }
                            }
                            top = newPos;
                        }
                        // Moves that miss the signNum threshold still become the reference price.
                        lastPx = item.ClosePx;
                    }
                }
            }
        }

        /// <summary>
        /// The circle is one pixel smaller than the box, which leaves a gap between neighbouring
        /// marks.
        /// </summary>
        private void DrawO(float x, float y, Graphics g)
        {
            using (Pen pen = new Pen(Color.Green, 1f))
            {
                g.DrawEllipse(pen, x, y, offsetY - 1, offsetY - 1);
            }
        }

        /// <summary>
        /// Two diagonals across the box, also one pixel short of its size.
        /// </summary>
        private void DrawX(float x, float y, Graphics g)
        {
            using (Pen pen = new Pen(Color.Red, 1f))
            {
                g.DrawLine(pen, x, y, x + offsetY - 1, y + offsetY - 1);
                g.DrawLine(pen, x, y + offsetY - 1, x + offsetY - 1, y);
            }
        }

        /// <summary>
        /// Copies items whose TradeDate lies in [startPos, endPos] into a new SiDuKLineData,
        /// tracking the high-low range. The scan stops at the first item after endPos. If no items
        /// match, both prices stay 0.
        /// </summary>
        private SiDuKLineData SetKLineData(int startPos, int endPos)
        {
            float maxPrice = 0, minPrice = 0;
            SiDuKLineData oxdata = new SiDuKLineData();
            foreach (KLineDataItem item in kLineData.Items)
            {
                if (item.TradeDate > endPos)
                {
                    break;
                }
                if (item.TradeDate >= startPos && item.TradeDate <= endPos)
                {
                    // The first matching item seeds the range. Without it, a minimum starting at 0
                    // would stay 0 for positive prices.
                    if (maxPrice == 0 && minPrice == 0)
                    {
                        maxPrice = item.HighPx;
                        minPrice = item.LastPx;
                    }
                    SiDuKLineDataItem dataItem = new SiDuKLineDataItem();
                    dataItem.HighPx = item.HighPx;
                    dataItem.LowPx = item.LowPx;
                    dataItem.OpenPx = item.OpenPx;
                    // The close price is taken from LastPx, so mark positions in CalculateSigns
                    // follow LastPx.
                    dataItem.ClosePx = item.LastPx;
                    dataItem.TradeData = item.TradeDate;
                    dataItem.TradeTime = item.GetDate();
                    oxdata.Items.Add(dataItem);
                    maxPrice = Math.Max(maxPrice, item.HighPx);
                    minPrice = Math.Min(minPrice, item.LowPx);
                }
            }
            oxdata.MaxPrice = maxPrice;
            oxdata.MinPrice = minPrice;
            return oxdata;
        }
    }

    /// <summary>
    /// One mark: its direction and the rounded pixel position of its top-left corner.
    /// CalculateSigns fills these and DrawOX reads them.
    /// </summary>
    public struct OXSign
    {
        private OXStatus oxStatus;
        private int xPos;
        private int yPos;

        public OXStatus Status
        {
            get { return oxStatus; }
            set { oxStatus = value; }
        }

        public int XPos
        {
            get { return xPos; }
            set { xPos = value; }
        }

        public int YPos
        {
            get { return yPos; }
            set { yPos = value; }
        }
    }
}
