/*
 * Draws an intraday chart in one pass per repaint. OnDraw reads the minute data for TradeDate,
 * writes the title row and splits the area into price, volume and optional indicator frames; the
 * nested MPrice, MVolume and MGuide diagrams then scale and draw into them. All three share the
 * chart's XYStatus, whose window SetWindow derives from ShowH, so they cover the same data
 * positions. DrawMarks places the marker data on the price frame and hands the points and texts to
 * MInfo, which OnDrawActiveObjects draws. Mouse moves that change the pointed position raise
 * XYStatusChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using DrawMode = BRITEZA.XTrend.GDI.DrawMode;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 分时图（当日或 TradeDate 所指的历史日）：标题行、价格区（最新价、均价，昨收居中；可加委买均价线）、
    /// 成交量区，ShowGuide 时下面再加分时指标区。ShowH 时从 9:15 集合竞价画起（数据位置 0），
    /// 否则从 9:30 起（位置 10）。快赢的资金异动（JhjjYdData）和股票池（TransactionShares）在价格线上
    /// 标点，鼠标停在点上显示说明；NewTransactionShares 的成交在价位上标小三角。
    /// 鼠标移动时发出 XYStatusChanged。
    /// </summary>
    public class MChart : JDataXYChart
    {
        /// <summary>
        /// 集合竞价所占的数据位置数（9:15 至 9:24）
        /// </summary>
        private const int AuctionSlots = 10;

        /// <summary>
        /// Passed unchanged to CurrentMinuteData, MPrice and MGuide; a non-zero value is also shown
        /// beside the name in the title row.
        /// </summary>
        private int tradeDate = 0;
        private bool showGuide = false;
        private bool showH = false;
        private bool delegatePrice = false;
        private bool delegateVolume = false;
        /// <summary>
        /// drawInfos and dotRect only control the outline OnDraw draws; it appears only when
        /// drawInfos is set and dotRect is not empty.
        /// </summary>
        private bool drawInfos = false;
        private Rectangle dotRect = Rectangle.Empty;
        private FSYDData jhjjYdData = null;
        private NewTransactionShares newTransactionShares = null;
        private StockPool2 transactionShares = null;

        /// <summary>
        /// The diagrams and the two extra frames are owned by this chart and disposed with it; the
        /// price diagram draws into the base XYFrame.
        /// </summary>
        private MPrice price = new MPrice();
        private MVolume volume = new MVolume();
        private MGuide guide = new MGuide();
        private XYFrame volumeFrame = new XYFrame();
        private XYFrame guideFrame = new XYFrame();
        /// <summary>
        /// Created in the constructor because it needs this chart; DrawMarks replaces its frame,
        /// points and texts on every OnDraw.
        /// </summary>
        private MInfo info;

        public MChart()
        {
            info = new MInfo(this);
            // There are 251 data positions: 10 auction positions followed by 241 from 9:30. This
            // must be set before SetWindow, which derives the window from it.
            XYStatus.Count = 251;
            SetWindow();
        }

        /// <summary>
        /// 鼠标所指的数据位置变了
        /// </summary>
        public event EventHandler<JEventArgs<XYStatus>> XYStatusChanged;

        /// <summary>
        /// 交易日（yyyyMMdd），0 为当日
        /// </summary>
        public int TradeDate
        {
            get { return tradeDate; }
            // Setting TradeDate, ShowGuide, DelegatePrice, DelegateVolume or DrawInfos only stores
            // the value; the change shows on the next draw.
            set { tradeDate = value; }
        }

        /// <summary>
        /// 是否显示分时指标区
        /// </summary>
        public bool ShowGuide
        {
            get { return showGuide; }
            set { showGuide = value; }
        }

        /// <summary>
        /// 是否显示集合竞价时段
        /// </summary>
        public bool ShowH
        {
            get { return showH; }
            set
            {
                showH = value;
                // ShowH resets the window at once but does not redraw by itself.
                SetWindow();
            }
        }

        /// <summary>
        /// 是否在价格区画委买均价线
        /// </summary>
        public bool DelegatePrice
        {
            get { return delegatePrice; }
            set { delegatePrice = value; }
        }

        /// <summary>
        /// 是否按买卖方向给成交量着色（价格上行的一分钟用上涨色，下行的用下跌色）
        /// </summary>
        public bool DelegateVolume
        {
            get { return delegateVolume; }
            set { delegateVolume = value; }
        }

        /// <summary>
        /// 是否显示委托数据（委买均价或按方向着色的成交量）
        /// </summary>
        public bool DelegateData
        {
            get { return delegatePrice || delegateVolume; }
        }

        /// <summary>
        /// 是否在 DotRect 处画说明框
        /// </summary>
        public bool DrawInfos
        {
            get { return drawInfos; }
            set { drawInfos = value; }
        }

        public Rectangle DotRect
        {
            get { return dotRect; }
            set { dotRect = value; }
        }

        /// <summary>
        /// 集合竞价资金异动（快赢 54）
        /// </summary>
        public FSYDData JhjjYdData
        {
            get { return jhjjYdData; }
            set
            {
                jhjjYdData = value;
                // The three marker data setters redraw right away, so replacing marker data
                // updates the chart without another call.
                this.Draw();
            }
        }

        /// <summary>
        /// 大单成交（快赢 50）
        /// </summary>
        public NewTransactionShares NewTransactionShares
        {
            get { return newTransactionShares; }
            set
            {
                newTransactionShares = value;
                this.Draw();
            }
        }

        /// <summary>
        /// 股票池记录（快赢 51）
        /// </summary>
        public StockPool2 TransactionShares
        {
            get { return transactionShares; }
            set
            {
                transactionShares = value;
                this.Draw();
            }
        }

        private void SetWindow()
        {
            // With ShowH the window spans all 251 positions. Otherwise it spans 241, and with End
            // pinned at 250 the first ten positions fall outside it.
            XYStatus.Amount = showH ? XYStatus.Count : XYStatus.Count - AuctionSlots;
            XYStatus.End = XYStatus.Count - 1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The position is captured before the base handler updates it, so the event fires only
            // when the pointed position changes, not on every pixel of movement.
            int current = XYStatus.Current;
            base.OnMouseMove(e);
            if (current != XYStatus.Current && XYStatusChanged != null)
            {
                XYStatusChanged(this, new JEventArgs<XYStatus>(XYStatus));
            }
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            MinuteData minutes = Data.SED.CurrentMinuteData(tradeDate);
            SecurityStaticInfo staticInfo = Data.SED.CurrentStaticInfo;
            float rowHeight = Style.RowHeight;

            // 标题行：名称、鼠标所指（或最后一分钟）的时间、价格和涨跌幅
            float y = bounds.Y + rowHeight / 2;
            JStyleDraw.DrawString(staticInfo.Symbol + (tradeDate == 0 ? string.Empty : "  " + tradeDate.Convert("-")), bounds.X + Style.TextSpace, y, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
            // Uses the cursor position while the vernier is on and points at existing data;
            // otherwise uses the last minute with a positive price, so untraded trailing minutes
            // are skipped. If no minute traded, index is -1 and only the name is shown.
            int index = XYStatus.Vernier && XYStatus.Current >= 0 && XYStatus.Current < minutes.Count ? XYStatus.Current : LastTraded(minutes);
            if (index >= 0)
            {
                MinuteDataItem item = minutes[index];
                Color color = JStyleDraw.GetColor(item.LastPx, staticInfo.PrevClosePx);
                // "00:00" is a numeric format applied to an hhmm integer, so 930 prints as 09:30.
                JStyleDraw.DrawString(item.TimeStamp.ToString("00:00"), bounds.X + bounds.Width * 0.4f, y, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                JStyleDraw.DrawString(item.LastPx.ConvertToString(Style.Decimals), bounds.X + bounds.Width * 0.6f, y, StringAlignment.Center, color, Style.DefaultFont, g);
                if (staticInfo.PrevClosePx != 0)
                {
                    // Change against the previous close: last 10.50 and close 10.00 give 5.00%. It
                    // is skipped when the close is zero, so no division by zero occurs.
                    JStyleDraw.DrawString(((item.LastPx - staticInfo.PrevClosePx) / staticInfo.PrevClosePx * 100).ConvertToString(2) + "%", bounds.Right - Style.TextSpace, y, StringAlignment.Far, color, Style.DefaultFont, g);
                }
            }

            // The chart area lies below the title row, inset by Style.Space on the left, right and
            // bottom.
            RectangleF area = new RectangleF(bounds.X + Style.Space, bounds.Y + rowHeight, bounds.Width - 2 * Style.Space, bounds.Height - rowHeight - Style.Space);
            if (area.Width <= 0 || area.Height <= 0)
            {
                // The area is too small to draw: the title row stays, but no frame or mark is
                // drawn.
                return;
            }
            // Without the indicator area, price gets 2/3 and volume 1/3. With it, they get 1/2 and
            // 1/4, and the indicator area takes the last quarter less one row height, which is
            // left as a gap above it. Example: height 300 and row 20 give price 150, volume 75,
            // and an indicator area 55 high starting 245 below the area top.
            float priceHeight = area.Height * (showGuide ? 0.5f : 2f / 3f);
            float volumeHeight = area.Height * (showGuide ? 0.25f : 1f / 3f);
            XYFrame.SetBounds(area.X, area.Y, area.Width, priceHeight);
            volumeFrame.SetBounds(area.X, area.Y + priceHeight, area.Width, volumeHeight);

            price.Minutes = minutes;
            // Delegate prices are realigned to data positions on every draw, so they share the x
            // scale of the minute lines.
            price.DelegatePrice = delegatePrice ? Align(Data.SED.MinuteBuyAveragePriceList[Data.SecurityExchange, Data.SecurityID].Items) : null;
            price.TradeDate = tradeDate;
            price.Draw(g, XYFrame, XYStatus);
            volume.Minutes = minutes;
            volume.ByDirection = delegateVolume;
            volume.Draw(g, volumeFrame, XYStatus);
            if (showGuide)
            {
                guideFrame.SetBounds(area.X, area.Y + priceHeight + volumeHeight + rowHeight, area.Width, area.Height - priceHeight - volumeHeight - rowHeight);
                guide.TradeDate = tradeDate;
                guide.Draw(g, guideFrame, XYStatus);
            }

            // Marks are drawn after the diagrams so they lie over the lines, and they use XYFrame
            // as MPrice scaled it in this draw.
            DrawMarks(g, minutes);
            if (drawInfos && !dotRect.IsEmpty)
            {
                using (Pen pen = new Pen(Style.ForeColor))
                {
                    g.DrawRectangle(pen, dotRect);
                }
            }
        }

        protected override void OnDrawActiveObjects(Graphics g)
        {
            base.OnDrawActiveObjects(g);
            info.Draw(g);
        }

        /// <summary>
        /// 快赢数据在价格线上的标记，并交给 MInfo 作鼠标提示
        /// </summary>
        private void DrawMarks(Graphics g, MinuteData minutes)
        {
            // points and infos stay parallel: each drawn mark adds one point, one text and a count
            // of 1 at the same index.
            List<PointF> points = new List<PointF>();
            YDInfo infos = new YDInfo();
            if (transactionShares != null && transactionShares.SecurityID == Data.SecurityID)
            {
                foreach (StockPoolItem2 item in transactionShares.Items)
                {
                    PointF p = Mark(g, item.TradeTime, item.price, Style.FlagColor);
                    if (p.IsEmpty) continue;
                    points.Add(p);
                    infos.info.Add(string.Format("{0} {1} {2}", item.TradeTime.ToString("00:00"), item.TeamName, item.price.ConvertToString(Style.Decimals)));
                    infos.infocount.Add(1);
                }
            }
            // The hover state is handed over even when nothing matched, so MInfo gets empty lists
            // rather than the points of an earlier draw.
            info.Frame = XYFrame;
            info.Items = transactionShares;
            info.ListP = points;
            info.Infos = infos;

            List<PointF> newPoints = new List<PointF>();
            YDInfo newInfos = new YDInfo();
            // The auction movement data follows the same scheme; its text shows time, price and
            // formatted volume.
            if (jhjjYdData != null && jhjjYdData.Items != null && jhjjYdData.SecurityID == Data.SecurityID)
            {
                foreach (FSYDItems item in jhjjYdData.Items)
                {
                    PointF p = Mark(g, item.TradeTime, item.Price, Style.HotColor);
                    if (p.IsEmpty) continue;
                    newPoints.Add(p);
                    newInfos.info.Add(string.Format("{0} {1} {2}", item.TradeTime.ToString("00:00"), item.Price.ConvertToString(Style.Decimals), JStyleDraw.FormatAmount(item.Volume)));
                    newInfos.infocount.Add(1);
                }
            }
            info.NewFrame = XYFrame;
            info.NewItems = jhjjYdData;
            info.NewListP = newPoints;
            info.NewInfos = newInfos;

            if (newTransactionShares != null && newTransactionShares.SecurityID == Data.SecurityID)
            {
                foreach (NewTransactionSharesItem item in newTransactionShares.Items)
                {
                    int slot = Slot(item.Time);
                    // Unlike the dots, the triangles get no hover text.
                    if (slot < XYStatus.Begin) continue;
                    float x = XYFrame.GetX(slot - XYStatus.Begin);
                    if (x < 0) continue;
                    float y = XYFrame.GetY(item.Price);
                    using (Brush brush = new SolidBrush(Style.UpColor))
                    {
                        // An upward triangle 6 pixels wide, with its tip 4 pixels above the price
                        // and its base 2 pixels below it.
                        g.FillPolygon(brush, new PointF[] { new PointF(x, y - 4), new PointF(x - 3, y + 2), new PointF(x + 3, y + 2) });
                    }
                }
            }
        }

        /// <summary>
        /// Draws a 6-pixel dot centred on the price at the time's position and returns that centre.
        /// It returns PointF.Empty, which callers skip, when the time is before the window, the
        /// price is not positive, or x lies left of the frame.
        /// </summary>
        private PointF Mark(Graphics g, int time, float price, Color color)
        {
            int slot = Slot(time);
            if (slot < XYStatus.Begin || price <= 0)
            {
                return PointF.Empty;
            }
            float x = XYFrame.GetX(slot - XYStatus.Begin);
            if (x < 0)
            {
                return PointF.Empty;
            }
            float y = XYFrame.GetY(price);
            using (Brush brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, x - 3, y - 3, 6, 6);
            }
            return new PointF(x, y);
        }

        /// <summary>
        /// 时间（hhmm 或 hhmmss）所在的数据位置；不在交易时段内为 -1
        /// </summary>
        private static int Slot(int time)
        {
            // Times above 9999 are read as hhmmss and cut to hhmm: 93512 becomes 935, and 935
            // stays 935.
            int hhmm = time > 9999 ? time / 100 : time;
            // The position is the index of that minute in Const.RTMinTimes, so only minutes listed
            // there map to a slot.
            return Array.IndexOf(Const.RTMinTimes, hhmm);
        }

        /// <summary>
        /// 按分钟排到数据位置上的一列数值，缺的位置为 float.MinValue（不画）
        /// </summary>
        private IList<float> Align(MinuteValueItem[] items)
        {
            // Sized to the full 251 positions regardless of ShowH; positions are absolute, and the
            // window decides what is drawn.
            float[] values = new float[XYStatus.Count];
            for (int i = 0; i < values.Length; i++) values[i] = float.MinValue;
            foreach (MinuteValueItem item in items)
            {
                int slot = Slot(item.TimeStamp);
                // Times outside the table are dropped; a later item for the same minute overwrites
                // an earlier one.
                if (slot >= 0 && slot < values.Length) values[slot] = item.Value;
            }
            return values;
        }

        private static int LastTraded(MinuteData minutes)
        {
            // Scans backwards and returns -1 when no minute has a positive price.
            for (int i = minutes.Count - 1; i >= 0; i--)
            {
                if (minutes[i].LastPx > 0) return i;
            }
            return -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The owned diagrams and the two extra frames are released here, before the base
                // disposal.
                price.Dispose();
                volume.Dispose();
                guide.Dispose();
                volumeFrame.Dispose();
                guideFrame.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 价格区：昨收居中，均价线在下、最新价线在上，可加委买均价线
        /// </summary>
        private class MPrice : MDiagram<CoordinateMM>
        {
            public MinuteData Minutes = new MinuteData();
            public IList<float> DelegatePrice = null;

            protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
            {
                // The y scale is symmetric: the largest distance of any traded price in the window
                // from the previous close, plus 1%, on each side.
                float prevClose = SED.CurrentStaticInfo.PrevClosePx;
                float max = 0;
                for (int i = Math.Max(xyStatus.Begin, 0); i < Minutes.Count && i <= xyStatus.End; i++)
                {
                    if (Minutes[i].LastPx > 0) max = Math.Max(max, Math.Abs(Minutes[i].LastPx - prevClose));
                }
                // With no trade in the window, the scale falls back to a band of 1% of the close:
                // close 10 gives ±0.1.
                if (max == 0) max = prevClose * 0.01f;
                xyFrame.X_Bounds = xyStatus.Amount;
                xyFrame.Y_Bounds = max * 2 * 1.01f;
                xyFrame.X_OffSet = 0;
                // The offset puts the previous close at half of Y_Bounds. Example: close 10 and
                // largest move 0.5 give Y_Bounds 1.01 and offset 0.505 - 10 = -9.495.
                xyFrame.Y_OffSet = xyFrame.Y_Bounds / 2 - prevClose;
                Coordinate.Draw(g, xyFrame, xyStatus);
                // The average line is drawn first so the last-price line lies over it.
                Drawer.DrawIdenticalDiagram<FlexLine>(g, Minutes.GetAvgPxItems(), xyFrame, xyStatus, Style.DefineColors[0], DrawMode.Line);
                Drawer.DrawIdenticalDiagram<FlexLine>(g, Minutes.GetLastPxItems(), xyFrame, xyStatus, Style.EqualColor, DrawMode.Line);
                if (DelegatePrice != null)
                {
                    Drawer.DrawIdenticalDiagram<FlexLine>(g, DelegatePrice, xyFrame, xyStatus, Style.DefineColors[1], DrawMode.Line);
                }
            }
        }

        /// <summary>
        /// 成交量区
        /// </summary>
        private class MVolume : MDiagram<CoordinateMVolumn>
        {
            public MinuteData Minutes = new MinuteData();
            public bool ByDirection = false;

            protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
            {
                float max = 0;
                for (int i = Math.Max(xyStatus.Begin, 0); i < Minutes.Count && i <= xyStatus.End; i++)
                {
                    max = Math.Max(max, Minutes[i].Volume);
                }
                xyFrame.X_Bounds = xyStatus.Amount;
                // Adds 5% headroom above the largest volume in the window; the scale is 1 when the
                // window has no volume, so it is never zero.
                xyFrame.Y_Bounds = max > 0 ? max * 1.05f : 1;
                xyFrame.X_OffSet = 0;
                xyFrame.Y_OffSet = 0;
                Coordinate.Draw(g, xyFrame, xyStatus);
                if (!ByDirection)
                {
                    Drawer.DrawIdenticalDiagram<Lines>(g, Minutes.GetVolumnItems(), xyFrame, xyStatus, Style.VolumnColor, DrawMode.Line);
                    return;
                }
                // 价格比上一分钟高的成交量算买方，低的算卖方
                float[] up = new float[Minutes.Count], down = new float[Minutes.Count];
                for (int i = 0; i < Minutes.Count; i++)
                {
                    // The first minute compares with the previous close, and an unchanged price
                    // counts as rising. float.MinValue marks the positions each series leaves out.
                    bool rising = i == 0 ? Minutes[i].LastPx >= SED.CurrentStaticInfo.PrevClosePx : Minutes[i].LastPx >= Minutes[i - 1].LastPx;
                    up[i] = rising ? Minutes[i].Volume : float.MinValue;
                    down[i] = rising ? float.MinValue : Minutes[i].Volume;
                }
                Drawer.DrawIdenticalDiagram<Lines>(g, up, xyFrame, xyStatus, Style.UpColor, DrawMode.Line);
                Drawer.DrawIdenticalDiagram<Lines>(g, down, xyFrame, xyStatus, Style.DownColor, DrawMode.Line);
            }
        }

        /// <summary>
        /// 分时指标区：当前的分时副图指标（Custom.Guide.MNormalGuide）
        /// </summary>
        private class MGuide : MDiagram<CoordinateMVolumn>
        {
            protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
            {
                // Indicator data is refreshed from the current minute indicator on every draw.
                InitGuideData(Guide.MNormalGuide);
                float high = float.MinValue, low = float.MaxValue;
                if (MGuideData != null && MGuideData.Guide != null)
                {
                    foreach (GuideItem item in MGuideData.Guide.Items)
                    {
                        if (!MGuideData.Contains(item.FormulaData.Name)) continue;
                        float[] values = MGuideData[item.FormulaData.Name];
                        for (int i = Math.Max(xyStatus.Begin, 0); i < values.Length && i <= xyStatus.End; i++)
                        {
                            // Empty slots (float.MinValue) and NaN values are left out of the
                            // range.
                            if (values[i] == float.MinValue || float.IsNaN(values[i])) continue;
                            high = Math.Max(high, values[i]);
                            low = Math.Min(low, values[i]);
                        }
                    }
                }
                // With no usable value, the range defaults to 0 to 1.
                if (high < low)
                {
                    high = 1;
                    low = 0;
                }
                xyFrame.X_Bounds = xyStatus.Amount;
                // Adds 5% headroom over the value range, and a flat line (high == low) gets range
                // 1. Offset -low puts the lowest value at the base: values 20..80 give Y_Bounds 63
                // and offset -20.
                xyFrame.Y_Bounds = high > low ? (high - low) * 1.05f : 1;
                xyFrame.X_OffSet = 0;
                xyFrame.Y_OffSet = -low;
                Coordinate.Draw(g, xyFrame, xyStatus);
                DrawGuide(g, xyFrame, xyStatus);
            }
        }
    }
}
