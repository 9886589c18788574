/*
 * Draws a scrolling table of order detail rows (sequence number, time, volume in lots, price and
 * amount) under a header whose labels include the SalesFlag text. Rows arrive through
 * AddTimeItems, which appends them and raises DataChanged so the hosting view can move StartIndex,
 * CurrentIndex and its scroll bar before redrawing. Each OnDraw first calls InitialBounds, which
 * recomputes the title height, the number of rows that fit and the inclusive StartIndex..EndIndex
 * window into the row list. Only then are the highlight and the rows drawn. A change of the
 * current security ID resets the window and selection to the top on the next draw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

#region 成交明细详细数据类信息基类
namespace BRITEZA.XTrend.GDI
{
    public class MarketEntrustBase : JBoundsDiagram
    {
        #region 常量
        /// <summary>
        /// X offsets of each column's anchor, measured from bounds.X; whether text ends at, starts
        /// at or is centred on the anchor depends on the StringAlignment passed with it.
        /// IndexLeftMargin is also used as the title height in InitialBounds, so changing it moves
        /// every row down or up as well.
        /// </summary>
        private const float IndexLeftMargin = 50;
        private const float Price1LeftMargin = 100;
        private const float TimeLeftMargin = 130;
        private const float HandLeftMargin = 200;
        private const float PriceLeftMargin = 320;
        private const float MoneyLeftMargin = 450;

        #endregion

        #region 自定义事件
        /// <summary>
        /// Backing delegate for DataChanged; the Synchronized accessors lock on this instance while
        /// handlers are added or removed.
        /// </summary>
        EventHandler dataChanged;
        [field: NonSerialized]
        public event EventHandler DataChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { dataChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { dataChanged -= value; }
        }
        #endregion


        #region 自定义参数信息
        /// <summary>
        /// Area below the title where rows are drawn, recomputed on every draw.
        /// </summary>
        private RectangleF dataBounds;
        private float titleHeight;
        /// <summary>
        /// Number of whole rows that fit below the title, set by InitialBounds; it stays 0 until
        /// the first draw.
        /// </summary>
        private int maxRowNum;
        /// <summary>
        /// StartIndex and EndIndex are inclusive indices into dataList of the first and last
        /// visible rows; currentIndex is the absolute index of the highlighted row.
        /// </summary>
        private int startIndex;
        private int endIndex;
        private int currentIndex;
        private bool isShowPriceBoard;
        #endregion
        //显示当日量的数据集合
        private List<DeleDetailInTimeItem> dataList = new List<DeleDetailInTimeItem>();

        /// <summary>
        /// Set when the security ID changes; InitialBounds consumes it to put StartIndex and
        /// CurrentIndex back to 0.
        /// </summary>
        private bool IsFirstLoad = true;

        /// <summary>
        /// Text inserted into the title and every column header; the hosting view stores "买" or "卖"
        /// here.
        /// </summary>
        private string salesFlag = string.Empty;
        public float TitleHeight
        {
            get { return titleHeight; }
        }
        public float RowHeight
        {
            get { return Custom.Style.RowHeight; }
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
        public int CurrentIndex
        {
            get
            {
                return currentIndex;
            }
            set
            {
                currentIndex = value;
            }
        }
        public int StartIndex
        {
            get
            {
                return startIndex;
            }
            set
            {
                startIndex = value;
            }
        }
        public int EndIndex
        {
            get
            {
                return endIndex;
            }
            set
            {
                endIndex = value;
            }
        }
        public string SalesFlag 
        {
            get
            {
                return salesFlag;
            }
            set
            {
                salesFlag = value;
            }
        }
        public bool IsShowPriceBoard
        {
            get
            {
                return isShowPriceBoard;
            }
            set
            {
                isShowPriceBoard = value;
            }
        }
        /// <summary>
        /// Only empties the list; it raises no event and leaves the indices as they were until the
        /// next InitialBounds clamps them.
        /// </summary>
        public void ClearData()
        {
            dataList.Clear();
        }
        /// <summary>
        /// While true and rows exist, OnDraw shows a loading message instead of the rows.
        /// </summary>
        private bool isDowning = true;
        public bool IsDowning
        {
            get
            {
                return isDowning;
            }
            set
            {
                isDowning = value;
            }
        }
        private string previousSecurityID = string.Empty;
        public MarketEntrustBase()
        {
            InitializeComponent();

            isShowPriceBoard = false;
        }
        /// <summary>
        /// The security check runs before InitialBounds so that a reset takes effect in this same
        /// draw; any exception ends the draw silently with whatever was already painted.
        /// </summary>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            try
            {
                if (Custom.Data.SED.CurrentStaticInfo.SecurityID != previousSecurityID)
                {
                    previousSecurityID = Custom.Data.SED.CurrentStaticInfo.SecurityID;

                    IsFirstLoad = true;

                }
                this.InitialBounds(bounds);
                // Thin red separator drawn across the title at half its height.
                Pen p = new Pen(Color.Red, 0.05F);

                // The title sits at 1/3 of titleHeight, the separator at 1/2 and the column
                // headers at 4/5; with the 50-pixel title that is about 16.7, 25 and 40 pixels
                // below bounds.Y.
                DrawString("委" + salesFlag + "明细", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 1 / 3F, StringAlignment.Near, Custom.Style.TagColor, Custom.Style.TitleFont, g);
                g.DrawLine(p, bounds.X, bounds.Y + titleHeight * 1 / 2F, bounds.X + bounds.Width, bounds.Y + titleHeight * 1 / 2F);
                DrawString("序号", bounds.X + IndexLeftMargin, bounds.Y + titleHeight * 4 / 5F, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                DrawString("委" + salesFlag + "时间", bounds.X + TimeLeftMargin, bounds.Y + titleHeight * 4 / 5F, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                DrawString("委" + salesFlag + "量(手)", bounds.X + HandLeftMargin, bounds.Y + titleHeight * 4 / 5F, StringAlignment.Center, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                DrawString("委" + salesFlag + "价格(元)", bounds.X + PriceLeftMargin, bounds.Y + titleHeight * 4 / 5F, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                DrawString("委" + salesFlag + "金额(元)", bounds.X + MoneyLeftMargin, bounds.Y + titleHeight * 4 / 5F, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);

                // With no rows only the header is drawn, so the loading message never appears on
                // an empty list.
                if (dataList.Count > 0)
                {
                    if (isDowning)
                    {
                        float width = g.MeasureString("正在下载数据...", Custom.Style.DefaultFont).Width;
                        DrawString("正在下载数据...", (bounds.Width-width) / 2F, bounds.Height / 2F, StringAlignment.Center, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                    }
                    else
                    {
                        // The selection is highlighted only while it lies in the visible window;
                        // with StartIndex 10 and CurrentIndex 12 the third row, at titleHeight + 2
                        // × RowHeight, is tinted. It is drawn before the rows so their text stays
                        // on top.
                        if (this.currentIndex >= this.startIndex && this.currentIndex <= this.endIndex)
                        {
                            int indexForDraw = currentIndex - startIndex;
                            DrawRectangle(new RectangleF(bounds.X, bounds.Y + titleHeight + indexForDraw * Custom.Style.RowHeight, bounds.Width, Custom.Style.RowHeight), Color.Blue, DrawMode.blend, g);
                        }

                        DrawDataItems(g, bounds);
                        DrawPriceBoard(g, bounds);
                    }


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
                if (!isShowPriceBoard)//如果委买委卖价格板没打开进来
                {
                    return;
                }

            }
            catch { return; }
        }


        /// <summary>
        /// Takes the visible window with GetRange(startIndex, count); a window that runs past the
        /// list throws there, and the catch leaves no rows drawn for that frame.
        /// </summary>
        private void DrawDataItems(Graphics g, RectangleF bounds)
        {
            try
            {
                int count = endIndex - startIndex + 1;

                // Builds a fixed-decimals format from the style, e.g. Decimals 2 gives "{0:f2}"
                // and 12.5 prints as "12.50".
                string valueFormat = "{0:f" + Custom.Style.Decimals.ToString() + "}";
                if (count > 0)
                {
                    int index = startIndex;
                    List<DeleDetailInTimeItem> dataSource = new List<DeleDetailInTimeItem>();
                    dataSource.AddRange(this.dataList.GetRange(startIndex, count));

                    for (int i = 0; i < dataSource.Count; i++)
                    {
                        string tmp = string.Empty;
                        // A time whose string form is shorter than three characters is shown
                        // as-is; longer values go through Functions.Convert with the HHmmss
                        // layout.
                        tmp = dataSource[i].DTime.ToString().Length < 3 ?  dataSource[i].DTime.ToString():Functions.Convert(dataSource[i].DTime, DateTimeType.HHmmss);
                        // 序号
                        DrawString((i + 1+startIndex).ToString(), bounds.X + IndexLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                        // 委托时间
                        DrawString( tmp, bounds.X + Price1LeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Center, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                        // 委托手数
                        DrawString(Math.Round(dataSource[i].DVolume / 100F).ToString(), bounds.X + HandLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Center, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                        // A zero price marks a market order: the price column shows the 市价 label
                        // and the amount shows "--".
                        if (dataSource[i].DPrice != 0)
                        {
                            //价格
                            DrawString(string.Format(valueFormat, dataSource[i].DPrice), bounds.X + PriceLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                            // 委托金额
                            float amount = dataSource[i].DPrice * dataSource[i].DVolume ;
                            // The amount is price times the raw volume, not the rounded lots, e.g.
                            // 10.5 × 300 = 3150 prints as "3150.00" with two decimals. The volume
                            // column divides by 100 and rounds half to even, so 2450 shows 24 and
                            // 2550 shows 26.
                            DrawString(string.Format(valueFormat, amount), bounds.X + MoneyLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Far, Custom.Style.OtherColor, Custom.Style.DefaultFont, g);
                        }
                        else
                        {
                            //价格
                            DrawString("市价", bounds.X + PriceLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Far, Custom.Style.TagColor, Custom.Style.DefaultFont, g);
                            // 委托金额
                            DrawString("--", bounds.X + MoneyLeftMargin, bounds.Y + titleHeight + i * Custom.Style.RowHeight + Custom.Style.RowHeight / 2, StringAlignment.Far, Custom.Style.OtherColor, Custom.Style.DefaultFont, g);
                        }

                        index++;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Example with height 350 and RowHeight 20: maxRowNum = (350 − 50) / 20 = 15. With 10 rows
        /// the window is 0..9.
        /// </summary>
        private void InitialBounds(RectangleF bounds)
        {
            titleHeight = IndexLeftMargin;

            dataBounds = new RectangleF(bounds.X, bounds.Y + titleHeight, bounds.Width, bounds.Height - titleHeight);

            maxRowNum = (int)((bounds.Height - titleHeight) / Custom.Style.RowHeight);

            if (IsFirstLoad == true)
            {
                startIndex = 0;
                currentIndex = 0;
                IsFirstLoad = false;
            }

            if (dataList.Count <= maxRowNum)
            {
                startIndex = 0;
                endIndex = dataList.Count - 1;
            }
            else
            {
                // With 40 rows and StartIndex 5, EndIndex becomes 19. With StartIndex 30, 30 + 15
                // ≥ 41, so EndIndex is clamped to 39.
                endIndex = (startIndex + maxRowNum >= (dataList.Count + 1)) ? dataList.Count - 1 : startIndex + maxRowNum - 1;
            }

            // A window cut short at the end of the list is pulled back to a full page: in the
            // StartIndex 30 case, 39 − 30 + 1 = 10 < 15, so StartIndex becomes 39 − 15 + 1 = 25.
            if (endIndex - startIndex + 1 < maxRowNum && dataList.Count >= maxRowNum)
            {
                startIndex = endIndex - maxRowNum + 1;
            }

        }

        /// <summary>
        /// "买" selects items with Flag 0; any other salesFlag, including an empty one, selects Flag
        /// 1.
        /// </summary>
        private bool ItemListFilter(MarketCancelDetailItem item)
        {
            if (salesFlag == "买")
            {
                return item.Flag == 0;
            }
            else
            {
                return item.Flag == 1;
            }
        }
        /// <summary>
        /// Appends in arrival order with no duplicate check and raises DataChanged synchronously on
        /// the calling thread. It does not redraw; the caller does that after the handlers have
        /// adjusted the window.
        /// </summary>
        public void AddTimeItems(DeleDetailInTime items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                dataList.Add(items[i]);
            }

            if (dataChanged != null)
            {
                dataChanged(this, new EventArgs());
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
#endregion
