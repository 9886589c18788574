/*
 * Draws a paged quote table for one category's securities and turns mouse and key input into
 * selection, paging and sort events. InitData, Page and Sort set sortField and sortOffset, then
 * FillRows takes the page's slots from Data.NextSecurityList starting at |sortOffset| - 1. Request
 * and PagiNationChanged tell the host to fetch quotes, and RegainInitData swaps in the securities
 * from the answer. rows and highLight are shared by drawing, hit testing and the accessors, so
 * every change of category, page or sort resets highLight to -1. OnDraw paints the title, headings
 * and rows, and the selection frame is drawn separately in OnDrawActiveObjects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 翻页事件参数：翻到的起始行（1 起；负数为降序排列）
    /// </summary>
    public class PagiNationEventArgs : EventArgs
    {
        /// <summary>
        /// Signed 1-based first row number of the page, passed on unchanged from sortOffset.
        /// </summary>
        private int offset;

        public PagiNationEventArgs(int offset)
        {
            this.offset = offset;
        }

        public int Offset
        {
            get { return offset; }
        }
    }

    /// <summary>
    /// 报价表：按分类（CategoryInstance、CategoryValue、SecurityExchange）列出证券的行情，一页画满为止。
    /// 点栏目标题按该栏排序（再点一次反向），PageUp/PageDown 翻页，单击选中一行（Selected），双击或回车
    /// 打开（DCSelected），右键弹出菜单（ShowContextMenu），Ctrl+Z 加入自选股（AddMyStkKeyDown）。
    /// 排序方式由 SortField（PREV 为分类本来的次序）和 SortOffset（首行序号，负数为降序）给出，
    /// 供行情请求使用；应答到来后由 RegainInitData 换上应答中的证券。
    /// </summary>
    public class JMarketReport : JStyleChart
    {
        /// <summary>
        /// 一栏：标题、排序字段（PREV 表示不能排序）和右对齐与否
        /// </summary>
        private class Column
        {
            public string Title;
            public MarketDataField Field;
            /// <summary>
            /// Pixel width used both by ColumnAt for hit testing and by OnDraw for layout, which
            /// keeps clicks and drawing aligned.
            /// </summary>
            public float Width;

            public Column(string title, MarketDataField field, float width)
            {
                Title = title;
                Field = field;
                Width = width;
            }
        }

        /// <summary>
        /// The 14 entries line up index by index with the cells and colors arrays in DrawRow; a
        /// PREV field makes a column unsortable.
        /// </summary>
        private static readonly Column[] columns = new Column[] {
            new Column("", MarketDataField.PREV, 40),
            new Column("代码", MarketDataField.PREV, 60),
            new Column("名称", MarketDataField.PREV, 76),
            new Column("涨幅%", MarketDataField.涨跌幅, 64),
            new Column("现价", MarketDataField.现价, 64),
            new Column("涨跌", MarketDataField.涨跌, 64),
            new Column("总量", MarketDataField.成交量, 80),
            new Column("总金额", MarketDataField.成交额, 80),
            new Column("今开", MarketDataField.开盘价, 64),
            new Column("最高", MarketDataField.最高价, 64),
            new Column("最低", MarketDataField.最低价, 64),
            new Column("昨收", MarketDataField.PREV, 64),
            new Column("振幅%", MarketDataField.振幅, 64),
            new Column("委比%", MarketDataField.委比, 64),
        };

        /// <summary>
        /// Read only by ChangeTitleMessage to choose the exchange prefix of an instrument title.
        /// </summary>
        private byte securityExchange = 0;
        private CategoryType categoryInstance = CategoryType.All;
        private object categoryValue = null;
        private MarketDataField sortField = MarketDataField.PREV;
        /// <summary>
        /// 1-based row number of the page's first row, with the sign giving the direction; at 20
        /// rows per page the second descending page is -21.
        /// </summary>
        private int sortOffset = 1;
        /// <summary>
        /// One-shot: InitData consumes it and puts PREV back.
        /// </summary>
        private MarketDataField initSortField = MarketDataField.PREV;
        private List<SecurityData> rows = new List<SecurityData>();
        /// <summary>
        /// Index into rows of the selected row, -1 for none.
        /// </summary>
        private int highLight = -1;
        private string title = string.Empty;

        /// <summary>
        /// 单击选中一行
        /// </summary>
        public event EventHandler Selected;

        /// <summary>
        /// 双击或回车打开一行
        /// </summary>
        public event EventHandler DCSelected;

        /// <summary>
        /// 翻页
        /// </summary>
        public event EventHandler<PagiNationEventArgs> PagiNationChanged;

        /// <summary>
        /// 改了排序，需要重新请求行情
        /// </summary>
        public event EventHandler Request;

        /// <summary>
        /// 右键
        /// </summary>
        public event MouseEventHandler ShowContextMenu;

        /// <summary>
        /// Ctrl+Z：把选中的一行加入自选股
        /// </summary>
        public event EventHandler AddMyStkKeyDown;

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public CategoryType CategoryInstance
        {
            get { return categoryInstance; }
            set { categoryInstance = value; }
        }

        public object CategoryValue
        {
            get { return categoryValue; }
            set { categoryValue = value; }
        }

        public MarketDataField SortField
        {
            get { return sortField; }
        }

        public int SortOffset
        {
            get { return sortOffset; }
        }

        /// <summary>
        /// 下一次 InitData 按此栏排列，如点了该栏标题（降序）；用过一次后回到 PREV
        /// </summary>
        public MarketDataField InitSortField
        {
            get { return initSortField; }
            set { initSortField = value; }
        }

        /// <summary>
        /// 一页的行数
        /// </summary>
        private int PageRows
        {
            get
            {
                // Two bands, the title and the headings, are subtracted first: Height 400 with
                // 20px rows gives (400 - 40) / 20 = 18 rows; Max keeps paging moving on a tiny
                // control.
                int n = (this.Height - 2 * Style.ReportRowHeight) / Style.ReportRowHeight;
                return Math.Max(n, 1);
            }
        }

        /// <summary>
        /// 换了分类：回到第一页、原来的次序（或 InitSortField 的降序），按新分类的证券列出，并更新标题
        /// </summary>
        public void InitData(CategoryType category)
        {
            this.categoryInstance = category;
            this.sortField = initSortField;
            // The category's own order starts ascending at row 1, while a preset sort field starts
            // descending at row 1.
            this.sortOffset = initSortField == MarketDataField.PREV ? 1 : -1;
            this.initSortField = MarketDataField.PREV;
            this.highLight = -1;
            FillRows();
            ChangeTitleMessage();
        }

        /// <summary>
        /// 清掉选中行，按当前排序和页重新取本页的证券
        /// </summary>
        public void ResetGridView()
        {
            this.highLight = -1;
            FillRows();
        }

        /// <summary>
        /// 本页的证券（行情请求的条数即其个数）
        /// </summary>
        public IList<SecurityData> GetSecurityIDs()
        {
            // Wraps the current list, and RegainInitData replaces that list, so a wrapper taken
            // earlier keeps the old rows.
            return rows.AsReadOnly();
        }

        /// <summary>
        /// 换上行情应答中的证券（按应答的次序）
        /// </summary>
        public void RegainInitData(SecurityData[] securities)
        {
            // A null answer leaves an empty page.
            rows = new List<SecurityData>(securities ?? new SecurityData[0]);
            // Keeps the selection on the last row when the answer is shorter; an empty answer
            // gives -1.
            if (highLight >= rows.Count)
            {
                highLight = rows.Count - 1;
            }
        }

        /// <summary>
        /// 选中的证券；没有行时为空证券
        /// </summary>
        public SecurityData GetCurrentSecurityID()
        {
            if (rows.Count == 0)
            {
                return new SecurityData(Const.ExchangeOfUnknown, string.Empty);
            }
            // Falls back to the first row when nothing is selected, and returns a new SecurityData
            // built from that row's exchange and ID.
            SecurityData sd = rows[highLight >= 0 && highLight < rows.Count ? highLight : 0];
            return new SecurityData(sd.SecurityExchange, sd.SecurityID);
        }

        /// <summary>
        /// 选中 (x, y) 所在的一行
        /// </summary>
        public void SetRowHighLight(int x, int y)
        {
            int row = RowAt(y);
            if (row >= 0)
            {
                highLight = row;
                this.DrawActiveObjects();
            }
        }

        /// <summary>
        /// 按当前分类写标题：板块和自选股分组用其名称（用户的自选股为“自选股”），市场分类用交易所加品种
        /// </summary>
        public void ChangeTitleMessage()
        {
            switch (categoryInstance)
            {
                case CategoryType.StockGroup:
                case CategoryType.Define:
                    title = !string.IsNullOrEmpty(Data.PlateText) ? Data.PlateText : CustomConfig.ReportTitelMessage;
                    // 用户的自选股（自定义分组 0）没有板块名
                    if (string.IsNullOrEmpty(title) && categoryInstance == CategoryType.Define && 0.Equals(categoryValue))
                    {
                        title = "自选股";
                    }
                    break;
                case CategoryType.Instrument:
                    // Any exchange other than the two named ones gets the combined prefix.
                    string exchange = securityExchange == Const.ExchangeOfSHA ? "上证" : securityExchange == Const.ExchangeOfSZA ? "深证" : "沪深";
                    title = exchange + InstrumentName(categoryValue);
                    break;
                default:
                    title = "全部证券";
                    break;
            }
            // Repaints so the new title shows.
            this.Invalidate();
        }

        private static string InstrumentName(object value)
        {
            // A null or non-InstrumentType value adds nothing, so the title is just the exchange
            // prefix.
            if (!(value is InstrumentType))
            {
                return string.Empty;
            }
            switch ((InstrumentType)value)
            {
                case InstrumentType.CNAEquity: return "A股";
                case InstrumentType.CNBEquity: return "B股";
                case InstrumentType.CNIndex: return "指数";
                case InstrumentType.CNFund: return "基金";
                case InstrumentType.CNAWarrant: return "权证";
                case InstrumentType.CNGovBond: return "国债";
                case InstrumentType.CNEnterpriceBond: return "企业债";
                case InstrumentType.CNConvertableBond: return "可转债";
                case InstrumentType.CNGrowingEquity: return "创业板";
                case InstrumentType.SMEBOARD: return "中小板";
                // Values not listed fall back to their enum name.
                default: return value.ToString();
            }
        }

        /// <summary>
        /// 本页的证券：原次序时即分类列表中的这一段；排序时先占同样多的位置，等应答换上
        /// </summary>
        private void FillRows()
        {
            // With sortOffset -21 and 20 rows per page this asks for 20 entries from position 20.
            rows = Data.NextSecurityList(Math.Abs(sortOffset) - 1, PageRows);
        }

        private void Page(int direction)
        {
            int total = Data.SecurityList.Count;
            // Page 21 to 40 at 20 rows: PageDown gives 41; PageUp gives 1, and PageUp from 1 gives
            // -19, clamped back to 1.
            int start = Math.Abs(sortOffset) + direction * PageRows;
            // With 50 securities, start 51 is refused and start 50 is still allowed.
            if (start > total) return;
            if (start < 1) start = 1;
            // No event when the clamped start equals the current one, for example PageUp on the
            // first page.
            if (start == Math.Abs(sortOffset)) return;
            // Keeps the sign so paging doesn't change the direction.
            sortOffset = sortOffset < 0 ? -start : start;
            highLight = -1;
            FillRows();
            if (PagiNationChanged != null)
            {
                PagiNationChanged(this, new PagiNationEventArgs(sortOffset));
            }
        }

        private void Sort(MarketDataField field)
        {
            // 同一栏再点一次反向；新的一栏先按降序
            if (sortField == field)
            {
                // Clicking the sorted column again reverses the direction and goes back to the
                // first page.
                sortOffset = sortOffset < 0 ? 1 : -1;
            }
            else
            {
                sortField = field;
                // A new column starts descending on the first page.
                sortOffset = -1;
            }
            highLight = -1;
            FillRows();
            // The rows FillRows just placed stay in place until RegainInitData brings the sorted
            // answer.
            if (Request != null)
            {
                Request(this, EventArgs.Empty);
            }
        }

        private int RowAt(int y)
        {
            // Rows start below the two header bands: with 20px rows, y = 65 gives (65 - 40) / 20 =
            // row 1, and a row past rows.Count gives -1.
            float top = 2 * Style.ReportRowHeight;
            if (y < top) return -1;
            int row = (int)((y - top) / Style.ReportRowHeight);
            return row < rows.Count ? row : -1;
        }

        private Column ColumnAt(int x)
        {
            float left = 0;
            foreach (Column column in columns)
            {
                // With the widths above, x = 110 lies in the third column, 100 to 176; x past the
                // summed widths returns null.
                if (x >= left && x < left + column.Width) return column;
                left += column.Width;
            }
            return null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A right click only raises ShowContextMenu and leaves the selection alone.
            if (e.Button == MouseButtons.Right)
            {
                if (ShowContextMenu != null) ShowContextMenu(this, e);
                return;
            }
            // Clicks on the heading band sort; clicks on the title band fall through to RowAt,
            // which returns -1 for them.
            if (e.Y >= Style.ReportRowHeight && e.Y < 2 * Style.ReportRowHeight)
            {
                Column column = ColumnAt(e.X);
                if (column != null && column.Field != MarketDataField.PREV)
                {
                    Sort(column.Field);
                }
                return;
            }
            int row = RowAt(e.Y);
            if (row >= 0)
            {
                highLight = row;
                this.DrawActiveObjects();
                if (Selected != null) Selected(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Only a left double-click over an existing row opens it.
            if (e.Button == MouseButtons.Left && RowAt(e.Y) >= 0 && DCSelected != null)
            {
                DCSelected(this, EventArgs.Empty);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Declaring these input keys makes them reach OnKeyDown instead of being taken for
            // focus moves or a dialog's default button.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.PageDown:
                    Page(1);
                    break;
                case Keys.PageUp:
                    Page(-1);
                    break;
                case Keys.Down:
                case Keys.Up:
                    if (rows.Count == 0) break;
                    // From no selection both Down and Up select row 0; Down stops at the last row.
                    highLight = e.KeyCode == Keys.Down ? Math.Min(highLight + 1, rows.Count - 1) : Math.Max(highLight - 1, 0);
                    this.DrawActiveObjects();
                    if (Selected != null) Selected(this, EventArgs.Empty);
                    break;
                case Keys.Enter:
                    if (rows.Count > 0 && DCSelected != null) DCSelected(this, EventArgs.Empty);
                    break;
                case Keys.Z:
                    // Z only acts together with Ctrl.
                    if (e.Control && AddMyStkKeyDown != null) AddMyStkKeyDown(this, EventArgs.Empty);
                    break;
            }
        }

        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            float rowHeight = Style.ReportRowHeight;
            Font font = Style.ReportFont;
            JStyleDraw.DrawString(title, bounds.X + bounds.Width / 2, bounds.Y + rowHeight / 2, StringAlignment.Center, Style.TitleColor, Style.TitleFont, g);

            // 栏目标题，排序的一栏加箭头
            float x = bounds.X;
            // The title, headings and first row sit at 0.5, 1.5 and 2.5 row heights.
            float y = bounds.Y + rowHeight * 1.5f;
            foreach (Column column in columns)
            {
                string text = column.Title;
                // The arrow goes only on a sortable column that is the current sort field; ↓ for
                // descending.
                if (column.Field != MarketDataField.PREV && column.Field == sortField)
                {
                    text += sortOffset < 0 ? "↓" : "↑";
                }
                // Text is right-aligned TextSpace pixels inside the column's right edge.
                JStyleDraw.DrawString(text, x + column.Width - Style.TextSpace, y, StringAlignment.Far, Style.TagColor, font, g);
                x += column.Width;
            }
            JStyleDraw.DrawLine(bounds.X, bounds.Y + 2 * rowHeight, bounds.Right, bounds.Y + 2 * rowHeight, 1, Style.ForeColor, System.Drawing.Drawing2D.DashStyle.Solid, g);

            y = bounds.Y + rowHeight * 2.5f;
            // Stops at the bottom edge even when rows holds more entries.
            for (int i = 0; i < rows.Count && y < bounds.Bottom; i++)
            {
                DrawRow(i, rows[i], y, bounds, font, g);
                y += rowHeight;
            }
        }

        private void DrawRow(int index, SecurityData sd, float y, RectangleF bounds, Font font, Graphics g)
        {
            StockData stock = Data[sd.SecurityExchange];
            SecurityStaticInfo info = stock.StaticInfoList[sd.SecurityID];
            // md can be null when no quote has arrived yet; every cell and color below checks for
            // that.
            MarketData md = stock.MarketDataList[sd.SecurityExchange, sd.SecurityID];
            float prevClose = info.PrevClosePx;
            string format = "F" + Style.Decimals;
            // A security counts as traded only with a positive last price; otherwise change is 0
            // and the price cells show "-".
            bool traded = md != null && md.LastPx > 0;
            float change = traded ? md.LastPx - prevClose : 0;
            float bid = md == null ? 0 : md.TotalBidQty, offer = md == null ? 0 : md.TotalOfferQty;
            // With prevClose 10, LastPx 10.5, high 10.8 and low 9.9 this gives a change of 0.50, a
            // rise of 5.00% and an amplitude of 9.00%; bid 300 against offer 100 gives 50.00. The
            // first cell is the absolute row number, so offset -21 and index 0 show 21.
            string[] cells = {
                (Math.Abs(sortOffset) + index).ToString(),
                sd.SecurityID,
                info.Symbol,
                traded && prevClose != 0 ? (change / prevClose * 100).ToString("F2") : "-",
                traded ? md.LastPx.ToString(format) : "-",
                traded ? change.ToString(format) : "-",
                md == null ? "-" : JStyleDraw.FormatAmount(md.TotalVolumeTraded / 100),
                md == null ? "-" : JStyleDraw.FormatAmount(md.TotalValueTraded),
                md == null || md.OpenPx == 0 ? "-" : md.OpenPx.ToString(format),
                md == null || md.HighPx == 0 ? "-" : md.HighPx.ToString(format),
                md == null || md.LowPx == 0 ? "-" : md.LowPx.ToString(format),
                prevClose.ToString(format),
                traded && prevClose != 0 ? ((md.HighPx - md.LowPx) / prevClose * 100).ToString("F2") : "-",
                bid + offer == 0 ? "-" : ((bid - offer) / (bid + offer) * 100).ToString("F2"),
            };
            // Parallel to cells, one color per column.
            Color[] colors = {
                Style.TagColor, Style.ForeColor, Style.ForeColor,
                JStyleDraw.GetColor(change, 0), traded ? JStyleDraw.GetColor(md.LastPx, prevClose) : Style.EqualColor, JStyleDraw.GetColor(change, 0),
                Style.VolumnColor, Style.OtherColor,
                md == null ? Style.EqualColor : JStyleDraw.GetColor(md.OpenPx, prevClose),
                md == null ? Style.EqualColor : JStyleDraw.GetColor(md.HighPx, prevClose),
                md == null ? Style.EqualColor : JStyleDraw.GetColor(md.LowPx, prevClose),
                Style.EqualColor, Style.ForeColor, JStyleDraw.GetColor(bid - offer, 0),
            };
            float x = bounds.X;
            // Stops at the right edge, so narrow controls skip the later columns.
            for (int c = 0; c < columns.Length && x < bounds.Right; c++)
            {
                JStyleDraw.DrawString(cells[c], x + columns[c].Width - Style.TextSpace, y, StringAlignment.Far, colors[c], font, g);
                x += columns[c].Width;
            }
        }

        /// <summary>
        /// 选中行画框
        /// </summary>
        protected override void OnDrawActiveObjects(Graphics g)
        {
            // Nothing is framed with no selection or with an index past the current rows.
            if (highLight < 0 || highLight >= rows.Count) return;
            float rowHeight = Style.ReportRowHeight;
            // Control coordinates below the two header bands, the same ones RowAt uses for hit
            // testing.
            float top = 2 * rowHeight + highLight * rowHeight;
            using (Pen pen = new Pen(Style.HotColor))
            {
                g.DrawRectangle(pen, 0, top, this.Width - 1, rowHeight);
            }
        }
    }
}
