/*
 * Base classes for shapes built into one reusable path. Draw calls OnDraw, which clears the path,
 * lets a subclass fill it through OnInitPath, and then strokes or fills it with the shared Device
 * pen according to DrawMode. Contains rebuilds the same path for hit testing. BoundsDiagram keeps
 * a rectangle that subclasses read, and by default it adds that rectangle as the shape.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 所有可用于绘制的图形对象。
    /// </summary>
    public abstract class Diagram : DiagramBase
    {
        /// <summary>
        /// Reset before each use, so it holds only the most recent shape.
        /// </summary>
        GraphicsPath path = new GraphicsPath();
        DrawMode drawMode = DrawMode.DrawBorder;

        /// <summary>
        /// 绘制模式。
        /// </summary>
        public DrawMode DrawMode
        {
            set { drawMode = value; }
            get { return drawMode; }
        }

        /// <summary>
        /// 绘制该图形。
        /// </summary>
        /// <param name="g">用于绘制的GDI+图形对象。</param>
        public virtual void Draw(Graphics g) {
            OnDraw(g);
        }

        /// <summary>
        /// 当被绘制时触发该方法。
        /// </summary>
        protected virtual void OnDraw(Graphics g) {
            path.Reset();
            // Reset to Winding on every draw so that a fill mode set during an earlier OnInitPath
            // does not carry over.
            path.FillMode = FillMode.Winding;
            OnInitPath(path);
            switch (DrawMode) {
                case DrawMode.DrawBorder:
                    g.DrawPath(Device.Pen, path);
                    break;
                case DrawMode.Fill:
                    // The pen's brush is used, so the same colour serves both modes.
                    g.FillPath(Device.Pen.Brush, path);
                    break;
            }
        }

        /// <summary>
        /// 当需要初始化路径时触发该方法。
        /// </summary>
        protected virtual void OnInitPath(GraphicsPath path) { }

        /// <summary>
        /// 判断某个像素点是否在其所占区域内。
        /// </summary>
        /// <param name="x">指定的像素点X 坐标。</param>
        /// <param name="y">指定的像素点Y 坐标。</param>
        /// <returns>如果在可见区域内，返回True；否则返回False。</returns>
        public bool Contains(int x, int y)
        {
            // FillMode is not reset here, so the test uses whatever mode the path last had.
            path.Reset();
            OnInitPath(path);
            // IsVisible tests the enclosed area, so an interior point counts even in DrawBorder
            // mode.
            return path.IsVisible(x, y);
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                path.Dispose();
        }
    }

    /// <summary>
    /// 绘制规则图形。
    /// </summary>
    public abstract class BoundsDiagram : Diagram
    {
        /// <summary>
        /// Stays empty until SetBounds is called; the values are not checked, so negative sizes are
        /// stored as given.
        /// </summary>
        RectangleF bounds = RectangleF.Empty;
                   
        /// <summary>
        /// 图形边界。
        /// </summary>
        public RectangleF Bounds { get { return bounds; } }

        /// <summary>
        /// 设置图形边界。
        /// </summary>
        /// <param name="bounds">图形边界。</param>
        public void SetBounds(RectangleF bounds) {
            SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// 设置图形边界。
        /// </summary>
        /// <param name="x">左上角点的X坐标。</param>
        /// <param name="y">左上角点的Y坐标。</param>
        /// <param name="w">图形宽度。</param>
        /// <param name="h">图形高度。</param>
        public void SetBounds(float x, float y, float w, float h) {
            bounds.X = x;
            bounds.Y = y;
            bounds.Width = w;
            bounds.Height = h;
        }

        /// <summary>
        /// 初始化图形路径。
        /// </summary>
        /// <param name="path">路径将保存在此对象中。</param>
        protected override void OnInitPath(GraphicsPath path)
        {
            // Subclasses such as Dot and Pie replace this with their own shape inside the same
            // bounds.
            path.AddRectangle(bounds);
        }
    }
}
