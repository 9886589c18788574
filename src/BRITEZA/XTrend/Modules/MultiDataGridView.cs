/*
 * Read-only DataGridView with a fixed look that adds two-level column headers. The constructor
 * sets full-row selection and centered cells, shades every second row gray after data binding,
 * formats decimal values and draws 1-based row numbers in the row header. AddSpanHeader records a
 * caption over a run of existing columns in SpanRows, keyed by every column index in the run. The
 * CellPainting handler then splits each such header cell into an upper half showing the span
 * caption and a lower half showing the column's own text. Horizontal scrolling starts a short
 * timer whose tick invalidates those header cells, so the captions are redrawn at their new
 * positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace BRITEZA.XTrend.Modules
{
    public class MultiDataGridView : DataGridView
    {
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Per-column record of a span: Text is its caption, Left and Right are the first and last
        /// column indices, and Position is 1 for the leftmost column, 3 for the rightmost and 2 for
        /// any column between.
        /// </summary>
        private struct SpanInfo
        {
            public string Text;
            public int Position;
            public int Left;
            public int Right;
            public SpanInfo(string Text, int Position, int Left, int Right)
            {
                this.Text = Text;
                this.Position = Position;
                this.Left = Left;
                this.Right = Right;
            }
        }

        /// <summary>
        /// Receives one TopHeaderColumn per AddSpanHeader call.
        /// </summary>
        ArrayList al;

        /// <summary>
        /// Keyed by column index; a present key means that column's header is painted as part of a
        /// span.
        /// </summary>
        Dictionary<int, SpanInfo> SpanRows;

        public MultiDataGridView()
        {



           al = new System.Collections.ArrayList();
           SpanRows = new Dictionary<int, SpanInfo>();
           components = null;


           InitializeComponent();
           RowHeadersVisible = true;
           Padding = new System.Windows.Forms.Padding(0);
           this.Margin = new System.Windows.Forms.Padding(0);
           RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
           AllowUserToAddRows = false;
           AllowUserToDeleteRows = false;
           AllowUserToResizeColumns = false;
           AllowUserToResizeRows = false;
           ReadOnly = true;
           SelectionMode = DataGridViewSelectionMode.FullRowSelect;
           ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
           BackgroundColor = SystemColors.Window;
           BorderStyle = BorderStyle.None;

           // NullValue makes null cells show "--", and the selection colors apply to rows created
           // from this template.
           RowTemplate.DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter, SelectionBackColor = Color.FromArgb(187, 217, 245), SelectionForeColor = Color.Black, NullValue = "--" };


           CellBorderStyle = DataGridViewCellBorderStyle.None;

           DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler((object sender, DataGridViewBindingCompleteEventArgs e) =>
           {


               // Starting at index 1 shades the second, fourth and later even-numbered rows, and
               // the pass reruns after each data binding.
               for (int i = 1; i < this.Rows.Count; i += 2)
               {
                   Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);

               }



           });


           CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler((object sender, DataGridViewCellFormattingEventArgs e) =>
           {
               if (e.Value != null && !(DBNull.Value == e.Value))
               {
                   // Only values whose text contains a dot are reformatted, so integers pass
                   // through unchanged. A value that cannot convert to double is left as it is.
                   if (e.Value.ToString().Contains("."))
                   {
                       double v = 0;
                       try
                       {
                           v = Convert.ToDouble(e.Value);
                       }
                       catch
                       {

                           return;
                       }

                       e.Value = string.Format("{0:F}", v);
                       // The value ends up in the culture's N format, with two decimals and group
                       // separators; for example, 1234.5 becomes 1,234.50 under an en-US culture.
                       e.Value = string.Format("{0:N}", v);

                       e.FormattingApplied = true;
                   }
               }


           });



           // Row numbers are 1-based (row index 0 shows "1") and are drawn after the row paints,
           // offset 10 and 5 pixels from the row's top-left corner, in the grid's font where the
           // row's inherited style holds none (Mono's).
           RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler((object sender, DataGridViewRowPostPaintEventArgs e) =>
           {
               if (RowHeadersVisible)
               {
                   using (SolidBrush v_brush = new SolidBrush(RowHeadersDefaultCellStyle.ForeColor))
                   {
                       string strRowNumber = (e.RowIndex).ToString();

                       int rowNumber = 0;

                       rowNumber = (Convert.ToInt32(strRowNumber)) + 1;

                       string displayRowNumber = rowNumber.ToString();

                       e.Graphics.DrawString(displayRowNumber, e.InheritedRowStyle.Font ?? Font, v_brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                   }

               }


           });
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// 定义跨列
        /// </summary>
        /// <param name="ColIndex"></param>
        /// <param name="ColCount"></param>
        /// <param name="Text"></param>
        public void AddSpanHeader(int ColIndex, int ColCount, string Text)
        {
            // A run of one column is rejected, and every column in the run is checked for overlap
            // before any state changes, so a failed call leaves SpanRows and the list untouched.
            if (ColCount < 2)
                throw new Exception("行宽应大于等于2，合并1列无意义。 ");
            for (int i = 0; i < ColCount; i++)
            {
                if (SpanRows.ContainsKey(ColIndex + i))
                    throw new Exception("单元格范围重叠! ");
            }
            TopHeaderColumn topColumn = new TopHeaderColumn();
            topColumn.Caption = Text;
            topColumn.Width = 0;
            // Width sums every column left of the span plus the span's own columns. With widths
            // 50, 60, 70 and 80, a span over columns 1 and 2 gives 50 + 60 + 70 = 180. All these
            // indices must already exist in Columns.
            for (int i = 0; i < ColIndex; i++)
            {
                topColumn.Width += Columns[i].Width;
            }
            for (int i = ColIndex; i < ColIndex + ColCount; i++)
            {

                topColumn.ColumnCollection.Add(i);
                topColumn.Width += Columns[i].Width;
            }

            al.Add(topColumn);

            int cloumnIndex_right = (ColIndex + ColCount - 1);
            // For a span over columns 2 to 4, key 2 gets Position 1, key 4 gets Position 3 and key
            // 3 gets Position 2, all with Left 2 and Right 4. With only two columns, the middle
            // loop does not run.
            SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, cloumnIndex_right);
            SpanRows[cloumnIndex_right] = new SpanInfo(Text, 3, ColIndex, cloumnIndex_right);

            for (int i = ColIndex + 1; i < cloumnIndex_right; i++)
            {
                SpanRows[i] = new SpanInfo(Text, 2, ColIndex, cloumnIndex_right);
            }

        }
        /// <summary>
        /// 清除SpanRows
        /// </summary>
        public void ClearSpanInfo()
        {
            // Once the entries are cleared, header cells no longer match a span key and fall back
            // to the grid's default painting.
            SpanRows.Clear();
            ReDrawHead();

        }

        private void MultiDataGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells (row index -1) of spanned columns are drawn here, and all other
            // cells keep the default painting.
            if (e.RowIndex == -1)
            {
                if (SpanRows.ContainsKey(e.ColumnIndex))
                {
                    Graphics g = e.Graphics;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                    int x = e.CellBounds.Left;
                    int y = e.CellBounds.Top + 2;
                    int sx = e.CellBounds.Right;
                    int sy = e.CellBounds.Bottom;

                    // Only the span's first and last columns are inset by 2 pixels, at their outer
                    // edges, while inner edges stay flush so the upper half reads as one block.
                    switch (SpanRows[e.ColumnIndex].Position)
                    {
                        case 1: x += 2; break;
                        case 2: break;
                        case 3: sx -= 2; break;
                    }

                    //填充背景，为绘制跨列覆盖子列
                    g.FillRectangle(new SolidBrush(RowsDefaultCellStyle.BackColor), x, y, sx - x, (sy - y) / 2);

                    //如果左边一列属于同一跨列
                    if ((SpanRows.ContainsKey(e.ColumnIndex - 1)) && (SpanRows[e.ColumnIndex].Left == SpanRows[e.ColumnIndex - 1].Left))
                    {
                        //画一条分隔线
                        g.FillRectangle(new SolidBrush(ColumnHeadersDefaultCellStyle.BackColor), e.CellBounds.Left - 1, y, 2, (sy - y) / 2);
                    }
                    //画下沿的横线
                    g.DrawLine(new Pen(GridColor), x, (y + sy) / 2, sx, (y + sy) / 2);
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // The lower half carries the column's own text, with Δ when this column is
                    // sorted ascending, ▽ when descending, and a trailing space otherwise.
                    if (SortedColumn != null && SortedColumn.Index == e.ColumnIndex)
                    {
                        if (SortOrder == SortOrder.Ascending)

                            g.DrawString(e.Value + "  Δ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new Rectangle(x, (y + sy) / 2, sx - x, (sy - y) / 2), sf);
                        else if (SortedColumn != null && SortOrder == SortOrder.Descending)
                            g.DrawString(e.Value.ToString() + "  ▽", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new Rectangle(x, (y + sy) / 2, sx - x, (sy - y) / 2), sf);
                        else
                            g.DrawString(e.Value + " ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new Rectangle(x, (y + sy) / 2, sx - x, (sy - y) / 2), sf);
                    }

                    else
                        g.DrawString(e.Value + " ", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new Rectangle(x, (y + sy) / 2, sx - x, (sy - y) / 2), sf);
                    // Each spanned cell draws the caption centered over the whole span's bounds,
                    // so the pieces painted by its columns line up. A column scrolled out of view
                    // gives an empty rectangle, so Left - 2 is negative and x falls back to the
                    // row header's width. An off-screen right column likewise makes sx fall back
                    // to the control's width.
                    x = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Left, true).Left - 2;
                    if (x < 0) x = this.GetCellDisplayRectangle(-1, -1, true).Width;
                    sx = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Right, true).Right - 2;
                    if (sx < 0) sx = this.Width;
                    g.DrawString(SpanRows[e.ColumnIndex].Text, e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new Rectangle(x, y, sx - x, (sy - y) / 2), sf);

                    e.Handled = true;//此参数表示由自已绘制表头
                }
            }
        }

        private void DataGridViewEx_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                timer.Enabled = false;
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// 强制从新绘制Head
        /// </summary>
        public void ReDrawHead()
        {
            // Invalidates the header cell of every spanned column, so CellPainting runs for those
            // cells again.
            foreach (int j in SpanRows.Keys)
            {
                this.Invalidate(GetCellDisplayRectangle(j, -1, true));
            }
        }
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// The timer, with a 1 ms interval, stops itself before the repaint, so it fires once after
        /// each horizontal scroll event rather than repeatedly.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;
            ReDrawHead();
        }
        private void MultiDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling cancels a pending header repaint.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                timer.Enabled = true;
            }
            else
            {
                timer.Enabled = false;
            }
        }

        private System.ComponentModel.IContainer components;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            // RowTemplate
            // 
            this.RowTemplate.Height = 23;

            this.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.MultiDataGridView_CellPainting);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MultiDataGridView_Scroll);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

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
    }
}
