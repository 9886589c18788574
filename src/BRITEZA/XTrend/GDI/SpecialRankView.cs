/*
 * A rank diagram draws a bordered table and maps a y coordinate to the security on that row. The
 * generic view hosts one such diagram. On a double-click it turns the hit row into a
 * SecurityIDEventArgs carrying exchange and ID. The base lookup returns null, so double-clicks
 * raise nothing until a subclass overrides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 特殊排名图：子类画出排名表，并按纵坐标找出所在行的证券。
    /// </summary>
    public abstract class SpecialRankDiagram : JBoundsDiagram
    {
        /// <summary>
        /// 画出外框。
        /// </summary>
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // Width and height shrink by one so the right and bottom border lines fall inside
            // bounds.
            DrawRectangle(new RectangleF(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1), Style.ForeColor, DrawMode.DrawBorder, g);
        }

        /// <summary>
        /// 高为 height 的图中，纵坐标 y 所在行的证券；不在任何一行上时为 null。
        /// </summary>
        public virtual SecurityData GetSecurityData(int height, int y)
        {
            return null;
        }
    }

    /// <summary>
    /// 特殊排名视图：双击某一行时报告该行的证券。
    /// </summary>
    public class SpecialRankView<T> : JStyleChart<T> where T : SpecialRankDiagram, new()
    {
        /// <summary>
        /// 双击排名中的一行。
        /// </summary>
        public event EventHandler<SecurityIDEventArgs> ItemDoubleClick;

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Passes the control's full height with the click's y, so the diagram works out row
            // positions from its own size.
            SecurityData securityData = Diagram.GetSecurityData(this.Height, e.Y);
            if (securityData != null && ItemDoubleClick != null)
            {
                ItemDoubleClick(this, new SecurityIDEventArgs(securityData.SecurityExchange, securityData.SecurityID));
            }
        }
    }

    /// <summary>
    /// 带一只证券的事件参数。
    /// </summary>
    public class SecurityIDEventArgs : EventArgs
    {
        private byte securityExchange;
        private string securityID;

        public SecurityIDEventArgs(byte securityExchange, string securityID)
        {
            this.securityExchange = securityExchange;
            this.securityID = securityID;
        }

        public byte SecurityExchange
        {
            get { return securityExchange; }
        }

        public string SecurityID
        {
            get { return securityID; }
        }
    }
}
