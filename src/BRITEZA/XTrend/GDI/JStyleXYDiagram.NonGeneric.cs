/*
 * Base for diagrams drawn inside an XYFrame at the positions an XYStatus gives. Draw simply
 * forwards to the virtual OnDraw, which subclasses override to set their ranges and paint. The
 * protected properties read the current exchange, security ID, adjustment type and float share
 * from the shared Data object each time they are used, so a subclass sees whichever security is
 * current at draw time. The two drawing helpers forward to JStyleDraw, the same code
 * JBoundsDiagram uses, so text and rectangles look the same in both kinds of diagram.
 */
using System.Drawing;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 在坐标框架（XYFrame）和数据位置（XYStatus）上按当前样式绘制的图形；数据取自当前证券。
    /// </summary>
    public abstract class JStyleXYDiagram : DiagramBase
    {
        /// <summary>
        /// 在框架内绘制。
        /// </summary>
        public void Draw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            OnDraw(g, xyFrame, xyStatus);
        }

        /// <summary>
        /// 绘制图形内容：子类在此设定框架的纵向范围并画出数据。
        /// </summary>
        protected virtual void OnDraw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
        }

        #region 当前证券

        /// <summary>
        /// 当前证券所在交易所的数据。
        /// </summary>
        protected static StockData SED
        {
            get { return Data.SED; }
        }

        protected byte SecurityExchange
        {
            get { return Data.SecurityExchange; }
        }

        protected string SecurityID
        {
            get { return Data.SecurityID; }
        }

        /// <summary>
        /// 当前的复权方式。
        /// </summary>
        protected BonusType BonusType
        {
            get { return Data.BonusType; }
        }

        /// <summary>
        /// 流通股本。
        /// </summary>
        protected FloatShare PublicFloatShare
        {
            get { return Data.PublicFloatShare; }
        }

        #endregion

        #region 绘制方法

        /// <summary>
        /// 绘制文字。y 为文字的垂直中线，x 按 alignment 为左端、中点或右端。
        /// </summary>
        protected void DrawString(string s, float x, float y, StringAlignment alignment, Color color, Font font, Graphics g)
        {
            JStyleDraw.DrawString(s, x, y, alignment, color, font, g);
        }

        /// <summary>
        /// 绘制矩形。drawMode 决定描边、填充或半透明填充。
        /// </summary>
        protected void DrawRectangle(RectangleF rect, Color color, DrawMode drawMode, Graphics g)
        {
            JStyleDraw.DrawRectangle(rect, color, drawMode, g);
        }

        #endregion
    }
}
