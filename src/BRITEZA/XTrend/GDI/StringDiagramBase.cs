/*
 * Draws Value followed by Postfix, positioned at X,Y. Since only X and Y of the layout rectangle
 * are ever set, its size stays zero, and the point acts as the anchor that Alignment and the
 * vertical centring work from. OnDraw renders the text directly, while OnInitPath builds the same
 * text as glyph outlines for Contains.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制字符相关操作的抽象基类
    /// </summary>
    /// <typeparam name="T">要参与绘制的字符数据类型</typeparam>
    public abstract class StringDiagramBase<T> : Diagram
    {
        /// <summary>
        /// 左上角点的X坐标。
        /// </summary>
        public float X { get { return bounds.X; } set { bounds.X = value; } }

        /// <summary>
        /// 左上角点的Y坐标。
        /// </summary>
        public float Y { get { return bounds.Y; } set { bounds.Y = value; } }

        /// <summary>
        /// 绘制的数据。
        /// </summary>
        public T Value { set { val = value; } get { return val; } }

        /// <summary>
        /// 绘制的字符后缀。
        /// </summary>
        public string Postfix { set { postfix = value; } get { return postfix; } }

        /// <summary>
        /// 绘制的字符的字体。
        /// </summary>
        public Font Font { set { font = value; } get { return font; } }

        /// <summary>
        /// 绘制的字符对齐方式。
        /// </summary>
        public StringAlignment Alignment { set { this.format.Alignment = value; } get { return this.format.Alignment; } }

        /// <summary>
        /// 引发渲染字符时调用。
        /// </summary>
        protected override void OnDraw(Graphics g)
        {
            format.LineAlignment = StringAlignment.Center;
            // Value and Postfix are joined; for example, 12 and "%" give "12%".
            g.DrawString(string.Format("{0}{1}", val, postfix), font, Device.Pen.Brush, bounds, format);
        }

        /// <summary>
        /// 当需要初始化字符路径时调用。
        /// </summary>
        protected override void OnInitPath(GraphicsPath path)
        {
            // Builds glyph outlines from the same string, so hit tests follow the letter shapes.
            path.AddString(string.Format("{0}{1}", val, postfix), font.FontFamily, (int)font.Style, font.Size, this.bounds, format);
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                font.Dispose();
                format.Dispose();
            }
        }

        T val = default(T);
        string postfix = string.Empty;
        /// <summary>
        /// Until a font is assigned, the system default font is used.
        /// </summary>
        Font font = SystemFonts.DefaultFont;
        StringFormat format = new StringFormat();
        RectangleF bounds = RectangleF.Empty;
    }
}
