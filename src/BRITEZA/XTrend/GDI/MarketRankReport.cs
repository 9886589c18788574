/*
 * Paints a grid of twelve ranking panels, three across and four down, each drawn by a RankReport
 * for one RankingType, and tracks one focused row in one focused panel. Panels are numbered 1 to
 * 12 left to right, top to bottom. GetRankingTypeByModuleNum, the click mapping in OnMouseClick
 * and the panel loop in OnDraw all use that same order. OnMouseClick only records focusModule and
 * focusRow from a point. OnDraw clamps the row, looks up the focused stock code in Custom.Data for
 * securityExchange, highlights the row, outlines its panel, then draws all panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class MarketRankReport : BRITEZA.XTrend.GDI.JBoundsDiagram
    {
        #region Public Variable
        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }
        public byte SecuritySubType
        {
            get { return securitySubType; }
            set { securitySubType = value; }
        }
        public int FocusModule
        {
            get { return focusModule; }
            set { focusModule = value; }
        }
        /// <summary>
        /// A 1-based row within the focused panel. Out-of-range values are accepted here because
        /// OnDraw clamps them to 1..totalRowNum.
        /// </summary>
        public int FocusRow
        {
            get { return focusRow; }
            set { focusRow = value; }
        }
        /// <summary>
        /// Overwritten on every OnDraw from the panel height, so a value set here lasts only until
        /// the next paint.
        /// </summary>
        public int TotalRowNum
        {
            get { return totalRowNum; }
            set { totalRowNum = value; }
        }
        /// <summary>
        /// Null until a paint finds a stock at the focused row.
        /// </summary>
        public string FocusStockCode
        {
            get { return focusStockCode; }
        }
        #endregion
        public MarketRankReport()
            : base()
        {
        }
        /// <summary>
        /// Maps module numbers 1 to 12 to ranking types in panel order; 0, negatives and anything
        /// above 12 give RankingType.UnKnown.
        /// </summary>
        public RankingType GetRankingTypeByModuleNum(int moduleNum)
        {
            switch (moduleNum)
            {
                case 1:
                    return RankingType.Value;
                case 2:
                    return RankingType.Amount;
                case 3:
                    return RankingType.Volume;
                case 4:
                    return RankingType.FailUp;
                case 5:
                    return RankingType.Upping;
                case 6:
                    return RankingType.High;
                case 7:
                    return RankingType.Low;
                case 8:
                    return RankingType.TryHighOut;
                case 9:
                    return RankingType.TryLowOut;
                case 10:
                    return RankingType.Downing;
                case 11:
                    return RankingType.FailDown;
                case 12:
                    return RankingType.Limited;
                default:
                    return RankingType.UnKnown;
            }
        }
        public void OnMouseClick(int x, int y, Rectangle controlBounds)
        {
            // Width / 3 and Height / 4 are integer divisions on the int sizes, so a 1000-pixel
            // width gives panels 333 wide.
            float itemWidth = controlBounds.Width / 3;
            float itemHeight = controlBounds.Height / 4;

            // The module is the 1-based column plus three times the zero-based row. With a 900 by
            // 800 control, a click at (450, 470) is column 2, row 3, so module 8.
            int moduleX = (int)(x / itemWidth + 1);
            int moduleY = (int)(y / itemHeight + 1);
            focusModule = (moduleY - 1) * 3 + moduleX;

            float relativeX = (moduleX - 1) * itemWidth;
            float relativeY = (moduleY - 1) * itemHeight;
            // The row is the offset from the panel's top in whole RowHeights. Continuing the
            // example with RowHeight 20, (470 - 400) / 20 truncates to 3. A click in the first
            // RowHeight gives 0, which OnDraw raises to 1.
            focusRow = (int)((y - relativeY) / Style.RowHeight);
        }
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // colNum counts panel rows (4) and rowNum counts panel columns (3), as their use in
            // the divisions below shows.
            int colNum = 4;
            int rowNum = 3;
            float itemHeight = bounds.Height / colNum;
            float itemWidth = bounds.Width / rowNum;
            // Counts the rows that fit in a panel: panel height less 1.5 rows and TextSpace, in
            // RowHeights, rounded to nearest by Convert.ToInt32 and capped at 10. With panel
            // height 200, RowHeight 20 and TextSpace 4, (200 - 30 - 4) / 20 = 8.3 gives 8.
            totalRowNum = Convert.ToInt32((bounds.Height / colNum - 1.5f * Style.RowHeight - Style.TextSpace) / Style.RowHeight) > 10 ? 10 : Convert.ToInt32((bounds.Height / colNum - 1.5f * Style.RowHeight - Style.TextSpace) / Style.RowHeight);
			
            // The upper bound is applied first, so if totalRowNum is below 1 the row still ends at
            // 1.
            if (focusRow > totalRowNum)
            {
                focusRow = totalRowNum;
            }

            if (focusRow < 1)
            {
                focusRow = 1;
            }
            // focusRow is 1-based, hence Items[focusRow - 1]; a module outside 1..12 looks up
            // RankingType.UnKnown.
            // A ranking with fewer rows than focusRow (none before the first reply) has no focused stock.
            SingleRankingItem[] focusItems = BRITEZA.XTrend.Common.Custom.Data[securityExchange].MarketRanking[GetRankingTypeByModuleNum(focusModule)].Items;
            focusStockCode = focusRow <= focusItems.Length ? focusItems[focusRow - 1].SecurityID : null;

            PointF point = new PointF();
            float relativeBaseOnScreenY = 0f;
            // Row 1 of the highlight starts one RowHeight below its panel's top, and
            // relativeBaseOnScreenY keeps that top for the outline. Module 8 with focusRow 3 puts
            // the row at X + itemWidth, Y + 2 * itemHeight + 3 * RowHeight. A module outside 1..12
            // leaves both at zero.
            switch (focusModule)
            {
                case 1:
                    point.X = bounds.X;
                    point.Y = bounds.Y + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y;
                    break;
                case 2:
                    point.X = bounds.X + itemWidth;
                    point.Y = bounds.Y + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y;
                    break;
                case 3:
                    point.X = bounds.X + 2 * itemWidth;
                    point.Y = bounds.Y + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y;
                    break;
                case 4:
                    point.X = bounds.X;
                    point.Y = bounds.Y + itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + itemHeight;
                    break;
                case 5:
                    point.X = bounds.X + itemWidth;
                    point.Y = bounds.Y + itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + itemHeight;
                    break;
                case 6:
                    point.X = bounds.X + 2 * itemWidth;
                    point.Y = bounds.Y + itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + itemHeight;
                    break;
                case 7:
                    point.X = bounds.X;
                    point.Y = bounds.Y + 2 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 2 * itemHeight;
                    break;
                case 8:
                    point.X = bounds.X + itemWidth;
                    point.Y = bounds.Y + 2 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 2 * itemHeight;
                    break;
                case 9:
                    point.X = bounds.X + 2 * itemWidth;
                    point.Y = bounds.Y + 2 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 2 * itemHeight;
                    break;
                case 10:
                    point.X = bounds.X;
                    point.Y = bounds.Y + 3 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 3 * itemHeight;
                    break;
                case 11:
                    point.X = bounds.X + itemWidth;
                    point.Y = bounds.Y + 3 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 3 * itemHeight;
                    break;
                case 12:
                    point.X = bounds.X + 2 * itemWidth;
                    point.Y = bounds.Y + 3 * itemHeight + focusRow * Style.RowHeight;
                    relativeBaseOnScreenY = bounds.Y + 3 * itemHeight;
                    break;
            }
            DrawRectangle(new RectangleF(point.X, point.Y, itemWidth, Style.RowHeight),
                Style.HotColor, DrawMode.SaveOneItem, g);
            // Outlines the whole focused panel, inset by one pixel on each side.
            DrawRectangle(new RectangleF(point.X + 1, relativeBaseOnScreenY + 1, itemWidth - 2, itemHeight - 2), Style.HotColor, DrawMode.DrawEdge, g);
            List<RankReport> rankReports = new List<RankReport>();
            // i walks panel rows and j walks columns, so rankReports.Count after each Add is the
            // 1-based module number. It therefore picks the same ranking type as
            // GetRankingTypeByModuleNum.
            for (int i = 0; i < colNum; i++)
            {
                for (int j = 0; j < rowNum; j++)
                {
                    RankReport item = new RankReport();
                    item.SecurityExchange = securityExchange;
                    rankReports.Add(item);
                    switch (rankReports.Count)
                    {
                        case 1:
                            item.RankingType = RankingType.Value;
                            break;
                        case 2:
                            item.RankingType = RankingType.Amount;
                            break;
                        case 3:
                            item.RankingType = RankingType.Volume;
                            break;
                        case 4:
                            item.RankingType = RankingType.FailUp;
                            break;
                        case 5:
                            item.RankingType = RankingType.Upping;
                            break;
                        case 6:
                            item.RankingType = RankingType.High;
                            break;
                        case 7:
                            item.RankingType = RankingType.Low;
                            break;
                        case 8:
                            item.RankingType = RankingType.TryHighOut;
                            break;
                        case 9:
                            item.RankingType = RankingType.TryLowOut;
                            break;
                        case 10:
                            item.RankingType = RankingType.Downing;
                            break;
                        case 11:
                            item.RankingType = RankingType.FailDown;
                            break;
                        case 12:
                            item.RankingType = RankingType.Limited;
                            break;
                    }
                    // Each panel gets the cell at column j, row i, sized with the same itemWidth
                    // and itemHeight used for the highlight.
                    item.Draw(g, new RectangleF(bounds.X + itemWidth * j, bounds.Y + itemHeight * i, itemWidth, itemHeight));
                }
            }
        }
        #region Private Variable
        /// <summary>
        /// Focus starts on the first row of module 1.
        /// </summary>
        private int focusModule = 1;
        private int focusRow = 1;
        private int totalRowNum = 10;
        private string focusStockCode;
        /// <summary>
        /// Index into Custom.Data for the focused stock lookup, also passed to every RankReport.
        /// </summary>
        private byte securityExchange;
        private byte securitySubType;
        #endregion
    }
}
