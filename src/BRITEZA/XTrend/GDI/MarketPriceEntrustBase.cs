/*
 * Holds one side's list of price-level entrust rows (buy or sell, chosen by SalesFlag) and paints
 * them as a scrollable table under a two-line header. AddTimeItems replaces the list and raises
 * DataChanged. Each OnDraw first runs InitialBounds, which derives the title height, the number of
 * rows that fit and the visible window StartIndex..EndIndex. It then highlights CurrentIndex,
 * draws the rows and raises DataChanged again. A host view moves StartIndex and CurrentIndex
 * through the public properties between paints, and InitialBounds pulls the window back into range
 * on the next paint.
 */
namespace BRITEZA.XTrend.GDI
{
    using BRITEZA.XTrend.Controls;
    using BRITEZA.XTrend.Data;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using static BRITEZA.XTrend.Common.Custom;
    public partial class MarketPriceEntrustBase : JBoundsDiagram
    {
        /// <summary>
        /// Raised after the list is replaced and at the end of every OnDraw that completes, so a
        /// listener sees the window computed by the latest InitialBounds.
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// Rows in display order; startIndex, endIndex and currentIndex all index into this list.
        /// </summary>
        private List<DeleDetailInPriceItem> dataList = new List<DeleDetailInPriceItem>();

        /// <summary>
        /// Row last chosen through CurrentIndex or SelectedItem; ClearData leaves it as it is.
        /// </summary>
        private DeleDetailInPriceItem selectedItem;

        /// <summary>
        /// Set by InitialBounds on each paint: titleHeight is the header band above the first row,
        /// and dataBounds is the area below it.
        /// </summary>
        private RectangleF dataBounds;
        private float titleHeight;
        /// <summary>
        /// Horizontal anchor offsets from the left edge of the bounds for each column;
        /// IndexLeftMargin also serves as the title height in InitialBounds.
        /// </summary>
        const float IndexLeftMargin = 50;
        const float Price1LeftMargin = 100;
        const float TimeLeftMargin = 130;
        const float HandLeftMargin = 200;
        const float PriceLeftMargin = 320;
        const float MoneyLeftMargin = 420;
        /// <summary>
        /// Recomputed on each paint from the height. startIndex and endIndex bound the visible
        /// slice inclusively, and endIndex is -1 when the list is empty.
        /// </summary>
        private int maxRowNum = 0;
        private int startIndex = 0;
        private int endIndex = 0;
        private int currentIndex = 0;
        private bool isShowPriceBoard = false;
        /// <summary>
        /// When true, the next InitialBounds resets the window and cursor to the top; OnDraw sets
        /// it again whenever the security ID changes.
        /// </summary>
        private bool IsFirstLoad = true;

        /// <summary>
        /// Compared with "买" to pick the side, and spliced into every header string.
        /// </summary>
        private string salesFlag = string.Empty;

        public float TitleHeight
        {
            get
            {
                return this.titleHeight;
            }
        }
        public float RowHeight
        {
            get
            {
                return Style.RowHeight;
            }
        }
        public int Count
        {
            get
            {
                return this.dataList.Count;
            }
        }
        public RectangleF DataBounds
        {
            get
            {
                return this.dataBounds;
            }
        }
        public int MaxRowNum
        {
            get
            {
                return this.maxRowNum;
            }
        }
        /// <summary>
        /// The cursor is stored as given even when out of range, but SelectedItem follows it only
        /// for a valid index. Callers that overshoot and then clamp, as the view's key handling
        /// does, therefore end with the clamped row selected.
        /// </summary>
        public int CurrentIndex
        {
            get {
                return this.currentIndex;
            }
            set
            {
                this.currentIndex = value;
                if (value < this.dataList.Count && value >= 0)
                {
                    this.selectedItem = this.dataList[value];
                }
            }
        }
        /// <summary>
        /// Writes are not range-checked here; InitialBounds fits the window on the next paint.
        /// </summary>
        public int StartIndex
        {
            get
            {
                return this.startIndex;
            }
            set
            {
                this.startIndex = value;
            }
        }
        public int EndIndex
        {
            get
            {
                return this.endIndex;
            }
            set
            {
                this.endIndex = value;
            }
        }
        public DeleDetailInPriceItem SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                this.selectedItem = value;
            }
        }
        public string SalesFlag
        {
            get
            {
                return this.salesFlag;
            }
            set
            {
                this.salesFlag = value;
            }
        }
        public bool IsShowPriceBoard
        {
            get
            {
                return this.isShowPriceBoard;
            }
            set
            {
                this.isShowPriceBoard = value;
            }
        }
        public void ClearSelectedItem()
        {
        }
        public void ClearData()
        {
            this.dataList.Clear();
        }
        private bool ItemListFilter(MarketCancelDetailItem item)
        {
            if (this.salesFlag == "买")
            {
                return item.Flag == 0;
            }
            return item.Flag == 1;
        }
        /// <summary>
        /// Replaces the whole list with the rows of items, in order, then notifies listeners. The
        /// window indices are left as they were and are fitted to the new count on the next paint.
        /// </summary>
        public void AddTimeItems(DeleDetailInPrice items)
        {
            this.ClearData();
            for (int i = 0; i < items.Count; i++)
            {
                this.dataList.Add(items[i]);
            }
            if (this.DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Security ID seen on the previous paint, used to detect a switch of security.
        /// </summary>
        private string previousSecurityID = string.Empty;
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            try
            {
                // A new security restarts the view at the top: InitialBounds below sees
                // IsFirstLoad and zeroes startIndex and currentIndex.
                if (this.previousSecurityID != SED.CurrentStaticInfo.SecurityID)
                {
                    this.previousSecurityID = SED.CurrentStaticInfo.SecurityID;
                    this.IsFirstLoad = true;
                }
                // Must run before everything below, because the header, the highlight and the rows
                // all use titleHeight and the window it computes.
                InitialBounds(bounds);

                Pen pen = new Pen(Color.Red, 0.05f);
                // The header band splits at fixed fractions of titleHeight: title text at one
                // third, a rule at one half and column captions at four fifths. With titleHeight
                // 50 these fall at 16.7, 25 and 40.
                this.DrawString("委"+this.salesFlag+"明细", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 1f / 3f, StringAlignment.Near, Style.TagColor, Style.TitleFont, g);
                g.DrawLine(pen, bounds.X, bounds.Y + titleHeight * 1f / 2f, bounds.X + bounds.Width, bounds.Y + titleHeight * 1f / 2f);
                this.DrawString("序号", bounds.X + IndexLeftMargin, bounds.Y + titleHeight * 4f / 5f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                this.DrawString("委" + this.salesFlag + "价格(元)", bounds.X + TimeLeftMargin, bounds.Y + titleHeight * 4f / 5f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                this.DrawString("总委" + this.salesFlag + "量(手)", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 4f / 5f, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                this.DrawString("委" + this.salesFlag + "笔数", bounds.X + PriceLeftMargin, bounds.Y + titleHeight * 4f / 5f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                this.DrawString("总委" + this.salesFlag + "金额(元)", bounds.X + MoneyLeftMargin, bounds.Y + titleHeight * 4f / 5f, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);

                int ci;
                // Highlight only when the cursor is inside the visible window. Its slot is the
                // offset from startIndex, so currentIndex 12 with startIndex 10 paints slot 2 at
                // titleHeight + 2 * RowHeight.
                if (this.currentIndex >= this.startIndex && this.currentIndex <= this.endIndex)
                {
                    ci = this.currentIndex - this.startIndex;
                    DrawRectangle(new RectangleF(bounds.X, bounds.Y + titleHeight + ci * Style.RowHeight, bounds.Width, Style.RowHeight), Color.Blue, DrawMode.SaveOneItem, g);
                }
                this.DrawDataItems(g, bounds);
                DrawPriceBoard(g, bounds);
                // Raised on every paint so the host can resync its scroll bar with the window just
                // computed.
                if (this.DataChanged != null)
                {
                    this.DataChanged(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
        }
        private void DrawPriceBoard(Graphics g, RectangleF bounds)
        {
            try
            {
                if (!this.isShowPriceBoard)
                    return;
            }
            catch { }
        }
        /// <summary>
        /// Draws rows startIndex..endIndex, one per slot, with each text vertically centred in its
        /// slot at titleHeight + i * RowHeight + RowHeight / 2.
        /// </summary>
        private void DrawDataItems(Graphics g, RectangleF bounds)
        {
            try
            {
                // An empty list leaves endIndex at -1 and startIndex at 0, so count is 0 and
                // nothing is drawn.
                int count = endIndex - startIndex + 1;
                // Builds a fixed-point format from Style.Decimals; for example, 2 gives "{0:f2}",
                // and 12.3456 then prints as 12.35.
                string priceFormat = "{0:f" + Style.Decimals.ToString() + "}";
                if (count > 0)
                {    
                    List<DeleDetailInPriceItem> items = new List<DeleDetailInPriceItem>();
                    // GetRange throws if the window runs past the list, and the catch at the end
                    // then leaves the rows undrawn for this paint.
                    items.AddRange(this.dataList.GetRange(this.startIndex, count));
                    int noldex = this.startIndex;
                    for (int i = 0; i < items.Count; i++)
                    {
                        string bs = string.Empty;
                        // Row numbers are 1-based positions in the whole list, not in the window,
                        // so slot 0 with startIndex 10 shows 11.
                        this.DrawString((i + 1+ startIndex).ToString(),
                                 bounds.X + IndexLeftMargin,
                                 bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                        if (this.salesFlag == "买")
                        {
                            this.DrawString(string.Format(priceFormat, items[i].DPrice),
                               bounds.X + Price1LeftMargin,
                               bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                               StringAlignment.Center, Style.TagColor,

                               Style.DefaultFont, g);
                        }
                        else
                        {
                            this.DrawString(string.Format(priceFormat, items[i].DPrice),
                                          bounds.X + Price1LeftMargin,
                                          bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                          StringAlignment.Center, Style.TagColor,

                                          Style.DefaultFont, g);
                        }
                        this.DrawString(bs,
                                 bounds.X + TimeLeftMargin,
                                  bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                        // Only the first row of the list, and only when its DNum is 50 or more,
                        // shows "50以上" in place of the count; every other row shows DNum itself.
                        if ((i + 1 + startIndex) == 1 && items[i].DNum >= 50)
                        {
                            // Volume is shown divided by 100 and truncated toward zero, so 12345
                            // shows as 123.
                            this.DrawString(((int)(items[i].DVolume / 100)).ToString(),
                                 bounds.X+ HandLeftMargin+30,
                                 bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                         
                            this.DrawString("50以上",
                                 bounds.X + PriceLeftMargin,
                                  bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                        }
                        else
                        {
                            this.DrawString(((int)(items[i].DVolume / 100)).ToString(),
                                 bounds.X + HandLeftMargin + 30,
                                 bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                       
                            this.DrawString(items[i].DNum.ToString(),
                                 bounds.X + PriceLeftMargin,
                                  bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                                 StringAlignment.Far, Style.TagColor,
                                 Style.DefaultFont, g);
                        }
                        // The amount uses the full DVolume, not the divided figure, and prints
                        // with the same decimals as the price; price 10.5 and volume 2000 give
                        // 21000.
                        float price = items[i].DPrice * items[i].DVolume;
                     
                        this.DrawString(String.Format(priceFormat, price),
                            bounds.X + MoneyLeftMargin,
                            bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2,
                            StringAlignment.Far, Style.OtherColor,
                            Style.DefaultFont, g);
                        noldex++;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fits the window to the list and the height. titleHeight reuses the value 50, so with
        /// height 250 and RowHeight 20, maxRowNum is (250 - 50) / 20 = 10. A list no longer than
        /// that is shown from 0 to Count - 1. Otherwise endIndex is startIndex + 9, or Count - 1 if
        /// that would pass the end, and a short window is slid back to a full one. For example,
        /// Count 25 with startIndex 20 gives endIndex 24, then startIndex 15.
        /// </summary>
        private void InitialBounds(RectangleF bounds)
        {
            this.titleHeight = IndexLeftMargin;
            this.dataBounds = new RectangleF(bounds.X, bounds.Y + titleHeight, bounds.Width, bounds.Height - titleHeight);
            // Truncated, so a partial row at the bottom is not counted.
            this.maxRowNum = (int)((bounds.Height - this.titleHeight) / Style.RowHeight);
            if (this.IsFirstLoad)
            {
                this.startIndex = 0;
                this.currentIndex = 0;
                this.IsFirstLoad = false;
            }
            if (this.dataList.Count <= this.maxRowNum)
            {
                this.startIndex = 0;
                this.endIndex = this.dataList.Count - 1;
            }
            else
            {
                this.endIndex = this.startIndex + this.maxRowNum >= this.dataList.Count + 1 ? this.dataList.Count - 1 : this.startIndex + this.maxRowNum - 1;
            }
            // Applies only when the list can fill the window; it keeps the last page full instead
            // of leaving blank slots below the final item.
            if(this.endIndex - this.startIndex + 1 < this.maxRowNum && this.dataList.Count >= this.maxRowNum)
            {
                this.startIndex = this.endIndex - this.maxRowNum + 1;
            }
        }
    }
}
