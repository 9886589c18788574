/*
 * Turns mouse and keyboard input on an XY chart into XYStatus state and redraws only the overlay
 * layer when that state changes. Mouse moves update X, Y and the data index Current; a left
 * double-click toggles the vernier; Escape stops the active status and turns the vernier off.
 * XYFrame maps a pixel X to a visible index, and XYStatus.Begin offsets it into the full data.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 为所有可以以XY坐标体系绘图的类提供交互基础
    /// </summary>
    public class JDataXYChart : JStyleChart
    {
        private XYFrame xyFrame = new XYFrame();
        public XYFrame XYFrame { get { return this.xyFrame; } }

        private XYStatus xyStatus = new XYStatus();
        public XYStatus XYStatus { get { return this.xyStatus; } }

        /// <summary>
        /// 当前证券所在交易所的数据。
        /// </summary>
        protected static BRITEZA.XTrend.Data.StockData SED { get { return Data.SED; } }

        /// <summary>
        /// 设置鼠标位置标记
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>返回一个值表示XYStatus的相应设置值是否发生变化。</returns>
        protected bool SetXYStatus(float x, float y)
        {
            if (this.XYStatus.X != x || this.XYStatus.Y != y)
            {
                this.XYStatus.X = x;
                this.XYStatus.Y = y;
                // Current is an absolute data index: GetIndex(x) of 12 with Begin 200 gives 212.
                this.XYStatus.Current = this.XYFrame.GetIndex(x) + this.XYStatus.Begin;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the vernier to a given index without mouse input and redraws the overlay.
        /// </summary>
        protected void ShowVernier(int cur)
        {
            this.XYStatus.Vernier = true;
            this.XYStatus.Current = cur;
            this.DrawActiveObjects();
        }

        int mouseDownXPos = 0;
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Redraws only when the position actually changed, so repeated events at one point
            // cost no redraw.
            if (this.SetXYStatus(e.X, e.Y))
            {
                this.DrawActiveObjects();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left)
            {
                XYStatus.Vernier = !XYStatus.Vernier;
                this.Cursor = Cursors.Default;
                DrawActiveObjects();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.XYStatus.ActiveStatus = ActiveStatus.Stopped;
                    this.XYStatus.Vernier = false;
                    this.Cursor = Cursors.Default;
                    DrawActiveObjects();
                    break;
            }
        }

    }
}
