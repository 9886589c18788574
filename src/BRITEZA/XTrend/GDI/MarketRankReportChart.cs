/*
 * Keyboard- and mouse-driven view over the chart's Diagram. Arrow keys move the focused row and
 * module with wrap-around, and a click passes the pixel position to the diagram; each change is
 * followed by Draw. The public properties hold no state of their own and read and write straight
 * through to Diagram. Enter or a double-click raises SecuritySelected with the current exchange
 * and the diagram's focused stock code.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 行情报价
    /// </summary>
    public class MarketRankReportChart : JStyleChart<MarketRankReport>
    {
        #region 附加事件
        private EventHandler<JEventArgs<SecurityData>> _SecuritySelected;
        /// <summary>
        /// 弹出证券行情
        /// </summary>
        public event EventHandler<JEventArgs<SecurityData>> SecuritySelected
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose handlers while the delegate is being combined or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _SecuritySelected += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _SecuritySelected -= value;
            }
        }
        #endregion

        #region KeyboardControl
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Up:
                    MoveUp();
                    break;
                case Keys.Down:
                    MoveDown();
                    break;
                case Keys.Left:
                    MoveLeft();
                    break;
                case Keys.Right:
                    MoveRight();
                    break;
                case Keys.Return:
                    // Enter raises the same event as a double-click; with no subscribers nothing
                    // happens.
                    if (_SecuritySelected != null)
                    {
                        _SecuritySelected(this, new JEventArgs<SecurityData>(new SecurityData(SecurityExchange, Diagram.FocusStockCode)));
                    }
                    break;
            }
        }

        private void MoveDown()
        {
            this.FocusRow += 1;
            // Rows are 1-based and wrap: with 20 rows, Down from row 20 goes back to row 1. If
            // TotalRowNum is 0, a row of 0 or more becomes 1.
            if (this.FocusRow > Diagram.TotalRowNum)
            {
                this.FocusRow = 1;
            }
            Draw();
        }
        private void MoveUp()
        {
            this.FocusRow -= 1;
            // Up from row 1 wraps to TotalRowNum; with 0 rows this leaves the focus at 0.
            if (this.FocusRow < 1)
            {
                this.FocusRow = Diagram.TotalRowNum;
            }
            Draw();
        }
        private void MoveLeft()
        {
            this.ModuleNum -= 1;
            // Modules cycle through 1 to 12: Left from 1 gives 12.
            if (this.ModuleNum < 1)
            {
                this.ModuleNum = 12;
            }
            Draw();
        }
        private void MoveRight()
        {
            this.ModuleNum += 1;
            // Right from 12 gives 1, matching the range used by MoveLeft.
            if (this.ModuleNum > 12)
            {
                this.ModuleNum = 1;
            }
            Draw();
        }
        #endregion

        #region MouseEvent
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (_SecuritySelected != null)
            {
                _SecuritySelected(this, new JEventArgs<SecurityData>(new SecurityData(SecurityExchange, Diagram.FocusStockCode)));
            }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Pixel position and the control's Bounds go to the diagram, which may change its
            // focus; Draw then repaints so the result shows.
            Diagram.OnMouseClick(e.X, e.Y, this.Bounds);
            Draw();
        }
        #endregion

        #region PublicProperty
        /// <summary>
        /// Each property below is a pass-through to Diagram. Setting one here does not redraw by
        /// itself; the key handlers call Draw after changing it.
        /// </summary>
        public int ModuleNum
        {
            get
            {
                return Diagram.FocusModule;
            }
            set
            {
                Diagram.FocusModule = value;
            }
        }
        public byte SecurityExchange
        {
            get
            {
                return Diagram.SecurityExchange;
            }
            set
            {
                Diagram.SecurityExchange = value;
            }
        }
        public byte SecuritySubType
        {
            get
            {
                return Diagram.SecuritySubType;
            }
            set
            {
                Diagram.SecuritySubType = value;
            }
        }
        public int FocusRow
        {
            get
            {
                return Diagram.FocusRow;
            }
            set
            {
                Diagram.FocusRow = value;
            }
        }
        #endregion
    }
}
