using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    /// <summary>
    /// 涨停力神星图：每只股票一颗星（DotInfo），横轴涨跌幅、纵轴主力净流入，涨红跌绿。
    /// 点中一颗星时它开始闪烁（在它的 bcolor 与 dcolor 之间），并触发它的 DotSelected。
    /// </summary>
    public class StarGraph : UserControl
    {
        private const int Margin_ = 30;
        private const int DotRadius = 3;
        private readonly List<DotInfo> dots = new List<DotInfo>();
        private DotInfo selected = null;
        private float minX, maxX, minY, maxY;

        public StarGraph()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.Black;
        }

        public List<DotInfo> Dots
        {
            get { return dots; }
        }

        /// <summary>
        /// 换成这些股票；pos 是星的数据坐标（涨跌幅，主力净流入）
        /// </summary>
        public void SetItems(ZTLSFundDataItem[] items)
        {
            Select(null);
            dots.Clear();
            for (int i = 0; items != null && i < items.Length; i++)
            {
                DotInfo dot = new DotInfo(this);
                dot.index = i;
                dot.isdefine = true;
                dot.item = items[i];
                dot.pos = new PointF(items[i].ZDF, items[i].NetAmount);
                dot.bcolor = items[i].ZDF >= 0 ? Color.Red : Color.Lime;
                dot.dcolor = Color.White;
                dot.fcolor = dot.bcolor;
                dots.Add(dot);
            }
            minX = minY = float.MaxValue;
            maxX = maxY = float.MinValue;
            foreach (DotInfo dot in dots)
            {
                minX = Math.Min(minX, dot.pos.X); maxX = Math.Max(maxX, dot.pos.X);
                minY = Math.Min(minY, dot.pos.Y); maxY = Math.Max(maxY, dot.pos.Y);
            }
            Invalidate();
        }

        private Point ToScreen(PointF pos)
        {
            float w = Math.Max(1, Width - 2 * Margin_), h = Math.Max(1, Height - 2 * Margin_);
            float x = maxX > minX ? (pos.X - minX) / (maxX - minX) : 0.5f;
            float y = maxY > minY ? (pos.Y - minY) / (maxY - minY) : 0.5f;
            return new Point(Margin_ + (int)(x * w), Height - Margin_ - (int)(y * h));
        }

        private void Select(DotInfo dot)
        {
            if (selected != null)
            {
                selected.t.Enabled = false;
                selected.fcolor = selected.bcolor;
            }
            selected = dot;
            if (dot != null)
            {
                dot.t.Enabled = true;
                if (dot.DotSelected != null) dot.DotSelected(dot, EventArgs.Empty);
            }
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DotInfo hit = null;
            foreach (DotInfo dot in dots)
            {
                Point p = ToScreen(dot.pos);
                if (dot.isdefine && Math.Abs(p.X - e.X) <= DotRadius + 2 && Math.Abs(p.Y - e.Y) <= DotRadius + 2) hit = dot;
            }
            if (hit != null) Select(hit);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen axis = new Pen(Color.Gray))
            {
                e.Graphics.DrawLine(axis, Margin_, Height - Margin_, Width - Margin_, Height - Margin_);
                e.Graphics.DrawLine(axis, Margin_, Margin_, Margin_, Height - Margin_);
            }
            using (Brush text = new SolidBrush(Color.Gray))
            {
                e.Graphics.DrawString("涨跌幅", Font, text, Width - Margin_ - 40, Height - Margin_ + 4);
                e.Graphics.DrawString("主力净流入", Font, text, Margin_ + 4, 4);
            }
            foreach (DotInfo dot in dots)
            {
                if (!dot.isdefine) continue;
                Point p = ToScreen(dot.pos);
                using (Brush b = new SolidBrush(dot.fcolor))
                {
                    e.Graphics.FillEllipse(b, p.X - DotRadius, p.Y - DotRadius, DotRadius * 2, DotRadius * 2);
                }
            }
        }
    }
}
