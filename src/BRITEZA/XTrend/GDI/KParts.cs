/*
 * Draws the pieces placed around and over the K-line chart and handles their mouse input. KHeader
 * and KFooter paint the title row and the date row from the current security. KFloat and the
 * footer's DrawActiveObjects paint overlays that depend on the cursor. Zone, KGuideBtn and
 * DrawBonusLine attach themselves to a KChart in their constructors, either by subscribing to its
 * mouse events or by adding a control. Zone remembers which edge is being dragged and edits the
 * chart's XYStatus directly. DrawBonusLine remembers the frame, marker row and status from its
 * last draws, so later hit tests use the same geometry.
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
    /// K线图顶行：证券名称代码、周期和复权方式。
    /// </summary>
    public class KHeader : JStyleXYDiagram
    {
        protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            SecurityStaticInfo staticInfo = SED.CurrentStaticInfo;
            string period;
            // An unknown period leaves the period text empty instead of failing.
            if (!Const.KLineDatePeriodsList.TryGetValue(SED.CurrentKData.Periods, out period))
                period = string.Empty;
            string text = string.Format("{0}[{1}] {2}线", staticInfo.Symbol, staticInfo.SecurityID, period);
            // The adjustment suffix appears only when BonusIndex is non-negative. Any BonusType
            // other than Pre gets the post-adjusted label.
            if (SED.CurrentKData.BonusIndex >= 0)
            {
                text += BonusType == BonusType.Pre ? " 前复权" : " 后复权";
            }
            DrawString(text, xyFrame.Bounds.X + Style.TextSpace, xyFrame.Bounds.Y + xyFrame.Bounds.Height / 2, StringAlignment.Near, Style.TitleColor, Style.DefaultFont, g);
        }
    }

    /// <summary>
    /// K线图底行：可见K线的日期刻度，游标处的日期。
    /// </summary>
    public class KFooter : JStyleXYDiagram
    {
        protected override void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = SED.CurrentKData.KLineData;
            float y = xyFrame.Bounds.Y + xyFrame.Bounds.Height / 2;
            // 每个日期标签之后至少空出一个标签的宽度
            float nextX = xyFrame.Bounds.X;
            // Only visible bars are scanned, starting at the first visible one and never below
            // index 0.
            for (int i = Math.Max(0, xyStatus.Begin); i <= xyStatus.End && i < kLineData.Count; i++)
            {
                bool first = i == Math.Max(0, xyStatus.Begin);
                // A label is considered only at the first visible bar and where TradeDate / 100
                // differs from the previous bar's value. Bars that agree on everything above the
                // last two digits therefore share one label.
                if (!first && kLineData[i].TradeDate / 100 == kLineData[i - 1].TradeDate / 100)
                    continue;
                float x = xyFrame.GetRealXPos(i - xyStatus.Begin);
                // Only the first seven characters of the formatted date are shown.
                string text = CoordinateK.FormatDate(kLineData[i]).Substring(0, 7);
                float width = g.MeasureString(text, Style.DefaultFont).Width;
                // A skipped label does not move nextX. Example: a 50 px label at x 100 sets nextX
                // to 200, so the next label needs x of at least 200 and must also end inside the
                // frame.
                if (x < nextX || x + width > xyFrame.Bounds.Right)
                    continue;
                DrawString(text, x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                nextX = x + width * 2;
            }
        }

        /// <summary>
        /// 游标显示时在底行游标处标出该K线的日期。
        /// </summary>
        public void DrawActiveObjects(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            KLineData kLineData = SED.CurrentKData.KLineData;
            // Nothing is drawn unless the cursor is shown and its index is both visible and inside
            // the K-line data.
            if (xyFrame == null || !xyStatus.Vernier || xyStatus.Current < xyStatus.Begin || xyStatus.Current > xyStatus.End || xyStatus.Current >= kLineData.Count || xyStatus.Current < 0)
                return;
            string text = CoordinateK.FormatDate(kLineData[xyStatus.Current]);
            SizeF size = g.MeasureString(text, Style.DefaultFont);
            float x = xyFrame.GetX(xyStatus.Current - xyStatus.Begin);
            // The label is centered on the cursor but clamped into the frame. Example: a frame
            // from 0 to 300, a width of 60 and a cursor x of 290 give min(260, 240), so the label
            // starts at 240.
            float left = Math.Max(xyFrame.Bounds.X, Math.Min(x - size.Width / 2, xyFrame.Bounds.Right - size.Width));
            RectangleF rect = new RectangleF(left, xyFrame.Bounds.Y, size.Width, xyFrame.Bounds.Height);
            // The background fill covers the date labels underneath before the border and text are
            // drawn.
            using (Brush brush = new SolidBrush(Style.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
            DrawRectangle(rect, Style.TagColor, DrawMode.DrawBorder, g);
            DrawString(text, left, rect.Y + rect.Height / 2, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
        }
    }

    /// <summary>
    /// 游标处K线的浮动信息框：日期、开高低收、涨跌、涨幅、成交量和成交额。
    /// 框在游标的另一侧，不挡住游标所在的K线。
    /// </summary>
    public class KFloat : JObject
    {
        private KChart parent = null;

        public KFloat(KChart parent)
        {
            this.parent = parent;
        }

        public void Draw(Graphics g)
        {
            XYStatus xyStatus = parent.XYStatus;
            XYFrame xyFrame = parent.XYFrame;
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            int i = xyStatus.Current;
            // This is the same visibility guard as the footer's: the cursor must be shown and
            // point at a visible bar that exists.
            if (!xyStatus.Vernier || i < 0 || i >= kLineData.Count || i < xyStatus.Begin || i > xyStatus.End)
                return;

            KLineDataItem item = kLineData[i];
            // Change and percent are measured from the previous close; the first bar uses its own
            // open instead.
            float prev = i > 0 ? kLineData[i - 1].LastPx : item.OpenPx;
            string[] names = new string[] { "时间", "开盘", "最高", "最低", "收盘", "涨跌", "涨幅", "成交量", "成交额" };
            // Example: a previous close of 10 and a close of 11 give a change of 1 in
            // Style.Decimals places and "10.00%". A previous close of 0 shows "-".
            string[] values = new string[] {
                CoordinateK.FormatDate(item),
                item.OpenPx.ToString("F" + Style.Decimals),
                item.HighPx.ToString("F" + Style.Decimals),
                item.LowPx.ToString("F" + Style.Decimals),
                item.LastPx.ToString("F" + Style.Decimals),
                (item.LastPx - prev).ToString("F" + Style.Decimals),
                prev == 0 ? "-" : ((item.LastPx - prev) / prev * 100).ToString("F2") + "%",
                item.TradeQty.ToString("F0"),
                item.TradeValue.ToString("F0"),
            };
            // Colors line up with names by index. Every price field is compared with the previous
            // close, not with the open.
            Color[] colors = new Color[] {
                Style.TagColor,
                JStyleDraw.GetColor(item.OpenPx, prev),
                JStyleDraw.GetColor(item.HighPx, prev),
                JStyleDraw.GetColor(item.LowPx, prev),
                JStyleDraw.GetColor(item.LastPx, prev),
                JStyleDraw.GetColor(item.LastPx, prev),
                JStyleDraw.GetColor(item.LastPx, prev),
                Style.VolumnColor,
                Style.VolumnColor,
            };

            float width = 0;
            for (int n = 0; n < values.Length; n++)
            {
                width = Math.Max(width, g.MeasureString(values[n], Style.DefaultFont).Width);
            }
            // The width fits the widest value string plus TextSpace on each side.
            width += Style.TextSpace * 2;
            RectangleF bounds = xyFrame.Bounds;
            float x = xyFrame.GetX(i - xyStatus.Begin);
            // A cursor in the left half puts the box against the right edge, otherwise against the
            // left edge, one pixel inside in either case.
            float left = x < bounds.X + bounds.Width / 2 ? bounds.Right - width - 1 : bounds.X + 1;
            // Each field takes two rows, the name and then the value, so nine fields need 18 rows.
            // The box starts one row below the frame top.
            RectangleF rect = new RectangleF(left, bounds.Y + Style.RowHeight, width, Style.RowHeight * names.Length * 2);

            using (Brush brush = new SolidBrush(Style.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
            JStyleDraw.DrawRectangle(rect, Style.ForeColor, DrawMode.DrawBorder, g);
            float y = rect.Y + Style.RowHeight / 2f;
            // Each name is left-aligned on one row and its value right-aligned on the next.
            for (int n = 0; n < names.Length; n++)
            {
                JStyleDraw.DrawString(names[n], rect.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                y += Style.RowHeight;
                JStyleDraw.DrawString(values[n], rect.Right - Style.TextSpace, y, StringAlignment.Far, colors[n], Style.DefaultFont, g);
                y += Style.RowHeight;
            }
        }
    }

    /// <summary>
    /// K线区的选区（ZoneBegin 到 ZoneEnd 的K线）：画成半透明的一段，选区的左右边可用左键拖动。
    /// </summary>
    public class Zone : JObject
    {
        /// <summary>
        /// How close the pointer must be, in pixels, to grab a zone edge.
        /// </summary>
        private const float NearPixels = 3;

        private KChart parent = null;
        // 正在拖动的边：1 为起点，2 为终点，0 为没有
        private int edge = 0;

        public Zone(KChart parent)
        {
            this.parent = parent;
            // The zone reacts to the chart's mouse events to hover over its edges and drag them.
            parent.MouseMove += new MouseEventHandler(parent_MouseMove);
            parent.MouseDown += new MouseEventHandler(parent_MouseDown);
        }

        public void Draw(Graphics g, RectangleF rect)
        {
            float x1, x2;
            if (!GetEdges(out x1, out x2))
                return;
            // The edges are clipped to the given rectangle, and a zone lying entirely outside it
            // draws nothing.
            x1 = Math.Max(x1, rect.X);
            x2 = Math.Min(x2, rect.Right);
            if (x2 <= x1)
                return;
            // Alpha 64 leaves the bars visible through the highlight.
            using (Brush brush = new SolidBrush(Color.FromArgb(64, Style.HotColor)))
            {
                g.FillRectangle(brush, x1, rect.Y, x2 - x1, rect.Height);
            }
            JStyleDraw.DrawLine(x1, rect.Y, x1, rect.Bottom, 1, Style.HotColor, DashStyle.Solid, g);
            JStyleDraw.DrawLine(x2, rect.Y, x2, rect.Bottom, 1, Style.HotColor, DashStyle.Solid, g);
        }

        /// <summary>
        /// 选区左右边的横坐标；没有选区时返回 false。
        /// </summary>
        private bool GetEdges(out float x1, out float x2)
        {
            XYStatus xyStatus = parent.XYStatus;
            x1 = x2 = 0;
            // A negative Zone, ZoneBegin or ZoneEnd means there is no selection.
            if (xyStatus.Zone < 0 || xyStatus.ZoneBegin < 0 || xyStatus.ZoneEnd < 0)
                return false;
            // Begin and end are ordered here, so drawing and hit tests work even when ZoneBegin is
            // greater than ZoneEnd.
            int begin = Math.Min(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
            int end = Math.Max(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
            x1 = parent.XYFrame.GetRealXPos(begin - xyStatus.Begin);
            // end + 1 takes the position of the bar after the last selected one, so the last
            // selected bar lies inside the zone.
            x2 = parent.XYFrame.GetRealXPos(end + 1 - xyStatus.Begin);
            return true;
        }

        private void parent_MouseMove(object sender, MouseEventArgs e)
        {
            XYStatus xyStatus = parent.XYStatus;
            // A drag needs the left button, the Zone state that MouseDown sets, and a grabbed
            // edge.
            if (e.Button == MouseButtons.Left && xyStatus.ActiveStatus == ActiveStatus.Zone && edge != 0)
            {
                int index = parent.XYFrame.GetIndex(e.X) + xyStatus.Begin;
                // The index is clamped to the visible bars, and each edge is kept from crossing
                // the other. Example: dragging the start edge past a ZoneEnd of 40 stops it at 40.
                index = Math.Max(xyStatus.Begin, Math.Min(xyStatus.End, index));
                if (edge == 1)
                    xyStatus.ZoneBegin = Math.Min(index, xyStatus.ZoneEnd);
                else
                    xyStatus.ZoneEnd = Math.Max(index, xyStatus.ZoneBegin);
                // DrawActiveObjects runs after each change so the moved edge shows right away.
                parent.DrawActiveObjects();
            }
            else if (e.Button == MouseButtons.None && xyStatus.ActiveStatus == ActiveStatus.Moving)
            {
                // With no button pressed, hovering near an edge shows the split cursor. Moving
                // away restores Default only when the split cursor is still set, so other cursors
                // are left alone.
                if (FindEdge(e.X) != 0)
                    parent.Cursor = Cursors.VSplit;
                else if (parent.Cursor == Cursors.VSplit)
                    parent.Cursor = Cursors.Default;
            }
        }

        private void parent_MouseDown(object sender, MouseEventArgs e)
        {
            XYStatus xyStatus = parent.XYStatus;
            // A drag can start only from the Moving state and only with the left button.
            if (e.Button != MouseButtons.Left || xyStatus.ActiveStatus != ActiveStatus.Moving)
                return;
            // edge is overwritten on every left press, so pressing away from both edges resets it
            // to 0.
            edge = FindEdge(e.X);
            if (edge != 0)
            {
                // 起点在前、终点在后
                int begin = Math.Min(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
                // FindEdge measures against the ordered edges, so reordering the fields makes edge
                // 1 refer to ZoneBegin, as MouseMove expects.
                xyStatus.ZoneEnd = Math.Max(xyStatus.ZoneBegin, xyStatus.ZoneEnd);
                xyStatus.ZoneBegin = begin;
                // Switching to the Zone state is what lets MouseMove treat the moves that follow
                // as a drag.
                xyStatus.ActiveStatus = ActiveStatus.Zone;
            }
        }

        private int FindEdge(float x)
        {
            float x1, x2;
            if (!GetEdges(out x1, out x2))
                return 0;
            // The start edge is tested first, so when both edges lie within 3 px the start edge
            // wins.
            if (Math.Abs(x - x1) <= NearPixels)
                return 1;
            if (Math.Abs(x - x2) <= NearPixels)
                return 2;
            return 0;
        }
    }

    /// <summary>
    /// K线图上选择指标的按钮：点开后列出可选的指标，选中一项时发出 GuideItemChanged。
    /// 指数与个股的可选项不同（ResetButtonItems 按当前证券重列）。
    /// </summary>
    public class KGuideBtn : Button
    {
        /// <summary>
        /// Stock and index securities get different lists. ResetButtonItems falls back to the first
        /// entry of the list in use.
        /// </summary>
        private static readonly string[] stockItems = new string[] {
            "恢复默认", "操盘线", "P.S.O.操盘指标", "机构资金动向", "DDX", "DDY", "DDZ", "资金对比",
            "个股资金", "机构资金对比", "主力单净差", "主力资金", "总资金净流入", "资金异动", "仓位" };
        private static readonly string[] indexItems = new string[] { "恢复默认", "仓位" };

        private ContextMenuStrip menu = new ContextMenuStrip();
        private string currentItem = string.Empty;

        /// <summary>
        /// 选中了某个指标。
        /// </summary>
        public event GuideItemChanged GuideItemChanged;

        public KGuideBtn(KChart parent)
        {
            this.FlatStyle = FlatStyle.Flat;
            this.ForeColor = Style.TagColor;
            this.BackColor = Style.BackColor;
            this.Font = Style.DefaultFont;
            // The width is fixed at 110 px and the height at one row. Location is computed once
            // from the parent's current size, and the bottom-right Anchor keeps the button in that
            // corner when the parent resizes.
            this.Size = new Size(110, Style.RowHeight);
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Location = new Point(Math.Max(0, parent.Width - this.Width - Style.Space), Math.Max(0, parent.Height - this.Height));
            this.TabStop = false;
            // The items are built before the button is added to the parent, so it shows a
            // selection from the start.
            ResetButtonItems();
            parent.Controls.Add(this);
        }

        /// <summary>
        /// 当前选中的指标（按钮上显示的文字）。
        /// </summary>
        public string CurrentItem
        {
            get { return currentItem; }
            set
            {
                // Null is stored as empty text. Only menu items whose text equals the new value
                // end up checked.
                currentItem = value ?? string.Empty;
                this.Text = currentItem + " ▼";
                foreach (ToolStripItem item in menu.Items)
                {
                    ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                    if (menuItem != null)
                        menuItem.Checked = menuItem.Text == currentItem;
                }
            }
        }

        /// <summary>
        /// 按当前证券是否指数重列可选项。
        /// </summary>
        public void ResetButtonItems()
        {
            menu.Items.Clear();
            // Old items are cleared and new ones are built, each with its own click handler.
            foreach (string text in Data.SED.CurrentStaticInfo.IsIndex ? indexItems : stockItems)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(text);
                menuItem.Click += delegate(object sender, EventArgs e)
                {
                    string selected = ((ToolStripMenuItem)sender).Text;
                    // CurrentItem is updated before the event fires, so handlers already see the
                    // new selection.
                    CurrentItem = selected;
                    if (GuideItemChanged != null)
                    {
                        GuideItemChanged(this, selected);
                    }
                };
                menu.Items.Add(menuItem);
            }
            // The previous selection is kept if the new list contains it; otherwise the first item
            // is selected. Example: switching from a stock showing DDX to an index selects the
            // first index item.
            CurrentItem = menu.Items.Count > 0 && Array.IndexOf(Data.SED.CurrentStaticInfo.IsIndex ? indexItems : stockItems, currentItem) < 0 ? menu.Items[0].Text : currentItem;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The menu opens directly under the button.
            menu.Show(this, new Point(0, this.Height));
        }
    }

    /// <summary>
    /// 除权除息标记：在K线区底部给有除权除息的K线画标记（已复权的实心、未复权的空心），
    /// 鼠标停在标记上时列出该次除权的内容，双击标记打开除权资料。
    /// </summary>
    public class DrawBonusLine : JObject
    {
        private KChart parent = null;
        private XYFrame frame = null;
        /// <summary>
        /// Holds the last XYStatus passed in; Find uses its Begin to map the mouse x to a bar.
        /// </summary>
        private XYStatus status = new XYStatus();
        /// <summary>
        /// The top of the marker row, 8 px above the frame bottom.
        /// </summary>
        private float markTop = 0;

        public DrawBonusLine(KChart parent)
        {
            this.parent = parent;
            parent.MouseDoubleClick += new MouseEventHandler(parent_MouseDoubleClick);
        }

        public void Draw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Storing the frame and marker row here lets hover and double-click hit tests use the
            // geometry that was last drawn.
            frame = xyFrame;
            markTop = xyFrame.Bounds.Bottom - 8;
            float[] bonusItem = Data.SED.CurrentKData.BonusItem;
            for (int i = Math.Max(0, xyStatus.Begin); i <= xyStatus.End && i < bonusItem.Length; i++)
            {
                // Zero means no ex-rights event on that bar; the sign chooses a filled or an
                // outlined mark.
                if (bonusItem[i] == 0)
                    continue;
                float x = xyFrame.GetX(i - xyStatus.Begin);
                if (x < xyFrame.Bounds.X)
                    continue;
                // The tip is at markTop, and the base is 7 px lower and 8 px wide.
                PointF[] triangle = new PointF[] { new PointF(x, markTop), new PointF(x - 4, markTop + 7), new PointF(x + 4, markTop + 7) };
                if (bonusItem[i] > 0)
                {
                    using (Brush brush = new SolidBrush(Style.FlagColor))
                    {
                        g.FillPolygon(brush, triangle);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Style.FlagColor))
                    {
                        g.DrawPolygon(pen, triangle);
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标在标记上时画出该次除权除息的内容。
        /// </summary>
        public void DrawActiveObjects(Graphics g, XYStatus xyStatus)
        {
            // The status is stored before the hit test, so Find maps the mouse x with this
            // status's Begin.
            status = xyStatus;
            int index;
            BonusAndDividendItem item;
            if (!Find(xyStatus.X, xyStatus.Y, out index, out item))
                return;

            string[] lines = new string[] {
                "除权日 " + item.ExDate.ToString("####-##-##"),
                "送股 " + item.HandselRatio,
                "转增 " + item.ConvertRatio,
                "分红 " + item.Bonus,
                "配股 " + item.MixRatio + " 配股价 " + item.MixPrice,
            };
            float width = 0;
            foreach (string line in lines)
            {
                width = Math.Max(width, g.MeasureString(line, Style.DefaultFont).Width);
            }
            width += Style.TextSpace * 2;
            float height = Style.RowHeight * lines.Length;
            // The box opens to the right of the pointer unless that would pass the parent's width,
            // in which case it opens to the left. It sits just above the marker row.
            float left = xyStatus.X + width < parent.Width ? xyStatus.X : xyStatus.X - width;
            RectangleF rect = new RectangleF(left, markTop - height, width, height);
            using (Brush brush = new SolidBrush(Style.BackColor))
            {
                g.FillRectangle(brush, rect);
            }
            JStyleDraw.DrawRectangle(rect, Style.FlagColor, DrawMode.DrawBorder, g);
            float y = rect.Y + Style.RowHeight / 2f;
            foreach (string line in lines)
            {
                JStyleDraw.DrawString(line, rect.X + Style.TextSpace, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                y += Style.RowHeight;
            }
        }

        /// <summary>
        /// 点 (x, y) 所在的除权标记：K线下标和该次除权除息的内容。
        /// </summary>
        private bool Find(float x, float y, out int index, out BonusAndDividendItem item)
        {
            index = -1;
            item = default(BonusAndDividendItem);
            // A hit counts only between markTop and markTop + 8, the marker row.
            if (frame == null || y < markTop || y > markTop + 8)
                return false;
            // The bar under x is found with the stored frame and the stored Begin, and bars
            // without a mark are rejected.
            index = frame.GetIndex(x) + status.Begin;
            float[] bonusItem = Data.SED.CurrentKData.BonusItem;
            KLineData kLineData = Data.SED.CurrentKData.KLineData;
            if (index < 0 || index >= bonusItem.Length || index >= kLineData.Count || bonusItem[index] == 0)
                return false;
            // If the current security has no bonus record, there is no hit.
            StockBonus stockBonus = Data.SED.StockBonusList[Data.SecurityID];
            if (stockBonus == null)
                return false;
            // 标记在除权日或其后的第一个交易日上
            int tradeDate = kLineData[index].TradeDate;
            int previousDate = index > 0 ? kLineData[index - 1].TradeDate : 0;
            foreach (BonusAndDividendItem each in stockBonus.Items)
            {
                // The first item whose ExDate is after the previous bar's date and on or before
                // this bar's date matches. For the first bar previousDate is 0, so any ExDate up
                // to its date matches.
                if (each.ExDate <= tradeDate && each.ExDate > previousDate)
                {
                    item = each;
                    return true;
                }
            }
            return false;
        }

        private void parent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index;
            BonusAndDividendItem item;
            if (!Find(e.X, e.Y, out index, out item))
                return;
            // The dialog is modal and is disposed once it closes.
            using (FrmBonus frmBonus = new FrmBonus(Data.SED.StockBonusList[Data.SecurityID], item, Data.SED.CurrentStaticInfo))
            {
                frmBonus.ShowDialog();
            }
        }
    }
}
