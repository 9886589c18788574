/*
 * Draws a scrollable table of price detail rows: the column headings, then one row per item with
 * its price, volume, inner volume and outer volume, and a two-part bar showing inner against outer
 * volume. On each repaint OnDraw saves the Graphics and bounds into fields, then calls Draw. Draw
 * copies the current items into dataList, and InitialBounds works out the title height, the row
 * capacity, the bar scale and the visible window from startIndex to endIndex. DrawDataItems then
 * renders only that window. StartIndex and CurrentIndex are shared with callers, who scroll or
 * select by setting them, and DataChanged fires after every repaint so they can read the new
 * window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 详细报价图
    /// </summary>
    public class PriceDetailTableBase : JBoundsDiagram
    {
        /// <summary>
        /// Holds a fresh copy of the price detail items, refilled on every Draw; startIndex,
        /// endIndex and currentIndex are positions in this list.
        /// </summary>
        private List<PriceDetailItem> dataList = new List<PriceDetailItem>();
        /// <summary>
        /// While true, the next InitialBounds resets startIndex and currentIndex to 0 and then
        /// clears it; OnDraw sets it again when the security changes.
        /// </summary>
        private bool IsFirstLoad = true;
        /// <summary>
        /// Security ID seen on the previous OnDraw, compared on each repaint to detect a switch to
        /// another security.
        /// </summary>
        private string previousSecurityID = String.Empty;
        #region 各个列的左边空白
        /// <summary>
        /// 比例图的最大长度
        /// </summary>
        private const float PorportionMaxSize = 80;
        /// <summary>
        /// 价格列的左边空白
        /// </summary>
        private const float PriceLeftMargin = 30;
        /// <summary>
        /// 成交量列的左边空白
        /// </summary>
        private const float VolumeLeftMargin = 110;
        /// <summary>
        /// 内盘的左边空白
        /// </summary>
        private const float InnerLeftMargin = 180;
        /// <summary>
        /// 外盘的左边空白
        /// </summary>
        private const float OuterLeftMargin = 250;
        /// <summary>
        /// 比例的左边空白
        /// </summary>
        private const float ProportionLeftMargin = 300;
        #endregion

        /// <summary>
        /// 数据改变时发生
        /// </summary>
        public event EventHandler DataChanged;

        #region 属性
        /// <summary>
        /// 顶部高度
        /// </summary>
        public float TitleHeight
        {
            get
            {
                // Stays 0 until InitialBounds has run during a draw.
                return this.titleHeight;
            }
        }

        /// <summary>
        /// 行高
        /// </summary>
        public float RowHeight
        {
            get { return Style.RowHeight; }
        }

        /// <summary>
        /// 数据项的数量
        /// </summary>
        public int Count
        {
            get
            {
                return this.dataList.Count;
            }
        }

        /// <summary>
        /// 数据显示区域
        /// </summary>
        public RectangleF DataBounds
        {
            get
            {
                return dataBounds;
            }
        }

        /// <summary>
        /// 能显示的最大行数
        /// </summary>
        public int MaxRowNum { get { return maxRowNum; } }
        #endregion

        #region 当前数据
        /// <summary>
        /// Recomputed by InitialBounds on every Draw, so these values reflect the most recent
        /// repaint.
        /// </summary>
        private RectangleF dataBounds;
        private float titleHeight;
        private int maxRowNum;
        /// <summary>
        /// Largest inner plus outer volume over the whole list, so bars in every row share one
        /// scale; 0 for an empty list.
        /// </summary>
        private float maxProportion;
        /// <summary>
        /// Hold OnDraw's arguments so the parameterless Draw can use them; until OnDraw runs, g is
        /// null and bounds is empty.
        /// </summary>
        private Graphics g;
        private RectangleF bounds;

        /// <summary>
        /// List position shown in the top row; callers scroll by setting it, and InitialBounds may
        /// shift it so the window stays inside the list.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// 开始索引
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

        /// <summary>
        /// Recomputed from startIndex on every draw, so a value set here lasts only until the next
        /// Draw.
        /// </summary>
        private int endIndex;
        /// <summary>
        /// 结束索引
        /// </summary>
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

        /// <summary>
        /// Selected list position; it is highlighted only while it lies between startIndex and
        /// endIndex.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// 当前索引
        /// </summary>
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
        #endregion

        #region 绘图
        /// <summary>
        /// 绘制该图
        /// </summary>
        public void Draw()
        {
            this.dataList.Clear();
            this.dataList.AddRange(SED.PriceDetail.Items);
            // Must run before anything is drawn, because it sets titleHeight, the window indexes
            // and the bar scale that the following lines use.
            InitialBounds(this.bounds);
            DrawString("价格", this.bounds.X + PriceLeftMargin, this.bounds.Y + this.titleHeight / 2, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
            DrawString("成交量（手）", this.bounds.X + VolumeLeftMargin, this.bounds.Y + this.titleHeight / 2, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
            DrawString("内盘", this.bounds.X + InnerLeftMargin, this.bounds.Y + this.titleHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            DrawString("外盘", this.bounds.X + OuterLeftMargin, this.bounds.Y + this.titleHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
            DrawString("比例", this.bounds.X + ProportionLeftMargin, this.bounds.Y + this.titleHeight / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
            // Separator under the heading band, spanning the full width.
            DrawHLine(this.bounds.Y + this.titleHeight, this.bounds.X, this.bounds.X + this.bounds.Width, 1, Style.ForeColor, DashStyle.Solid, g);
            // With no items the headings and separator are still drawn, but there is no selection
            // or rows.
            if (dataList.Count <= 0) return;
            #region 绘制被选中的行
            if (this.currentIndex >= this.startIndex && this.currentIndex <= this.endIndex)
            {
                // Converts the list position to a row on screen, e.g. startIndex 10 and
                // currentIndex 13 give row 3, the fourth row under the title. The XOR rectangle is
                // drawn before the row text.
                int index = this.currentIndex - this.startIndex;
                DrawRectangle(new RectangleF(this.bounds.X, this.bounds.Y + this.titleHeight + index * Style.RowHeight, this.bounds.Width, Style.RowHeight), Color.Blue, DrawMode.XorPen, g);
            }
            #endregion
            DrawDataItems(g, bounds);
        }

        /// <summary>
        /// 在指定图形绘制图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // A new security sets IsFirstLoad, so the next InitialBounds returns the window and
            // selection to the top.
            if (SED.CurrentStaticInfo.SecurityID != this.previousSecurityID)
            {
                this.previousSecurityID = SED.CurrentStaticInfo.SecurityID;
                this.IsFirstLoad = true;
            }
            this.g = g;
            this.bounds = bounds;
            Draw();
            // Raised after every repaint, even when the data did not change, so listeners read
            // Count, StartIndex, EndIndex and MaxRowNum as this draw left them.
            if (DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 绘制数据项
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        private void DrawDataItems(Graphics g, RectangleF bounds)
        {
            // Number of visible rows; the window indexes come from InitialBounds, which keeps them
            // inside dataList for GetRange below.
            int number = this.endIndex - this.startIndex + 1;
            if (number <= 0) return;
            // Each price is coloured by comparison with the previous close.
            float prevPrice = SED.CurrentStaticInfo.PrevClosePx;
            Color color = Style.EqualColor;
            List<PriceDetailItem> priceDetailData = new List<PriceDetailItem>();
            priceDetailData = dataList.GetRange(this.startIndex, number);
            // Builds a composite format from the configured decimals, e.g. Decimals 2 gives
            // "{0:f2}", so 12.3 shows as 12.30.
            string priceFormat = "{0:f" + Style.Decimals.ToString() + "}";
            for (int i = 0; i < number; i++)
            {
                PriceDetailItem item = priceDetailData[i];
                // Above the previous close uses the up colour, below uses the down colour, and
                // equal uses the neutral colour.
                switch (item.Price.CompareTo(prevPrice))
                {
                    case 1:
                        color = Style.UpColor;
                        break;
                    case -1:
                        color = Style.DownColor;
                        break;
                    case 0:
                        color = Style.EqualColor;
                        break;
                }
                DrawString(string.Format(priceFormat, priceDetailData[i].Price), this.bounds.X + PriceLeftMargin, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Center, color, Style.DefaultFont, g);
                // Volumes are shown with no decimals and right-aligned at their column's x offset.
                DrawString(string.Format("{0:f0}", priceDetailData[i].Volumn), this.bounds.X + VolumeLeftMargin, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                DrawString(string.Format("{0:f0}", priceDetailData[i].InnerVolume), this.bounds.X + InnerLeftMargin, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.DownColor, Style.DefaultFont, g);
                DrawString(string.Format("{0:f0}", priceDetailData[i].OuterVolume), this.bounds.X + OuterLeftMargin, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 2, StringAlignment.Far, Style.UpColor, Style.DefaultFont, g);
                // When every inner plus outer sum is 0, no bars are drawn, which also avoids
                // dividing by zero.
                if (this.maxProportion > 0)
                {
                    // The inner bar starts at the ratio column and the outer bar continues from
                    // its right end. For example, with maxProportion 200, inner 50 and outer 100
                    // give widths 20 and 40, so 60 of the 80 pixels; the row holding the maximum
                    // sum fills all 80.
                    RectangleF innerProportionRec = new RectangleF(bounds.X + ProportionLeftMargin, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 3, PorportionMaxSize * priceDetailData[i].InnerVolume / this.maxProportion, Style.RowHeight / 2);
                    RectangleF OuterProportionRec = new RectangleF(innerProportionRec.X + innerProportionRec.Width, this.bounds.Y + titleHeight + i * Style.RowHeight + Style.RowHeight / 3, PorportionMaxSize * priceDetailData[i].OuterVolume / this.maxProportion, Style.RowHeight / 2);
                    DrawRectangle(innerProportionRec, Style.DownColor, DrawMode.XorPen, g);
                    DrawRectangle(OuterProportionRec, Style.UpColor, DrawMode.XorPen, g);
                }
            }
        }
        #endregion

        #region 工具
        /// <summary>
        /// 初始化 数据边界 最大行数 开始索引 结束索引
        /// </summary>
        /// <param name="bounds"></param>
        private void InitialBounds(RectangleF bounds)
        {
            // The title band height takes the same value as the price column margin, 30.
            this.titleHeight = PriceLeftMargin;
            this.dataBounds = new RectangleF(bounds.X, bounds.Y + this.titleHeight, bounds.Width, bounds.Height - this.titleHeight);
            // Whole rows that fit below the title, e.g. height 330, title 30 and row height 20
            // give 15.
            this.maxRowNum = (int)((bounds.Height - titleHeight) / Style.RowHeight);
            this.maxProportion = GetMaxProportion();
            if (this.IsFirstLoad)
            {
                this.startIndex = 0;
                this.currentIndex = 0;
                this.IsFirstLoad = false;
            }
            // More items than rows: the window runs from startIndex for maxRowNum rows, cut at the
            // last item.
            if (dataList.Count > maxRowNum)
            {
                // E.g. 50 items, 20 rows, startIndex 40: 40 + 20 > 50, so endIndex is 49.
                this.endIndex = this.startIndex + this.maxRowNum > this.dataList.Count ? this.dataList.Count - 1 : this.startIndex + this.maxRowNum - 1;
            }
            else
            {
                // Everything fits, so scrolling is cancelled and every item is shown.
                this.startIndex = 0;
                this.endIndex = dataList.Count - 1;
            }
            // Fills the window when it ends short of a full page; continuing the example, 10
            // visible rows is fewer than 20, so startIndex becomes 30 and rows 30 to 49 are shown.
            if (this.endIndex - this.startIndex + 1 < this.maxRowNum && dataList.Count >= maxRowNum)
            {
                this.startIndex = this.endIndex - this.maxRowNum + 1;
            }
        }

        /// <summary>
        /// 取数据项中外盘和内盘总和的最大值
        /// </summary>
        /// <returns></returns>
        private float GetMaxProportion()
        {
            // Linear scan for the largest inner plus outer volume; an empty list yields 0, which
            // turns the bars off.
            if (dataList.Count > 0)
            {
                float result = dataList[0].InnerVolume + dataList[0].OuterVolume;
                for (int i = 1; i < dataList.Count; i++)
                {
                    if (result < dataList[i].InnerVolume + dataList[i].OuterVolume)
                    {
                        result = dataList[i].InnerVolume + dataList[i].OuterVolume;
                    }
                }
                return result;
            }
            return 0;
        }
        #endregion
    }
}
