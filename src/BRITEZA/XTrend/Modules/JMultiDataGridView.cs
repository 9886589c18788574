/*
 * A read-only DataGridView subclass that styles its rows and can draw a shared caption above a run
 * of adjacent column headers. The constructor sets the grid's appearance and hooks handlers for
 * alternate-row shading, decimal formatting and row numbering in the row header. AddSpanHeader
 * records, for each column a group covers, its caption and its place in the group in SpanRows. The
 * header-cell painting handler reads SpanRows on every paint, putting the group caption in the top
 * half of the header and the column caption in the bottom half. Because a group caption crosses
 * several cells, horizontal scrolling starts a timer whose tick invalidates those header cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules {
    /// <summary>
    /// 表格控件
    /// </summary>
    public class JMultiDataGridView : DataGridView {
        private ArrayList al;

        //列、单视图信息
        //Key:表头列号
        //属性:文本、合并表头的大小(1,2,3)、左端列号、右端列号
        private struct SpanInfo {
            public string Text;
            /// <summary>
            /// 1 marks the group's first column, 2 a middle column and 3 its last column; Left and
            /// Right are the group's first and last column indices.
            /// </summary>
            public int Position;
            public int Left;
            public int Right;
            public SpanInfo(string Text, int Position, int Left, int Right) { this.Text = Text; this.Position = Position; this.Left = Left; this.Right = Right; }
        }
        /// <summary>
        /// Every column inside a group has its own entry, so a header cell can be looked up
        /// directly by its column index.
        /// </summary>
        Dictionary<int, SpanInfo> SpanRows; //记录SpanHeader的信息，Key表示第几列
        public JMultiDataGridView() {
            al = new ArrayList();
            SpanRows = new Dictionary<int, SpanInfo>();
            //
            InitializeComponent();
            //
            //默认行头显示sortid
            this.RowHeadersVisible = true;

            //单元格p间隔修改
            this.Padding = new Padding(0);
            this.Margin = new Padding(0);

            //2.setting
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            // Besides rows, column sizes are fixed by the user-facing settings here.
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.ReadOnly = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.BackgroundColor = SystemColors.Window;

            // How the grid draws the border around itself
            this.BorderStyle = BorderStyle.None;

            // How the grid draws the default cell style
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0xbb, 0xd9, 0xf5);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            // Cells holding null or DBNull show "--" instead of an empty cell.
            dataGridViewCellStyle2.NullValue = "--";
            //set dgv default cell style
            this.RowTemplate.DefaultCellStyle = dataGridViewCellStyle2;

            //No borders line in cell except the headers
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;

            //隔行换色
            //change row background color when load
            this.DataBindingComplete += new DataGridViewBindingCompleteEventHandler((sender, e) =>
            {
                //修改偶数行的颜色
                for (int index = 1; index < this.Rows.Count; index += 2)
                {
                    // Rows 1, 3, 5 (the second, fourth, sixth shown) turn grey, and this happens
                    // only when a binding completes, not when rows are added later.
                    this.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                }
            });

            this.CellFormatting += new DataGridViewCellFormattingEventHandler((sender, e) =>
            {
                if (!DBNull.Value.Equals(e.Value))
                {
                    // Only values whose text contains a dot are reformatted, so whole numbers keep
                    // their raw form.
                    if (e.Value != null && e.Value.ToString().Contains("."))
                    {
                        Double value = 0.0;
                        try
                        {
                            // Text such as "a.b" cannot be converted, and the early return leaves
                            // the cell's value unchanged.
                            value = Convert.ToDouble(e.Value);
                        }
                        catch
                        {
                            return;
                        }
                        e.Value = string.Format("{0:F}", value);
                        e.Value = string.Format("{0:N}", value);
                        // The number ends up in "N" form with the current culture's separators and
                        // decimal digits, so 1234.5 shows as 1,234.50 under en-US.
                        e.FormattingApplied = true;
                    }
                }
            });

            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler((sender, e) =>
            {
                if (this.RowHeadersVisible)
                {
                    using (SolidBrush brush = new SolidBrush(this.RowHeadersDefaultCellStyle.ForeColor))
                    {
                        string strRowNumber = (e.RowIndex).ToString();
                        int intRowNumber = 0;
                        // RowIndex starts at 0, so the first row is shown as 1.
                        intRowNumber = Convert.ToInt32(strRowNumber) + 1;
                        strRowNumber = intRowNumber.ToString();
                        // The number is drawn inside the row header area, offset 10 and 5 pixels
                        // from the row's top-left corner.
                        // Mono's inherited row style may hold no font; the grid's is the one it inherits.
                        e.Graphics.DrawString(strRowNumber, e.InheritedRowStyle.Font ?? Font, brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                    }
                }
            });
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
        }

        //	SpanRows的作用是为了生成合并表头需要的信息
        //	加入表头
        public void AddSpanHeader(int ColIndex, int ColCount, string Text) {
            // A group must cover at least two columns, and every column index in it must already
            // exist, or the Columns indexer throws.
            if (ColCount < 2)
                throw (new Exception("行宽应大于等于2，合并1列无意义。 "));
            int i;
            for (i = 0; i < ColCount; i++) {
                // A column can belong to only one group, and the check runs before anything is
                // stored, so a rejected call leaves SpanRows untouched.
                if (SpanRows.ContainsKey(ColIndex + i))
                    throw (new Exception("单元格范围重叠! "));
            }
            TopHeaderColumn multicl = new TopHeaderColumn();
            multicl.Caption = Text;
            multicl.Width = 0;
            for (i = 0; i < (ColIndex); i++) {
                // The Width sum runs from column 0 through the group's last column. For example,
                // with columns 100 wide and a group at columns 1 to 3, Width ends at 100 + 300 =
                // 400.
                multicl.Width = multicl.Width + this.Columns[i].Width;
            }
            for (i = ColIndex; i < (ColIndex + ColCount); i++) {
                multicl.ColumnCollection.Add(i);
                multicl.Width = multicl.Width + this.Columns[i].Width;
            }
            al.Add(multicl);

            int Right = ColIndex + ColCount - 1;
            // For columns 1 to 3 the entries become 1 → first, 3 → last, and 2 → middle. A
            // two-column group gets only a first and a last entry.
            SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, Right);
            SpanRows[Right] = new SpanInfo(Text, 3, ColIndex, Right);
            for (i = ColIndex + 1; i < Right; i++) {
                SpanRows[i] = new SpanInfo(Text, 2, ColIndex, Right);
            }
        }

        //清除信息,spanheader也会消失
        public void ClearSpanInfo() {
            // With SpanRows empty, the painting handler no longer takes over any header cell, so
            // headers return to default drawing.
            SpanRows.Clear();
            this.ReDrawHead();
        }


        private void MultiDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // RowIndex -1 is the column header row. Only columns in a group are drawn by hand, and
            // all others are left to default painting.
            if (e.RowIndex == -1) {
                if (SpanRows.ContainsKey(e.ColumnIndex)) {
                    Graphics g = e.Graphics;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                    int left = e.CellBounds.Left;
                    int top = e.CellBounds.Top + 2;
                    int right = e.CellBounds.Right;
                    int bottom = e.CellBounds.Bottom;

                    switch (SpanRows[e.ColumnIndex].Position) {
                        case 1:
                            // A 2-pixel inset at the outer edges of the group keeps the top-half
                            // fill off the group's outer borders.
                            left += 2;
                            break;
                        case 2:
                            break;
                        case 3:
                            right -= 2;
                            break;
                    }

                    //填充表头部分
                    g.FillRectangle(new SolidBrush(this.ColumnHeadersDefaultCellStyle.BackColor), left, top, right - left, (bottom - top) / 2);
                    // When the previous column is in the same group, a 2-pixel band is filled over
                    // the shared border so the top half reads as one joined cell.
                    if ((SpanRows.ContainsKey(e.ColumnIndex - 1)) && (SpanRows[e.ColumnIndex].Left == SpanRows[e.ColumnIndex - 1].Left))
                        g.FillRectangle(new SolidBrush(this.ColumnHeadersDefaultCellStyle.BackColor), e.CellBounds.Left - 1, top, 2, (bottom - top) / 2);

                    //绘画分割线
                    g.DrawLine(new Pen(this.GridColor), left, (top + bottom) / 2, right, (top + bottom) / 2);

                    //绘画SpanHeader
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    //绘图Text
                    if (this.SortedColumn != null && this.SortedColumn.Index == e.ColumnIndex) {
                        if (this.SortOrder == SortOrder.Ascending) {
                            g.DrawString(e.Value + "  Δ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new System.Drawing.Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), format);
                        } else if (this.SortedColumn != null && this.SortOrder == SortOrder.Descending) {
                            g.DrawString(e.Value.ToString() + "  ▽", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new System.Drawing.Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), format);
                        } else {
                            g.DrawString(e.Value + " ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new System.Drawing.Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), format);
                        }
                    } else {
                        g.DrawString(e.Value + " ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new System.Drawing.Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), format);
                    }


                    //重绘:SpanText
                    left = this.GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Left, true).Left - 2;
                    // A group column that is scrolled out of view gives an empty rectangle, so its
                    // edge comes out as -2. The left edge then falls back to the row header's
                    // width, and the right edge to the grid's width.
                    if (left < 0) left = this.GetCellDisplayRectangle(-1, -1, true).Width;

                    right = this.GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Right, true).Right - 2;
                    if (right < 0) right = this.Width;

                    g.DrawString(SpanRows[e.ColumnIndex].Text, e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor),
                        new Rectangle(left, top, right - left, (bottom - top) / 2), format);

                    // Marking the event handled stops the default header painting from drawing
                    // over the custom drawing.
                    e.Handled = true;
                }
            }
        }

        //压入Invalidate队列，等待重绘，配合timer，用于拖动表格时快速响应
        public void ReDrawHead() {
            foreach (int i in SpanRows.Keys) {
                // Only header cells of grouped columns are invalidated, which makes them redraw
                // their part of the group caption.
                Invalidate(GetCellDisplayRectangle(i, -1, true));
            }
        }

        private void timer_Tick(object sender, EventArgs e) {
            // The timer stops itself after one tick, so each horizontal scroll causes a single
            // repaint pass.
            this.timer.Enabled = false;
            ReDrawHead();
        }

        private void MultiDataGridView_Scroll(object sender, ScrollEventArgs e) {

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) {
                // Horizontal scrolling moves group captions across cells, which needs the repaint.
                // Vertical scrolling does not, so it cancels any pending tick.
                this.timer.Enabled = true;
            } else {
                this.timer.Enabled = false;
            }
        }
        #region 本页由程序自动编写，请不要修改本页内容
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Interval is 1 ms, so the header redraw follows a horizontal scroll almost at once.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // MultiDataGridView
            // 
            this.RowTemplate.Height = 23;
            this.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.MultiDataGridView_CellPainting);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MultiDataGridView_Scroll);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
