/*
 * Base for chart panes that owns one coordinate object of type T, created with the pane and
 * disposed with it. DrawActiveObjects does nothing when the frame or status is null. Otherwise the
 * coordinate paints its nonius and both rulers, then subclasses add to the overlay through
 * OnDrawActiveObjects.
 */
using BRITEZA.XTrend.Controls;
using System.Drawing;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 指标区坐标系统。
    /// </summary>
    public abstract class JStyleXYDiagram<T>:JStyleXYDiagram where T:JCoordinate,new()
    {
        #region 全局变量定义

        /// <summary>
        /// 坐标。
        /// </summary>
        private T coordinate = new T();

        #endregion

        #region 公共属性

        /// <summary>
        /// 坐标。
        /// </summary>
        protected T Coordinate
        {
            get
            {
                return coordinate;
            }
        }

        #endregion

        #region 画图相关

        public void DrawActiveObjects(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            if (xyFrame != null && xyStatus != null)
            {
                // Coordinate parts come first, so anything drawn by OnDrawActiveObjects lies over
                // them.
                coordinate.DrawNonius(g, xyFrame, xyStatus);
                coordinate.DrawXRuler(g, xyFrame, xyStatus);
                coordinate.DrawYRuler(g, xyFrame, xyStatus);
                OnDrawActiveObjects(g, xyFrame, xyStatus);
            }
        }
        protected virtual void OnDrawActiveObjects(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
        }

        #endregion

        #region 仿真销毁

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // The coordinate is disposed only on explicit disposal, after the base class.
                coordinate.Dispose();
            }
        }

        #endregion
    }
}
