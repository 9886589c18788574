/*
 * Draws a scrolling table of cancelled orders for the current security, keeping only the side
 * chosen by SalesFlag. On each OnDraw the item list is rebuilt from Data.SED.MarketCancelDetail
 * and filtered. InitialBounds then sizes the title band and the row count and clamps the visible
 * window startIndex..endIndex, and DrawDataItems paints that window. A change of security resets
 * the window and selection to the top. StartIndex, EndIndex and CurrentIndex are public so a
 * caller can scroll or select; the next draw re-clamps the window, and DataChanged fires after
 * each draw that has rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
   using static BRITEZA.XTrend.Common.Custom;
   public class MarketCancelTableBase : JBoundsDiagram
    {
        /// <summary>
        /// Rebuilt from scratch on every draw; it holds only the items passing ItemListFilter, in
        /// source order.
        /// </summary>
        List<MarketCancelDetailItem> dataList = new List<MarketCancelDetailItem>();

        /// <summary>
        /// X offsets from bounds.X for each column's anchor point; IndexLeftMargin also serves as
        /// the title band height in InitialBounds.
        /// </summary>
        private const float IndexLeftMargin = 50;
        private const float TimeLeftMargin = 130;
        private const float HandLeftMargin = 200;
        private const float PriceLeftMargin = 320;
        private const float MoneyLeftMargin = 400;

        public event EventHandler DataChanged;
        /// <summary>
        /// When true, the next InitialBounds sets startIndex and currentIndex back to 0; it starts
        /// true and is set again whenever the security changes.
        /// </summary>
        private bool IsFirstLoad = true;
        private string salesFlag = string.Empty;
        private RectangleF dataBounds;
        private float titleHeight;
        /// <summary>
        /// Number of whole rows that fit below the title band, recomputed on every draw.
        /// </summary>
        private int maxRowNum;
        /// <summary>
        /// startIndex and endIndex are inclusive indexes into the filtered list that give the rows
        /// on screen.
        /// </summary>
        private int startIndex;
        private int endIndex;
        /// <summary>
        /// Selected row as an index into the filtered list; it is highlighted only while it lies
        /// inside the visible window.
        /// </summary>
        private int currentIndex;

        /// <summary>
        /// Compared with the current security on each draw to detect a switch.
        /// </summary>
        private string previousSecurityID = string.Empty;

        public float TitleHeight
        {
            get { return titleHeight; }
        }

        public float RowHeight
        { 
            get { return Style.RowHeight; } 
        }

        public int Count
        {
            get { return dataList.Count; }
        }

        public RectangleF DataBounds
        {
            get { return dataBounds; }
        }

        public int MaxRowNum
        {
            get { return maxRowNum; }
        }

        /// <summary>
        /// Not range-checked here; a value outside startIndex..endIndex simply draws no highlight.
        /// </summary>
        public int CurrentIndex
        {
            get { return currentIndex; }
            set { currentIndex = value; }
        }

        /// <summary>
        /// Read by InitialBounds as the scroll anchor on the next draw, which may move it so the
        /// window stays full.
        /// </summary>
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }

        public int EndIndex
        {
            get { return endIndex; }
            set { endIndex = value; }
        }

        public string SalesFlag
        {
            get { return salesFlag; }
            set { salesFlag = value; }
        }

        /// <summary>
        /// Keeps items with Flag 0 when salesFlag equals the literal below, and items with Flag 1
        /// for any other value, including the empty default.
        /// </summary>
        private bool ItemListFilter(MarketCancelDetailItem item)
        {
            if (salesFlag == "买")
            {
                if (item.Flag == 0)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                if (item.Flag == 1)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // Filtering must finish before InitialBounds runs, because it sizes the window from
            // dataList.Count.
            dataList.Clear();
            dataList.AddRange(Data.SED.MarketCancelDetail.Items);
            dataList = dataList.FindAll(ItemListFilter);

            // Switching securities sets IsFirstLoad so the window and selection start again at the
            // top.
            if (Data.SED.CurrentStaticInfo.SecurityID != previousSecurityID)
            {
                previousSecurityID = Data.SED.CurrentStaticInfo.SecurityID;
                IsFirstLoad = true;
            }

            InitialBounds(bounds);

            // Title layout: the caption sits at one third of the band height, a red rule at one
            // half, and the column headers at four fifths.
            Pen pen = new Pen(Color.Red, 0.05f);
            this.DrawString("撤" + salesFlag + "明细", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 1 / 3, StringAlignment.Near, Style.TagColor, Style.TitleFont, g);
            g.DrawLine(pen, bounds.X, bounds.Y + titleHeight / 2, bounds.X + bounds.Width, bounds.Y + titleHeight / 2);
            this.DrawString("序号", bounds.X + IndexLeftMargin, bounds.Y + titleHeight * 4 / 5, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            this.DrawString("撤" + salesFlag + "时间", bounds.X + TimeLeftMargin, bounds.Y + titleHeight * 4 / 5, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            this.DrawString("委" + salesFlag + "量(股)", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 4 / 5, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
            this.DrawString("委" + salesFlag + "价格", bounds.X + PriceLeftMargin, bounds.Y + titleHeight * 4 / 5, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            this.DrawString("委" + salesFlag + "金额", bounds.X + MoneyLeftMargin, bounds.Y + titleHeight * 4 / 5, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);

            // With no rows, only the headers are drawn and DataChanged is not raised.
            if (dataList.Count <= 0)
            {
                return;
            }
            else
            {
                if (currentIndex >= startIndex && currentIndex <= endIndex)
                {
                    // Row offset inside the window; e.g. currentIndex 12 with startIndex 10
                    // highlights the third row.
                    int x = currentIndex - startIndex;
                    this.DrawRectangle(new RectangleF(bounds.X, bounds.Y + titleHeight + x * Style.RowHeight, bounds.Width, Style.RowHeight), Color.Blue, DrawMode.Transparent, g);
                }
                DrawDataItems(g, bounds);

                // Raised after every draw with data, so listeners can read the freshly clamped
                // indexes and Count.
                if (DataChanged != null)
                {
                    DataChanged(this, new EventArgs());
                }
            }

        }

        /// <summary>
        /// Paints rows startIndex..endIndex, showing the time only on the first row of a run of
        /// equal times and a running ordinal (2, 3, ...) on the following rows of that run.
        /// </summary>
        private void DrawDataItems(Graphics g, RectangleF bounds)
        {
            int length = endIndex - startIndex + 1;
            // E.g. Style.Decimals 2 gives "{0:f2}", which is used for size, price and amount
            // alike.
            string format = "{0:f" + Style.Decimals.ToString() + "}";
            // length is 0 when the list is empty, since endIndex is then -1.
            if (length > 0)
            {
                List<MarketCancelDetailItem> dataItems = new List<MarketCancelDetailItem>();
                dataItems.AddRange(dataList.GetRange(startIndex, length));

                // Replays the runs of equal times over the rows before startIndex so that a run
                // crossing the top of the window continues its count; e.g. times 930, 930, 930
                // with startIndex 2 leave time 930 and count 2, so row 2 shows 3.
                int time = dataList[0].Time;
                int sameTimeDataNum = 1;
                for (int i = 1; i < startIndex; i++)
                {
                    if (dataList[i].Time == time)
                    {
                        sameTimeDataNum++;
                    }
                    else
                    {
                        time = dataList[i].Time;
                        sameTimeDataNum = 1;
                    }
                }

                int index = startIndex;
                for (int i = 0; i < length; i++)
                {
                    string showTime = string.Empty;
              
                    // The very first item always shows its time, and time and sameTimeDataNum
                    // already match it from the setup above; values of fewer than three digits are
                    // shown raw, and longer ones go through Functions.Convert as hour and minute.
                    if (startIndex == 0 && i == 0)
                        showTime = dataItems[i].Time.ToString().Length < 3 ? dataItems[i].Time.ToString() : 
                            Functions.Convert(dataItems[i].Time, DateTimeType.HourMinute);
                    else
                    {
                        // A row whose time matches the previous row shows the incremented count
                        // instead of the time.
                        if (dataItems[i].Time == time)
                        {
                            sameTimeDataNum++;
                          showTime = sameTimeDataNum.ToString();
                        }
                        else
                        {
                         // A new time restarts the run at 1 and becomes the value the next rows
                         // are compared with.
                         sameTimeDataNum = 1;
                          time = dataItems[i].Time;
                         showTime =  dataItems[i].Time.ToString().Length < 3 ? 
                             dataItems[i].Time.ToString() : Functions.Convert(dataItems[i].Time, DateTimeType.HourMinute);
                        }
                    }
                    // Each row's text is centered vertically in its slot: y is the top plus
                    // titleHeight plus i*RowHeight plus RowHeight/2.
                    this.DrawString(index.ToString(), bounds.X + IndexLeftMargin, 
                        bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                    this.DrawString(showTime, bounds.X + TimeLeftMargin,
                     bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                    this.DrawString(string.Format(format, dataItems[i].CancelSize), bounds.X + HandLeftMargin,
                     bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                    this.DrawString(string.Format(format, dataItems[i].OrderPrice), bounds.X + PriceLeftMargin,
                       bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);

                    // Amount is size times 100 times price; e.g. size 5 at price 10.5 gives 5250.
                    float money = dataItems[i].CancelSize * 100 * dataItems[i].OrderPrice;
                    this.DrawString(string.Format(format, money), bounds.X + MoneyLeftMargin,
                       bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g);

                    index++;
                }

            }

        }

        /// <summary>
        /// Computes the title band and row capacity, then clamps the visible window to the filtered
        /// list.
        /// </summary>
        private void InitialBounds(RectangleF bounds)
        {
            titleHeight = IndexLeftMargin;
            dataBounds = new RectangleF(bounds.X, bounds.Y + titleHeight, bounds.Width, bounds.Height - titleHeight);

            // E.g. height 250 and RowHeight 20 give (250 - 50) / 20 = 10 rows.
            maxRowNum = (int)((bounds.Height - titleHeight) / Style.RowHeight);

            if (IsFirstLoad)
            {
                startIndex = 0;
                currentIndex = 0;
                IsFirstLoad = false;
            }

            // When everything fits, the window covers the whole list.
            if (dataList.Count <= maxRowNum)
            {
                startIndex = 0;
                endIndex = dataList.Count - 1;
            }
            else
            {
                // Otherwise the end stops at the last item or after maxRowNum rows; e.g. with 25
                // items, 10 rows and startIndex 20, 30 >= 26 gives endIndex 24, while startIndex 5
                // gives endIndex 14.
                endIndex = startIndex + maxRowNum >= dataList.Count + 1 ? dataList.Count - 1 : startIndex + maxRowNum - 1;
            }

            // A short window at the end of the list is pulled back so it stays full; in the case
            // above startIndex becomes 24 - 10 + 1 = 15.
            if ((endIndex - startIndex + 1) < maxRowNum && dataList.Count >= maxRowNum)
            {
                startIndex = endIndex - maxRowNum + 1;
            }
        }

    }
}
