/*
 * A row or column of text tabs painted by the control itself, plus a small arrow toggle button.
 * Item rectangles are computed on demand from the text widths or row height. Both painting and
 * mouse hit-testing use these same rectangles. A left click on the highlighted tab raises
 * ItemClick; a click on any other tab makes it current first and then raises ItemChanged. The
 * arrow button flips between up and down on each click and raises StatusChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 标签式工具栏：一排文字项，当前项高亮。点击当前项发出 ItemClick，点击其他项时该项成为
    /// 当前项并发出 ItemChanged。程序设置 Current 只重画，不发事件。
    /// Alignment 为 Top、Bottom、Horizontal 时横排，East 时竖排。
    /// </summary>
    public class Toolbar : JUserControl
    {
        private string[] items = new string[0];
        private int current = -1;
        private Orientation alignment = Orientation.Top;

        /// <summary>
        /// 点击了当前项。
        /// </summary>
        public event EventHandler<ItemEventArgs> ItemClick;

        /// <summary>
        /// 点击使当前项变为另一项。
        /// </summary>
        public event EventHandler<ItemEventArgs> ItemChanged;

        public Toolbar()
        {
            // Double-buffered user painting. ResizeRedraw repaints on size changes, because item
            // heights (horizontal) or widths (East) follow the control size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 各项的文字。
        /// </summary>
        public string[] Items
        {
            get { return items; }
            set
            {
                // null becomes an empty array, so the loops over items never meet null. Current is
                // left as it was.
                items = value ?? new string[0];
                Invalidate();
            }
        }

        /// <summary>
        /// 当前项的下标；-1 为没有当前项。
        /// </summary>
        public int Current
        {
            get { return current; }
            set
            {
                // No range check and no event. An index with no item simply highlights nothing.
                current = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 排列方向。
        /// </summary>
        public Orientation Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 重画。
        /// </summary>
        public void Draw()
        {
            Invalidate();
        }

        /// <summary>
        /// 画项目所用的字体。
        /// </summary>
        protected virtual Font ItemFont
        {
            get { return Style.DefaultFont; }
        }

        /// <summary>
        /// 第 index 项所占的区域。横排时各项宽为文字宽加两边空白，竖排时各项高为一行。
        /// </summary>
        public Rectangle GetItemBounds(int index)
        {
            // East stacks items as rows of equal height: RowHeight, or the font height plus 4 if
            // that is taller, at full control width. Any other alignment lays items out left to
            // right at full control height.
            if (alignment == Orientation.East)
            {
                int height = Math.Max(Style.RowHeight, ItemFont.Height + 4);
                return new Rectangle(0, index * height, this.Width, height);
            }
            // The horizontal x is the sum of the widths of all earlier items, so each call
            // measures every preceding label.
            int x = 0;
            for (int i = 0; i < index; i++)
            {
                x += GetItemWidth(i);
            }
            return new Rectangle(x, 0, GetItemWidth(index), this.Height);
        }

        private int GetItemWidth(int index)
        {
            // Width is the measured text plus four TextSpace units of padding. index must name an
            // existing item.
            return TextRenderer.MeasureText(items[index], ItemFont).Width + Style.TextSpace * 4;
        }

        /// <summary>
        /// 点 (x, y) 所在的项；不在任何项上时为 -1。
        /// </summary>
        public int GetItemIndex(int x, int y)
        {
            // Items are scanned in order and the first rectangle containing the point wins.
            for (int i = 0; i < items.Length; i++)
            {
                if (GetItemBounds(i).Contains(x, y))
                    return i;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            for (int i = 0; i < items.Length; i++)
            {
                Rectangle rect = GetItemBounds(i);
                if (i == current)
                {
                    using (Brush brush = new SolidBrush(Style.HotColor))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                using (Pen pen = new Pen(Style.ForeColor))
                {
                    // The border is one pixel inset on the right and bottom, so it falls inside
                    // rect.
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
                TextRenderer.DrawText(g, items[i], ItemFont, rect, i == current ? Style.TitleColor : Style.TagColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicks with other buttons, and any click while disabled, are ignored.
            if (e.Button != MouseButtons.Left || !this.Enabled)
                return;
            int index = GetItemIndex(e.X, e.Y);
            if (index < 0)
                return;
            // Clicking the current item raises ItemClick and changes nothing. For another item,
            // the Current setter (which repaints) runs before ItemChanged fires, so handlers
            // already see the new Current.
            if (index == current)
            {
                if (ItemClick != null)
                    ItemClick(this, new ItemEventArgs(index));
            }
            else
            {
                Current = index;
                if (ItemChanged != null)
                    ItemChanged(this, new ItemEventArgs(index));
            }
        }
    }

    /// <summary>
    /// 导航分类的工具栏。
    /// </summary>
    public class NavToolbar : Toolbar
    {
    }

    /// <summary>
    /// 视图上方切换页面的工具栏，可另指定按钮字体。
    /// </summary>
    public class JToolbar : Toolbar
    {
        private Font buttonFont = null;
        private bool isDefalutFont = true;

        /// <summary>
        /// 按钮字体；为 null 或 IsDefalutFont 为 true 时用样式的缺省字体。
        /// </summary>
        public Font ButtonFont
        {
            get { return buttonFont; }
            set
            {
                buttonFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否用样式的缺省字体。
        /// </summary>
        public bool IsDefalutFont
        {
            get { return isDefalutFont; }
            set
            {
                isDefalutFont = value;
                Invalidate();
            }
        }

        protected override Font ItemFont
        {
            // The custom font is used only when IsDefalutFont is false and ButtonFont is set.
            get { return isDefalutFont || buttonFont == null ? base.ItemFont : buttonFont; }
        }
    }

    /// <summary>
    /// 展开／收起按钮：画一个箭头，Alignment 为 Top 时朝上，为 Bottom 时朝下。
    /// 点击或 ChangeStatus 翻转方向并发出 StatusChanged。
    /// </summary>
    public class ArrowButtonView : JUserControl
    {
        private Orientation alignment = Orientation.Top;

        /// <summary>
        /// 方向变了。
        /// </summary>
        public event EventHandler StatusChanged;

        public ArrowButtonView()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.Size = new Size(16, 16);
        }

        /// <summary>
        /// 箭头方向。
        /// </summary>
        public Orientation Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 翻转方向。
        /// </summary>
        public void ChangeStatus()
        {
            // Bottom flips to Top; any other alignment flips to Bottom. StatusChanged fires on
            // every call, from a click or from code, while setting Alignment directly raises
            // nothing.
            Alignment = alignment == Orientation.Bottom ? Orientation.Top : Orientation.Bottom;
            if (StatusChanged != null)
                StatusChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 转为朝下；已朝下时不变。
        /// </summary>
        public void ChangeStatusBottom()
        {
            // Calls ChangeStatus only when a change is needed, so StatusChanged fires only on an
            // actual flip.
            if (alignment != Orientation.Bottom)
                ChangeStatus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ChangeStatus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The triangle is centred, and r is a quarter of the smaller side. At 16 by 16, r is 4
            // and the downward arrow has corners (4,6), (12,6) and (8,10).
            float cx = this.Width / 2f, cy = this.Height / 2f, r = Math.Min(this.Width, this.Height) / 4f;
            PointF[] arrow = alignment == Orientation.Bottom
                ? new PointF[] { new PointF(cx - r, cy - r / 2), new PointF(cx + r, cy - r / 2), new PointF(cx, cy + r / 2) }
                : new PointF[] { new PointF(cx - r, cy + r / 2), new PointF(cx + r, cy + r / 2), new PointF(cx, cy - r / 2) };
            using (Brush brush = new SolidBrush(Style.TagColor))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
