/*
 * Splits a chart's drawing rectangle top to bottom into up to three panes: K-line, then volume,
 * then indicator. Each visible pane's height is its share of the weights of the panes the current
 * KDivStatus shows. The parent chart's mouse events move XYStatus.ActiveStatus through a small
 * cycle: hovering near a divider sets SplitPrepare, pressing there starts a drag, and releasing
 * rewrites the weights of the two panes beside that line. Nothing is cached: every height and top
 * is worked out again from bounds, so until SetBounds is called each height is 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// K线图的窗口显示方式：显示哪些区（K线、成交量、指标）。
    /// </summary>
    public enum KDivStatus
    {
        /// <summary>
        /// 只显示指标
        /// </summary>
        DIV_3,
        /// <summary>
        /// 只显示K线
        /// </summary>
        DIV_helf,
        /// <summary>
        /// K线＋指标
        /// </summary>
        DIV_KData,
        /// <summary>
        /// K线＋量
        /// </summary>
        DIV_KLine_or,
        /// <summary>
        /// K线＋量＋指标
        /// </summary>
        DIV_full,

        // 大盘K线界面（KLineTopViewCombine）用的叫法
        OnlyHistoryPrice = DIV_3,
        /// <summary>
        /// Each alias has the same value as its counterpart, so Panes treats the two names as one
        /// status.
        /// </summary>
        OnlyZone = DIV_helf,
        ZoneAndHistoryPrice = DIV_KData,
        ZoneAndVolume = DIV_KLine_or,
        ZoneAndAll = DIV_full,
    }

    /// <summary>
    /// 显示方式所含的区。
    /// </summary>
    public static class KDivStatusPanes
    {
        /// <summary>
        /// 所含区的字母：K＝K线，V＝成交量，G＝指标。
        /// </summary>
        public static string Panes(this KDivStatus divStatus)
        {
            // DIV_full, and any value outside the declared ones, falls to the default and shows
            // all three panes.
            switch (divStatus)
            {
                case KDivStatus.DIV_3: return "G";
                case KDivStatus.DIV_helf: return "K";
                case KDivStatus.DIV_KData: return "KG";
                case KDivStatus.DIV_KLine_or: return "KV";
                default: return "KVG";
            }
        }
    }

    /// <summary>
    /// K线图的分区：按显示方式和各区所占比例，把绘图区从上到下分成K线区、成交量区和指标区，
    /// 并可用鼠标拖动区与区之间的分隔线。
    /// </summary>
    public class KSplit : JObject
    {
        private const float NearPixels = 3;

        private KChart parent = null;
        private RectangleF bounds = RectangleF.Empty;
        private KDivStatus divStatus = KDivStatus.DIV_full;
        // K、V、G 三区的比例
        private float[] weights = new float[] { 3, 1, 1 };
        // 鼠标下方（或正在拖动）的分隔线是哪一区的上边；-1 为没有
        private int divider = -1;
        /// <summary>
        /// True only from a MouseDown on a divider until the next MouseUp. dragY holds the raw
        /// pointer Y for the dashed preview and is never clamped.
        /// </summary>
        private bool dragging = false;
        private float dragY = 0;

        /// <summary>
        /// The three handlers share divider, dragging and dragY. MouseDown acts only on a divider
        /// that an earlier MouseMove found.
        /// </summary>
        public KSplit(KChart parent)
        {
            this.parent = parent;
            parent.MouseMove += new MouseEventHandler(parent_MouseMove);
            parent.MouseDown += new MouseEventHandler(parent_MouseDown);
            parent.MouseUp += new MouseEventHandler(parent_MouseUp);
        }

        /// <summary>
        /// 显示方式。
        /// </summary>
        public KDivStatus DivStatus
        {
            get { return divStatus; }
            set { divStatus = value; }
        }

        /// <summary>
        /// 设置分区的总区域。
        /// </summary>
        public void SetBounds(RectangleF bounds)
        {
            this.bounds = bounds;
        }

        /// <summary>
        /// K线区高度（含其标题行）；不显示时为 0。
        /// </summary>
        public float K
        {
            get { return GetHeight(0); }
        }

        /// <summary>
        /// 成交量区高度（含其标题行）；不显示时为 0。
        /// </summary>
        public float V
        {
            get { return GetHeight(1); }
        }

        /// <summary>
        /// 指标区高度（含其标题行）；不显示时为 0。
        /// </summary>
        public float G
        {
            get { return GetHeight(2); }
        }

        /// <summary>
        /// 画出区与区之间的分隔线；拖动时在鼠标处画出新位置。
        /// </summary>
        public void Draw(Graphics g)
        {
            // Each divider is drawn at the top of the pane below it. The clamped position is
            // applied only on release.
            foreach (int pane in GetDividers())
            {
                float y = GetTop(pane);
                JStyleDraw.DrawLine(bounds.X, y, bounds.Right, y, 1, Style.ForeColor, DashStyle.Solid, g);
            }
            if (dragging)
            {
                JStyleDraw.DrawLine(bounds.X, dragY, bounds.Right, dragY, 2, Style.TagColor, DashStyle.Dash, g);
            }
        }

        private bool IsVisible(int pane)
        {
            // "KVG"[pane] maps index 0, 1 or 2 to the letter Panes uses, so a pane is visible when
            // its letter appears in that string.
            return divStatus.Panes().IndexOf("KVG"[pane]) >= 0;
        }

        private float GetHeight(int pane)
        {
            if (!IsVisible(pane))
                return 0;
            // Only visible panes count: with weights 3, 1, 1, a 500-pixel height and DIV_KData
            // ("KG"), K is 500*3/4 = 375 and G is 125.
            float sum = 0;
            for (int i = 0; i < 3; i++)
            {
                if (IsVisible(i))
                    sum += weights[i];
            }
            return bounds.Height * weights[pane] / sum;
        }

        private float GetTop(int pane)
        {
            // Hidden panes have height 0, so adding up every lower index gives the right top even
            // when a pane in between is hidden.
            float y = bounds.Y;
            for (int i = 0; i < pane; i++)
            {
                y += GetHeight(i);
            }
            return y;
        }

        /// <summary>
        /// 上边是分隔线的区：除最上面的区以外的可见区。
        /// </summary>
        private IList<int> GetDividers()
        {
            List<int> dividers = new List<int>();
            bool first = true;
            for (int i = 0; i < 3; i++)
            {
                if (!IsVisible(i))
                    continue;
                // For "KVG" the result is [1, 2]; for "G" it is empty, so a single pane has no
                // line to drag.
                if (!first)
                    dividers.Add(i);
                first = false;
            }
            return dividers;
        }

        private int FindDivider(float x, float y)
        {
            if (x < bounds.X || x > bounds.Right)
                return -1;
            foreach (int pane in GetDividers())
            {
                if (Math.Abs(GetTop(pane) - y) <= NearPixels)
                    return pane;
            }
            return -1;
        }

        private void parent_MouseMove(object sender, MouseEventArgs e)
        {
            XYStatus xyStatus = parent.XYStatus;
            if (e.Button == MouseButtons.None)
            {
                // SplitK_V is accepted because MouseUp leaves the status at SplitK_V; the next
                // hover returns it to SplitPrepare or Moving. Other statuses are left alone.
                if (xyStatus.ActiveStatus != ActiveStatus.Moving && xyStatus.ActiveStatus != ActiveStatus.SplitPrepare && xyStatus.ActiveStatus != ActiveStatus.SplitK_V)
                    return;
                divider = FindDivider(e.X, e.Y);
                if (divider >= 0)
                {
                    xyStatus.ActiveStatus = ActiveStatus.SplitPrepare;
                    parent.Cursor = Cursors.HSplit;
                }
                else if (xyStatus.ActiveStatus != ActiveStatus.Moving)
                {
                    xyStatus.ActiveStatus = ActiveStatus.Moving;
                    parent.Cursor = Cursors.Default;
                }
            }
            else if (e.Button == MouseButtons.Left && dragging)
            {
                dragY = e.Y;
                parent.DrawActiveObjects();
            }
        }

        private void parent_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && parent.XYStatus.ActiveStatus == ActiveStatus.SplitPrepare && divider >= 0)
            {
                parent.XYStatus.ActiveStatus = ActiveStatus.SplitK_V;
                dragging = true;
                dragY = e.Y;
            }
        }

        /// <summary>
        /// 放开鼠标时按新位置重定两区的比例（K线图随后重画）。
        /// </summary>
        private void parent_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            dragging = false;

            // 分隔线是 divider 区的上边，其上方是最近的可见区
            int above = divider - 1;
            // Walks up past hidden panes: with DIV_KData the divider is pane 2, and the pane above
            // it is K, skipping V.
            while (above >= 0 && !IsVisible(above))
                above--;
            if (above < 0)
                return;

            float top = GetTop(above);
            float pair = GetHeight(above) + GetHeight(divider);
            float minHeight = Style.RowHeight * 2;
            // The upper pane's new height is the pointer's distance from its top, clamped so each
            // pane keeps two rows. Example: Y 0, height 500, weights 3, 1, 1, RowHeight 20;
            // dropping the K/V line at y 250 gives pair 400 and upper max(40, min(360, 250)) =
            // 250, so V gets 150. If pair is below 2*minHeight, Max wins and the lower pane gets
            // pair - minHeight.
            float upper = Math.Max(minHeight, Math.Min(pair - minHeight, e.Y - top));

            float[] heights = new float[3];
            for (int i = 0; i < 3; i++)
            {
                heights[i] = GetHeight(i);
            }
            heights[above] = upper;
            heights[divider] = pair - upper;
            // Pixel heights become the new weights, so G keeps 100 in the example. Hidden panes
            // keep their old weights for when they are shown again, and a pane with a height of
            // zero or less keeps its old weight.
            for (int i = 0; i < 3; i++)
            {
                if (IsVisible(i) && heights[i] > 0)
                    weights[i] = heights[i];
            }
        }
    }
}
