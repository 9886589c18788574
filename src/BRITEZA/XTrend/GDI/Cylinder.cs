/*
 * Draws pipe-like bars. A rectangle of the configured size is anchored at a base point, filled
 * with a solid colour, then overpainted with a two-colour bell-shaped gradient that gives a
 * rounded look. The vertical and horizontal variants differ in how the rectangle is laid out and
 * in the gradient direction. Each draw runs inside a graphics container, so the antialiasing it
 * switches on is restored when the container ends. OnInitPath adds nothing, so the inherited Draw
 * and Contains work on an empty path.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 产生柱子效果。
    /// </summary>
    public class Cylinder : BoundsDiagram
    {
        float width;
        float height;

        /// <summary>
        /// 柱体宽度。
        /// </summary>
        public float Width { set { width = value; } get { return width; } }

        /// <summary>
        /// 柱体高度。
        /// </summary>
        public float Height { set { height = value; } get { return height; } }

        /// <summary>
        /// 初始化柱体大小
        /// </summary>
        /// <param name="width">柱体宽度</param>
        /// <param name="height">柱体高度</param>
        public Cylinder(float width, float height)
        {
            this.width = width;
            this.height = height;
            // Only the constructor raises sizes below 1 up to 1; the Width and Height setters
            // store any value.
            if (this.width < 1)
                this.width = 1;
            if (this.height < 1)
                this.height = 1;
        }

        protected override void OnInitPath(GraphicsPath path)
        {
        }

        /// <summary>
        /// 绘制一个垂直方向的柱体
        /// </summary>
        /// <param name="g">使用的GDI绘图对象</param>
        /// <param name="x">柱体底面圆心的X坐标</param>
        /// <param name="y">柱体底面圆心的Y坐标</param>
        public void DrawVertPipe(Graphics g, float x, float y, Color BeginColor, Color EndColor)
        {
            GraphicsContainer container = g.BeginContainer();  //启动向量区域
            // The rectangle rises from y, with its bottom edge at y and its top at y - height, and
            // x is its left edge.
            RectangleF outRect = new RectangleF(x, y - this.height, this.width, this.height);

            GraphicsPath gp = new GraphicsPath();

            g.SmoothingMode = SmoothingMode.AntiAlias;    //图象呈现方式

            // A rectangle path starts with its top-left and top-right corners, so
            // FillCylinderShadow's gradient runs across the width.
            gp.AddRectangle(outRect);
            //绘制整个气缸
            g.FillPath(new SolidBrush(Color.Violet), gp);
            //填严実心气缸
            FillCylinderShadow(g, gp, 0.5f, BeginColor, EndColor);
            gp.Dispose();
            // Ending the container restores the smoothing mode and the rest of the graphics state.
            g.EndContainer(container);            //结束向量区域
        }

        public void DrawHorPipe(Graphics g, float x, float y, Color BeginColor, Color EndColor)
        {
            GraphicsContainer container = g.BeginContainer();  //启动向量区域
            // For the horizontal pipe the roles swap: the rectangle reaches height to the right of
            // x and width upward from y.
            RectangleF outRect = new RectangleF(x, y - this.width, this.height, this.width);

            GraphicsPath gp = new GraphicsPath();

            g.SmoothingMode = SmoothingMode.AntiAlias;    //图象呈现方式

            gp.AddRectangle(outRect);
            //绘制整个气缸
            g.FillPath(new SolidBrush(Color.Violet), gp);
            //填严実心气缸
            FillCylinderShadow2(g, gp, 0.5f, BeginColor, EndColor);
            gp.Dispose();
            g.EndContainer(container);            //结束向量区域
        }
        /// <summary>
        /// 填充竖直方向的柱体
        /// </summary>
        public void FillCylinderShadow2(Graphics g, GraphicsPath gp, float focus, Color BeginColor, Color EndColor)
        {
            // The gradient is built from the bounding box in vertical mode, so the colour changes
            // from top to bottom across the pipe's thickness.
            LinearGradientBrush lgb = new LinearGradientBrush(gp.GetBounds(), BeginColor, EndColor, LinearGradientMode.Vertical);
            // A focus of 0.5 puts EndColor at the centre and blends back toward BeginColor at both
            // edges.
            lgb.SetSigmaBellShape(focus);
            g.FillPath(lgb, gp);
            lgb.Dispose();

        }
        /// <summary>
        /// 填充水平方向的柱体
        /// </summary>
        public void FillCylinderShadow(Graphics g, GraphicsPath gp, float focus, Color BeginColor, Color EndColor)
        {
            // Points 0 and 1 of a rectangle path are its top corners, so this gradient runs
            // horizontally; the path needs at least two points.
            LinearGradientBrush lgb = new LinearGradientBrush(gp.PathPoints[0], gp.PathPoints[1], BeginColor, EndColor);
            lgb.SetSigmaBellShape(focus);
            g.FillPath(lgb, gp);
            lgb.Dispose();
        }
        /// <summary>
        /// 填充在不同客户端上实现柱子的经过效果
        /// </summary>
        /// <param name="g">绘图接口</param>
        /// <param name="gp">笔样</param>
        /// <param name="focus">焦点</param>
        public void FillPathShadow(Graphics g, GraphicsPath gp, float focus, Color BeginColor, Color EndColor)
        {

            // Treats the path as a run of four-point rectangles. For each one, the gradient goes
            // from corner 0 to corner 1, and the box is filled from corner 0 with its width taken
            // from corner 1 and its height from corner 2.
            for (int i = 0; i < gp.PointCount; i += 4)
            {
                LinearGradientBrush lgb = new LinearGradientBrush(gp.PathPoints[i], gp.PathPoints[i + 1], BeginColor, EndColor);
                lgb.SetSigmaBellShape(focus);
                RectangleF rect = new RectangleF(gp.PathPoints[i].X, gp.PathPoints[i].Y, gp.PathPoints[i + 1].X - gp.PathPoints[i].X, gp.PathPoints[i + 2].Y - gp.PathPoints[i].Y);
                g.FillRectangle(lgb, rect);
            }
        }
    }
}
